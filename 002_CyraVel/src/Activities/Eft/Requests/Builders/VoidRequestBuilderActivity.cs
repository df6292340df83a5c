/*
 * Completes a void request with the same tender build and credit tender controller as the sale
 * builder. It adds the keyed-in media check and a credit amount finisher built with its
 * parameterless constructor, not a payment type flag. The request is updated in place and
 * returned.
 */
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public class VoidRequestBuilderActivity : IEftRequestFinisherActivity
    {
        #region Builder Setup

        public EftRequest EftRequest { get; set; }

        #endregion

        public EftRequest Execute()
        {
            var buildActivity = new BuildTenderActivity();
            // The first argument is true only for keyed-in payment methods.
            buildActivity.SubPaymentActivities.Add(new KeyedInPaymentMediaWithRewardBalanceRequirementCheckActivity(EftRequest.PaymentMethod == PaymentMethod.Keyed, EftRequest));
            buildActivity.SubPaymentActivities.Add(new CreditSaleAmountFinisherActivity());
            buildActivity.ExecuteNonBlocking(new ITenderController[] { new CreditTenderController(EftRequest.AgentDisplayMessage == DisplayMessage.CTroutd,
                                                     EftRequest.InvoiceNumber.ToString(), EftRequest.Tender, EftRequest.RetryCount) }, EftRequest.RequestedAmounts, EftRequest);

            return EftRequest;
        }
    }
}
