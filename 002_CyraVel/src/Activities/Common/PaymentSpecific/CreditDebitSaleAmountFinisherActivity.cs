using System;
using System.Collections.Generic;
using CyraVel.Activities.Common.BuildTender;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Finishes the amount of a sale on a tender that already took swiped debit cards: the card is
    /// charged the amount without its sign.
    /// </summary>
    public class CreditDebitSaleAmountFinisherActivity : IAmountFinisherActivity
    {
        private readonly bool _hasSwipedDebitEntries;

        public CreditDebitSaleAmountFinisherActivity(bool hasSwipedDebitEntries)
        {
            _hasSwipedDebitEntries = hasSwipedDebitEntries;
        }

        public void ExecuteNonBlocking(decimal amount, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            if (_hasSwipedDebitEntries)
            {
                requestedAmounts[RequestedAmountType.TransactionAmount] = Math.Abs(amount);
            }
        }
    }
}
