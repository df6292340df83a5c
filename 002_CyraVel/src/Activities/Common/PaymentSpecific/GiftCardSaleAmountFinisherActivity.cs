using System;
using System.Collections.Generic;
using CyraVel.Activities.Common.BuildTender;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Finishes the amount of a gift card redemption: the card is charged the amount without its
    /// sign. A finisher made for another request leaves the requested amount as it is.
    /// </summary>
    public class GiftCardSaleAmountFinisherActivity : IAmountFinisherActivity
    {
        private readonly bool _isGiftCardSale;

        public GiftCardSaleAmountFinisherActivity(bool isGiftCardSale)
        {
            _isGiftCardSale = isGiftCardSale;
        }

        public void ExecuteNonBlocking(decimal amount, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            if (_isGiftCardSale)
            {
                requestedAmounts[RequestedAmountType.TransactionAmount] = Math.Abs(amount);
            }
        }
    }
}
