using System.Collections.Generic;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Common.BuildTender
{
    /// <summary>
    /// Builds the tender of a request: the sub-payment activities finish the requested amounts, in
    /// the order they were added, then each tender controller puts the POS tender and the finished
    /// amount on the request.
    /// </summary>
    public class BuildTenderActivity
    {
        public List<IAmountFinisherActivity> SubPaymentActivities { get; } = new List<IAmountFinisherActivity>();

        public void ExecuteNonBlocking(ITenderController[] tenderControllers, Dictionary<RequestedAmountType, decimal?> requestedAmounts, EftRequest eftRequest)
        {
            foreach (var subPaymentActivity in SubPaymentActivities)
            {
                subPaymentActivity.ExecuteNonBlocking(requestedAmounts[RequestedAmountType.TransactionAmount].GetValueOrDefault(), requestedAmounts);
            }

            foreach (var tenderController in tenderControllers)
            {
                tenderController.Tender(eftRequest, requestedAmounts);
            }
        }
    }

    /// <summary>
    /// Puts one POS tender on a request.
    /// </summary>
    public interface ITenderController
    {
        void Tender(EftRequest eftRequest, Dictionary<RequestedAmountType, decimal?> requestedAmounts);
    }
}
