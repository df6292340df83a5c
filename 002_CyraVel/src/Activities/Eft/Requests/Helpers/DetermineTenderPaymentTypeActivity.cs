using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity determines the payment type for a tender.
    /// </summary>
    internal class DetermineTenderPaymentTypeActivity : IResultActivity<Data.Enums.PaymentType>
    {
        /// <summary>
        /// The tender code.
        /// </summary>
        public string TenderCode { get; set; }

        /// <summary>
        /// The context of the eft request.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// The rms tender to check
        /// </summary>
        public ITenderEntry RmsTender { get; set; }

        public RecallType RecallType { get; set; }

        /// <summary>
        /// A void voids; a return on a gift card tender goes back to the card; another return
        /// refunds, depending on its original sale when it names one; a sale takes the payment type
        /// configured for the tender, a credit sale when none is.
        /// </summary>
        public Data.Enums.PaymentType Execute()
        {
            var transaction = EftRequest.Transaction;
            Data.Enums.PaymentType response;

            if (transaction.IsVoidTransaction)
            {
                response = Data.Enums.PaymentType.Void;
            }
            else if ((transaction.IsRefundTransaction || RmsTender.Amount < 0) && EftRequest.PaymentType == Data.Enums.PaymentType.GiftRedeem)
            {
                response = Data.Enums.PaymentType.GiftReturn;
            }
            else if (transaction.IsRefundTransaction || RmsTender.Amount < 0)
            {
                response = transaction.OriginalTransactionId != 0 ? Data.Enums.PaymentType.DependentReturn : Data.Enums.PaymentType.IndependentReturn;
            }
            else
            {
                response = EftRequest.PaymentType == Data.Enums.PaymentType.Unknown ? Data.Enums.PaymentType.Sale : EftRequest.PaymentType;
            }

            return response;
        }
    }
}
