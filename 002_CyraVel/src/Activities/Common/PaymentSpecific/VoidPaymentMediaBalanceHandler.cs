using System;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Works out what the transaction still owes once the gift card of the request has paid: the
    /// total less the reward, the tenders committed and the card's amount, never below zero.
    /// </summary>
    public class VoidPaymentMediaBalanceHandler
    {
        public EftRequest EftRequest { get; set; }

        public void ExecuteNonBlocking()
        {
            var transaction = EftRequest.Transaction;
            EftRequest.RewardBalance = Math.Max(0, transaction.TransactionTotal - transaction.RewardAmount - transaction.CommittedTenderAmount - EftRequest.TenderedAmount);
        }
    }
}
