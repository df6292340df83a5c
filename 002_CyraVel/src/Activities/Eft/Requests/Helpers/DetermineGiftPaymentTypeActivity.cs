using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System.Collections.ObjectModel;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
     /// <summary>
     /// Activity determines the payment type when the customer scanned a gift card.
     /// </summary>
     public class DetermineGiftPaymentTypeActivity : IResultActivity<CyraVel.Data.Enums.PaymentType>
    {
        /// <summary>
        /// The tender code.
        /// </summary>
        public string GiftTenderCode { get; set; }

        public ITenderEntry Tender { get; set; }

        /// <summary>
        /// The context of the eft request.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        public ObservableCollection<ITenderEntry> TenderEntryCollection { get; set; }
        public RecallType RecallType { get; set; }

        /// <summary>
        /// Returns GiftRedeem only for an EFT-flagged request whose type is GiftRedeem. Otherwise
        /// it returns the enum's default.
        /// </summary>
        public Data.Enums.PaymentType Execute()
        {
            Data.Enums.PaymentType response = default(Data.Enums.PaymentType);

            // The checks short-circuit in order, so a null EftRequest returns the default without
            // throwing.
            if (EftRequest != null && EftRequest.IsEftTransaction
                && EftRequest.RequestType == Data.Enums.RequestType.GiftRedeem)
            {
                response = Data.Enums.PaymentType.GiftRedeem;
            }

            return response;
        }
    }
}
