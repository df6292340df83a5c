using System.Collections.Generic;
using CyraVel.Activities.Common.BuildTender;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Finishes the requested amounts of a request from the amount to charge.
    /// </summary>
    public interface IAmountFinisherActivity
    {
        void ExecuteNonBlocking(decimal amount, Dictionary<RequestedAmountType, decimal?> requestedAmounts);
    }
}
