using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Deletes a card on file from the store database; false when there is no such row.
    /// </summary>
    public class RemoveManagedPayerDataFromDatabaseActivity : IResultActivity<bool>
    {
        public int ManagedPayerDataEntityId { get; set; }

        public IManagedPayerDataRepository ManagedPayerDataRepository { get; set; }

        public bool Execute()
        {
            var managedPayerData = ManagedPayerDataRepository.Get(new ManagedPayerDataEntity { RecordId = ManagedPayerDataEntityId });
            if (managedPayerData == null)
            {
                return false;
            }

            ManagedPayerDataRepository.DeleteMany(new[] { managedPayerData });
            return true;
        }
    }
}
