using System;
using System.Collections.Generic;
using CyraVel.Activities.Common.BuildTender;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Finishes the amount of a card request: the card is charged, or refunded, the amount without
    /// its sign. A finisher made for a credit sale, or for a tender that already took swiped credit
    /// cards, applies only then.
    /// </summary>
    public class CreditSaleAmountFinisherActivity : IAmountFinisherActivity
    {
        private readonly bool _applies;

        public CreditSaleAmountFinisherActivity() : this(true)
        {
        }

        public CreditSaleAmountFinisherActivity(bool isCreditSale)
        {
            _applies = isCreditSale;
        }

        /// <summary>
        /// The requested amounts are the request's own, which the tender build hands on.
        /// </summary>
        public CreditSaleAmountFinisherActivity(bool hasSwipedCreditEntries, bool isCreditSale, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            _applies = hasSwipedCreditEntries || isCreditSale;
        }

        public void ExecuteNonBlocking(decimal amount, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            if (_applies)
            {
                requestedAmounts[RequestedAmountType.TransactionAmount] = Math.Abs(amount);
            }
        }
    }
}
