using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Clears the managed-payer link on every CyraVel entity that points at the transaction's
    /// managed-payer data.
    /// </summary>
    public class UpdateCyraVelDataActivity : IVoidActivity
    {
        private int _managedPayerDataEntityId;

        public void Execute()
        {
            var coreDataModel = ApplicationController.GetInstance().GetCoreDataModel();

            var cyraVelEntities = coreDataModel.Filter<CyraVelEntity>(m => m.ManagedPayerDataId == _managedPayerDataEntityId);

            cyraVelEntities.ForEach(cyraVelEntity =>
            {
                cyraVelEntity.ManagedPayerDataId = 0;
                cyraVelEntity.Save();
            });
        }

        public UpdateCyraVelDataActivity(ITransaction transaction)
        {
            // A transaction with no managed-payer id uses 0, which then matches entities that are
            // already unlinked.
            _managedPayerDataEntityId = transaction.GetCyraVelTransaction().ManagedPayerDataId ?? 0;
        }

        /// <summary>
        /// For the card on file with the given id.
        /// </summary>
        public UpdateCyraVelDataActivity(int managedPayerDataEntityId)
        {
            _managedPayerDataEntityId = managedPayerDataEntityId;
        }
    }
}
