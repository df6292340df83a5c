using System;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds a CyraVelEntity from a HostPay payment response, set through HostPayResult before
    /// Execute is called, for the request set through EftRequest.
    /// </summary>
    public class CyraVelEntityFromHostPayResultActivity
    {
        /// <summary>
        /// HostPayResult and EftRequest must be set; the result is also stored in
        /// UpdatedCyraVelEntity.
        /// </summary>
        public CyraVelEntity Execute()
        {
            var accountNumber = HostPayResult.Span ?? string.Empty;

            var data = new CyraVelEntity
            {
                TransactionNumber = EftRequest.Transaction.TransactionNumber,
                InvoiceNumber = EftRequest.InvoiceNumber,
                RmsTenderEntryId = EftRequest.TenderId,
                ParentId = EftRequest.ParentCyraVelEntity?.Id ?? 0,
                RequestType = EftRequest.RequestType,
                PaymentProcessorType = PaymentProcessorType.HostPay,
                RequestedAmount = EftRequest.TenderedAmount,
                AuthorizedAmount = HostPayResult.AuthorizedAmount,
                AccountLastFour = accountNumber.Length >= 4 ? accountNumber.Substring(accountNumber.Length - 4) : accountNumber,
                ApprovalCode = HostPayResult.BankApprovalCode,
                ReferenceId = HostPayResult.ReferenceId,
                CashierId = EftRequest.CashierId,
                Service = HostPayResult.InitialAction.ToString(),
                RecordTime = DateTime.Now
            };

            // Stored before returning so callers can read the entity back from the activity.
            UpdatedCyraVelEntity = data;
            return data;
        }

        public CyraVelEntity UpdatedCyraVelEntity { get; set; }
        public HostPayPaymentResponse HostPayResult { get; set; }
        public EftRequest EftRequest { get; set; }
    }
}
