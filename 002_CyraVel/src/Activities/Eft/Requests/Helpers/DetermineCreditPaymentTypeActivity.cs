using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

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
        /// Returns CreditCard only when the request is flagged as an EFT transaction and its
        /// request type is Credit. Any null link in that chain yields the enum's default value
        /// instead.
        /// </summary>
        public CyraVel.Data.Enums.PaymentType Execute()
        {
            Data.Enums.PaymentType response = default(Data.Enums.PaymentType);

            // Each nested object is null-checked before use, so a partly built request falls
            // through to the default rather than throwing.
            if (EftRequest != null && EftRequest.IsEftTransaction != null && EftRequest.IsEftTransaction.IsEftTransaction == true 
                && EftRequest.RequestType != null && EftRequest.RequestType.RequestType == Data.Enums.RequestType.Credit)
            {
                response = Data.Enums.PaymentType.CreditCard;
            }

            return response;
        }
    }
}
