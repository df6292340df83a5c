using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Configuration
{
    /// <summary>
    /// Copies the editable tender fields onto the stored tender keyed by its tender id, then
    /// refreshes the activity cache.
    /// </summary>
    public class SaveTenderActivity : IVoidActivity
    {
        private Tender _tender;

        public void Execute()
        {
            // The tender id is the match key and is written back unchanged, so the edit cannot
            // move onto another row.
            TenderRepository.UpdateEntity(e => e.Id == _tender.TenderId, update => _tender.SynchronizeEntity(update));

            // Must follow the update, or the cache would keep serving the previous tender
            // settings.
            CyraVel.Activities.Properties.CyraVelActivityCache.Update();
        }

        public Tender Tender
        {
            get
            {
                return _tender;
            }

            set
            {
                _tender = value;
            }
        }

        public ITenderRepository TenderRepository { get; set; }
    }
}
