/*
 * Finishes a dependent return request. It runs the request through the tender builder with a
 * credit tender controller and a credit sale amount finisher, then returns the same request object
 * it was given.
 */
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;

using ITransaction = RetailHero.POS.Core.Shared.Contracts.Models.ITransaction;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public class DependentReturnRequestBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }
        /// <summary>
        /// The card is refunded the return's amount without its sign.
        /// </summary>
        public EftRequest Execute()
        {
            var buildActivity = new BuildTenderActivity();
            buildActivity.SubPaymentActivities.Add(new CreditSaleAmountFinisherActivity());
            // The controller is told whether the agent display message is CTroutd. It also gets
            // the invoice number, tender and retry count that the base builder set on the request.
            buildActivity.ExecuteNonBlocking(new ITenderController[] { new CreditTenderController(EftRequest.AgentDisplayMessage == DisplayMessage.CTroutd,
                                                     EftRequest.InvoiceNumber, EftRequest.Tender, EftRequest.RetryCount) }, EftRequest.RequestedAmounts, EftRequest);

            return EftRequest;
        }
    }
}
