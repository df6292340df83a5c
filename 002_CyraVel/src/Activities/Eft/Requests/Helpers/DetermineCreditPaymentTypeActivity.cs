using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System.Collections.ObjectModel;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity determines the payment type when the customer scanned a credit card.
    /// </summary>
    public class DetermineCreditPaymentTypeActivity : IResultActivity<Data.Enums.PaymentType>
    {
        /// <summary>
        /// The context of the eft request.
        /// </summary>
        public CyraVel.Activities.Support.DTO.Eft.EftRequest EftRequest { get; set; }


        /// <summary>
        /// The tender code.
        /// </summary>
        public string CreditTenderCode { get; set; }

        /// <summary>
        /// The rms tender to check
        /// </summary>
        public ITenderEntry Tender { get; set; }

        public ObservableCollection<ITenderEntry> TenderEntryCollection { get; set; }
        public RecallType RecallType { get; set; }

        /// <summary>
        /// Returns Sale only when the request is flagged as an EFT transaction and its request
        /// type is a credit Sale. A null request yields the enum's default value instead.
        /// </summary>
        public CyraVel.Data.Enums.PaymentType Execute()
        {
            Data.Enums.PaymentType response = default(Data.Enums.PaymentType);

            // The request is null-checked before use, so a missing one falls through to the
            // default rather than throwing.
            if (EftRequest != null && EftRequest.IsEftTransaction
                && EftRequest.RequestType == Data.Enums.RequestType.Sale)
            {
                response = Data.Enums.PaymentType.Sale;
            }

            return response;
        }
    }
}
