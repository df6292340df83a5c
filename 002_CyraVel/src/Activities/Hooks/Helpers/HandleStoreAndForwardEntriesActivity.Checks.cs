using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAndForwardEntriesActivity
    {
        /// <summary>
        /// The void the POS is about to make.
        /// </summary>
        public ITransaction Transaction { get; set; }

        private bool IsRmsReachable()
        {
            return !new DetermineRmsOfflineActivity().Execute();
        }

        /// <summary>
        /// The voided transaction's card payments can be voided online unless some of them still
        /// wait in the store-and-forward queue.
        /// </summary>
        private bool IsOnlineForRmsTransaction()
        {
            return !new StoreAndForwardRepository(CyraVelConfiguration.OfflineDatabasePath)
                .ByStatus(StoreAndForwardStatus.Pending)
                .Any(entry => entry.RmsTransactionNumber == Transaction.OriginalTransactionId);
        }
    }
}
