using System;
using System.Globalization;
using CyraVel.Activities.Eft.StoreAndForward.Online.Processors;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Events;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    /// <summary>
    /// Sends the store-and-forward queue on to the payment service, entry by entry.
    /// </summary>
    public class ProcessStoreAndForwardEntriesActivity : IResultActivity<StoreAndForwardStatistics>
    {
        /// <summary>
        /// Raised for each entry the service approved or declined, once the entry is marked.
        /// </summary>
        public event EventHandler<StoreAndForwardEntryProcessedEventArgs> EntryProcessed;

        /// <summary>
        /// Each pending entry is sent: one the service approves is processed, one it declines has
        /// failed, with the service's reason, and one that could not be sent stays pending. The
        /// failed ones are mailed while email notifications are on.
        /// </summary>
        public StoreAndForwardStatistics Execute()
        {
            var repository = new StoreAndForwardRepository();
            var statistics = new StoreAndForwardStatistics();
            if (new StoreAndForwardEntryCountActivity { StoreAndForwardRepository = repository }.Execute() == 0)
            {
                return statistics;
            }

            foreach (var entry in repository.ByStatus(StoreAndForwardStatus.Pending))
            {
                var response = DTGActivityFactory.Create(entry).Execute();
                var responseCode = DTGResponseCodeValue.Instance.GetResponseCode(response.ResponseCode);
                if (responseCode == DTGResponseCode.NeedsRetry)
                {
                    continue;
                }

                var approved = responseCode == DTGResponseCode.Approval;
                entry.Status = approved ? StoreAndForwardStatus.Processed : StoreAndForwardStatus.Error;
                entry.ErrorReason = approved ? null : response.ResponseDescription;
                repository.Update(entry);

                statistics.TotalCount++;
                if (approved)
                {
                    statistics.SuccessfulCount++;
                }
                else
                {
                    decimal amount;
                    statistics.FailedCount++;
                    statistics.FailedTotalTenderAmount += decimal.TryParse(entry.TenderedAmount, NumberStyles.Number, CultureInfo.CurrentCulture, out amount) ? amount : 0;
                }
                statistics.Transactions.Add(new StoreAndForwardTransaction
                {
                    Id = entry.Id,
                    InvoiceNumber = entry.InvoiceNumber,
                    TenderedAmount = entry.TenderedAmount,
                    AccountLastFour = entry.AccountLastFour,
                    ApprovalCode = response.ApprovalCode,
                    ErrorReason = entry.ErrorReason,
                    PosTransactionResendSuccessful = approved
                });
                Guid tenderId;
                Guid.TryParse(entry.TenderId, out tenderId);
                EntryProcessed?.Invoke(this, new StoreAndForwardEntryProcessedEventArgs(tenderId, approved));
            }

            if (statistics.FailedCount > 0 && CyraVelConfiguration.EmailNotifications)
            {
                new SendStoreAndForwardErrorsEmailActivity { EmailCashierStatistics = statistics }.Execute();
            }

            return statistics;
        }
    }
}
