/*
 * Maps an EdgeLink result and its original request into a new CyraVelEntity for one EdgeLink PC
 * payment. Execute copies ids, amounts, tip and cashier from the request, and approval code,
 * reference, signature and service from the result. It derives the authorized amount through
 * CalcLocalAuthReportAmount and the expiration through ExpirationDate, which the store-and-forward
 * builder also calls. The AVS result is logged at debug level before the entity is returned;
 * nothing is saved here.
 */
using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds a CyraVelEntity from an EdgeLink result; its OriginalRequest must not be null.
    /// </summary>
    public class CyraVelEntityFromEdgeLinkResultActivity
    {
        /// <summary>
        /// A payment the terminal approved offline reports the requested amount; otherwise the
        /// amount the processor approved.
        /// </summary>
        private decimal CalcLocalAuthReportAmount(decimal requestedAmount)
        {
            if (EdgeLinkResult.ResultStatus == EECResultCode.OfflineApproved)
            {
                return requestedAmount;
            }

            return EdgeLinkResult.ApprovedAmount;
        }

        /// <summary>
        /// The card expires at the end of its expiration month; a card without one gives null.
        /// </summary>
        internal static DateTime? ExpirationDate(int expirationMonth, int expirationYear)
        {
            // Any month outside 1 to 12, such as 0, gives null instead of letting the DateTime
            // constructor throw.
            if (expirationMonth < 1 || expirationMonth > 12)
            {
                return null;
            }

            // The year is an offset from 2000: month 2 of year 24 starts on the 1st of February
            // 2024, and adding a month then taking a day back gives the 29th, so month lengths and
            // leap years need no table.
            var firstOfMonth = new DateTime(2000 + expirationYear, expirationMonth, 1);
            return firstOfMonth.AddMonths(1).AddDays(-1);
        }

        public CyraVelEntity Execute()
        {
            var request = EdgeLinkResult.OriginalRequest;
            // A null account number becomes empty, so the last four is empty too; a number shorter
            // than four characters is kept whole, so "123" stays "123".
            var accountNumber = EdgeLinkResult.AccountNumber ?? string.Empty;

            // ParentId falls back to 0 when the request has no parent entity, and a
            // SelectedManagedPayerDataId of 0 is stored as null rather than 0.
            var data = new CyraVelEntity
            {
                TransactionNumber = request.Transaction.TransactionNumber,
                InvoiceNumber = request.InvoiceNumber,
                RmsTenderEntryId = request.TenderId,
                ParentId = request.ParentCyraVelEntity?.Id ?? 0,
                RequestType = request.RequestType,
                PaymentProcessorType = PaymentProcessorType.EdgeLinkPC,
                RequestedAmount = request.TenderedAmount,
                AuthorizedAmount = CalcLocalAuthReportAmount(request.TenderedAmount),
                AccountLastFour = accountNumber.Length >= 4 ? accountNumber.Substring(accountNumber.Length - 4) : accountNumber,
                Expiration = ExpirationDate(EdgeLinkResult.ExpirationMonth, EdgeLinkResult.ExpirationYear),
                ApprovalCode = EdgeLinkResult.ApprovalCode,
                ReferenceId = EdgeLinkResult.TransactionId,
                Tip = request.TipAmount,
                Signature = EdgeLinkResult.Signature,
                CashierId = request.CashierId,
                Service = EdgeLinkResult.CommandName,
                ManagedPayerDataId = EdgeLinkResult.SelectedManagedPayerDataId == 0 ? (int?)null : EdgeLinkResult.SelectedManagedPayerDataId,
                RecordTime = DateTime.Now
            };

            // Logging the element of interest - AVS
            Log.LogDebugMessage("SPE FromEdgeLinkResultActivity", "AVS Response - " + EdgeLinkResult.AvsResult);

            return data;
        }

        public EdgeLinkResult EdgeLinkResult { get; set; }
    }
}
