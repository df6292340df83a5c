/*
 * Completes a gift card redeem request by working out how much to charge the card so that it gives
 * the customer no change back, and setting that amount on the request. It then finalizes the RMS
 * gift card entry, runs the payment media balance handler and logs the remaining reward balance.
 * These steps run in that order against the same EftRequest, which is returned.
 */
using System.Globalization;
using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    public class GiftRedeemBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }

        public EftRequest Execute()
        {
            var transAmount = EftRequest.RequestedAmounts[RequestedAmountType.TransactionAmount].Value;
            var voidableBalance = EftRequest.Transaction.RewardAmount + EftRequest.Transaction.CommittedTenderAmount +
                              transAmount;                                                                                                                      
            // Example: requested 30, reward 5, committed tender 10 and total 40 give a voidable
            // balance of 45 and change of 5, so the card is charged 25. With 20 requested the
            // change is -5 and all 20 is charged.
            var changeToGiveBackToCustomer = voidableBalance - EftRequest.Transaction.TransactionTotal;
            // The first branch comes to transaction total minus reward minus committed tender. When
            // tenders fall short, the card is charged the whole requested amount.
            var amountToChargeCard = changeToGiveBackToCustomer > 0
                                         ? transAmount - changeToGiveBackToCustomer
                                         : transAmount;

            new GiftCardSaleAmountFinisherActivity(EftRequest.PaymentType == PaymentType.GiftRedeem).ExecuteNonBlocking(amountToChargeCard, EftRequest.RequestedAmounts);

            #region Apply RMSTenderDetails_2.3

            var rmsFinalizer = new GiftCardSaleEntryFinalizerActivity();
            
            rmsFinalizer.EftRequest = EftRequest;
            rmsFinalizer.Execute();

            #endregion
            
            new VoidPaymentMediaBalanceHandler { EftRequest = EftRequest }.ExecuteNonBlocking();

            Log.LogDebugMessage(GetType().Name, string.Format(CultureInfo.InvariantCulture, Resources.RemaingBalanceReceiptText, EftRequest.RewardBalance));

            return EftRequest;
        }
    }
}
