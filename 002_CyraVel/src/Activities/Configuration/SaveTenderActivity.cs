using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Data.RMS;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Configuration
{
    /// <summary>
    /// Copies the editable tender fields onto the stored tender keyed by its EOD tender id, then
    /// refreshes the activity cache.
    /// </summary>
    public class SaveTenderActivity : IVoidActivity
    {
        private Tender _tender;

        public void Execute()
        {
            // The EOD tender id is the match key and is not itself written, so changing it here
            // cannot move the edit onto another row.
            TenderRepository.UpdateEntity(e => e.EodTenderId == _tender.EOD_TenderID,
                           update =>
                           {
                               update.Label = _tender.Label;
                               update.TransactionCode = _tender.TransactionCode;
                               update.Reference = _tender.Reference;
                               update.SafeDrop = _tender.SafeDrop;
                               update.Method = _tender.Method;
                               update.TenderCategory = _tender.TenderCategory;
                           });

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
