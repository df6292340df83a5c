using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Eft.Requests.Validations;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using Tender = CyraVel.Activities.Support.DTO.Configuration.Tender;
using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Activities.Eft.Requests
{
    public partial class EftRequestConversionActivity
    {
        /// <summary>
        /// The configured tenders the tender entries are converted on, set by the caller.
        /// </summary>
        public LinkedList<Tender> Tenders
        {
            set { _tenders = value; }
        }

        /// <summary>
        /// A tender entry that carries the card number was keyed in on the POS; otherwise the card
        /// is swiped on the device.
        /// </summary>
        private PaymentMethod GetPaymentMethodFromCardNumber(ITenderEntry tenderEntry)
        {
            return string.IsNullOrEmpty(tenderEntry.EncryptedCardData) ? PaymentMethod.Swiped : PaymentMethod.Keyed;
        }

        /// <summary>
        /// Settles the request's payment type for the transaction, then validates the request with
        /// the validation of that payment type, or with the store-and-forward validation while the
        /// processor is offline. A payment type without a validation passes.
        /// </summary>
        private void ValidationHandler(EftRequest eftRequest)
        {
            eftRequest.Transaction = Transaction;
            eftRequest.PaymentType = new DetermineTenderPaymentTypeActivity { EftRequest = eftRequest, RmsTender = TenderEntry }.Execute();

            var validation = EftValidationActivityFactory.Create(
                ConnectionIsOnline ? eftRequest.PaymentType : PaymentType.StoreAndForward,
                new EftRequestValidation
                {
                    ConnectionIsOnline = ConnectionIsOnline,
                    Tender = TenderEntry,
                    CreditCodeTender = _tenders.FirstOrDefault(tender => tender.MerchantId == eftRequest.MerchantId),
                    Transaction = Transaction
                });

            HasValidationErrors = validation != null && !validation.Execute();
        }
    }
}
