/*
 * Completes an independent return request and returns the same request. It runs a tender build
 * with a single sub-activity, the keyed-in media and reward balance check, and a single credit
 * tender controller. Unlike the sale builder it adds no amount finisher.
 */
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public class IndependentReturnRequestBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }

        public EftRequest Execute()
        {
            var buildActivity = new BuildTenderActivity();

            buildActivity.SubPaymentActivities.Add(new KeyedInPaymentMediaWithRewardBalanceRequirementCheckActivity(EftRequest.PaymentMethod == PaymentMethod.Keyed, EftRequest));
            // The first controller argument is true only when the agent display message is
            // CTroutd.
            buildActivity.ExecuteNonBlocking(new ITenderController[] { new CreditTenderController(EftRequest.AgentDisplayMessage == DisplayMessage.CTroutd,
                                                     EftRequest.InvoiceNumber.ToString(), EftRequest.Tender, EftRequest.RetryCount) }, EftRequest.RequestedAmounts, EftRequest);

            return EftRequest;
        }
    }
}
