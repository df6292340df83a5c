using System;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public partial class SendStoreAndForwardErrorsEmailActivity
    {
        /// <summary>
        /// The outcome of sending the queue on, which the email reports.
        /// </summary>
        public StoreAndForwardStatistics EmailCashierStatistics
        {
            set { _emailCashierStatistics = value; }
        }

        /// <summary>
        /// Records the transaction's queue entry as processed when the status is OK, otherwise as
        /// failed, under the given request type.
        /// </summary>
        private void UpdateTransactionStatus(StoreAndForwardTransaction transaction, EftResultStatus status, string requestType)
        {
            var repository = new StoreAndForwardRepository();
            var entry = repository.Get(transaction.Id);
            entry.Status = status == EftResultStatus.OK ? StoreAndForwardStatus.Processed : StoreAndForwardStatus.Error;
            entry.RequestType = (RequestType)Enum.Parse(typeof(RequestType), requestType);
            repository.Update(entry);
        }
    }
}
