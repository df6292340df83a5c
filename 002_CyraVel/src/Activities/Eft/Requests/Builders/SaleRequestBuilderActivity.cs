/*
 * Completes credit, debit and EBT sale requests by adding sub-activities to a tender build and
 * running it with one credit tender controller. Every request gets the keyed-in media check and an
 * amount finisher. Sale requests also get two finishers, driven by whether the repository holds
 * credit or debit Track2 tender entries for the request's payment method type.
 */
using System.Linq;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public class SaleRequestBuilderActivity : IEftRequestFinisherActivity
    {
        public ITenderEntryRepository TenderEntryRepository { get; set; }

        public EftRequest EftRequest { get; set; }

        public EftRequest Execute()
        {
            var buildActivity = new BuildTenderActivity();
            buildActivity.SubPaymentActivities.Add(new KeyedInPaymentMediaWithRewardBalanceRequirementCheckActivity(EftRequest.PaymentMethod == PaymentMethod.Keyed, EftRequest));
            // The flag is true only for credit sales; debit sales reuse this builder with it
            // false.
            buildActivity.SubPaymentActivities.Add(new CreditSaleAmountFinisherActivity(EftRequest.PaymentType == PaymentType.Sale));

            // The factory gives a repository only to Sale builders, so repository calls must stay
            // inside this branch or debit and EBT requests would hit a null reference.
            if (EftRequest.PaymentType == PaymentType.Sale)
            {
                // Any() turns the lookup into a flag that is true when at least one matching
                // credit entry exists.
                buildActivity.SubPaymentActivities.Add(new CreditSaleAmountFinisherActivity(TenderEntryRepository.GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeCredit(EftRequest.PaymentMethodDescriptor.PaymentMethodType, MagneticTransInformationTracks.Track2, AccountType.Credit).Any(), EftRequest.PaymentType == PaymentType.Sale, EftRequest.RequestedAmounts));
                buildActivity.SubPaymentActivities.Add(new CreditDebitSaleAmountFinisherActivity(TenderEntryRepository.GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeDebit(EftRequest.PaymentMethodDescriptor.PaymentMethodType, MagneticTransInformationTracks.Track2, AccountType.Debit).Any()));
            }

            buildActivity.ExecuteNonBlocking(new ITenderController[] { new CreditTenderController(EftRequest.AgentDisplayMessage == DisplayMessage.CTroutd,
                                                     EftRequest.InvoiceNumber.ToString(), EftRequest.Tender, EftRequest.RetryCount) }, EftRequest.RequestedAmounts, EftRequest);

            return EftRequest;
        }
    }
}
