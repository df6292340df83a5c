/*
 * Completes a gift card return request by issuing the full requested transaction amount to the
 * card, with no change calculation. It then finalizes the RMS gift card return entry, runs the
 * payment media balance handler and logs the remaining reward balance.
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
    public class GiftReturnBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Builds the Gift Card Return.
        /// </summary>
        public EftRequest Execute()
        {
            var amountToIssueToCard = EftRequest.RequestedAmounts[RequestedAmountType.TransactionAmount].Value;

            // The flag is true only for Sale requests, so it is false for gift returns routed here
            // by the factory.
            new GiftCardSaleAmountFinisherActivity(EftRequest.PaymentType == PaymentType.Sale).ExecuteNonBlocking(amountToIssueToCard, EftRequest.RequestedAmounts);

            #region Apply RMSTenderDetails_2.9

            var rmsFinalizer = new GiftCardReturnEntryFinalizerActivity();
            
            rmsFinalizer.EftRequest = EftRequest;
            rmsFinalizer.Execute();

            #endregion

            new VoidPaymentMediaBalanceHandler { EftRequest = EftRequest }.ExecuteNonBlocking();

            Log.LogDebugMessage(GetType().Name, string.Format(CultureInfo.InvariantCulture, Resources.RemaingBalanceReceiptText, EftRequest.RewardBalance));

            return EftRequest;
        }
    }
}
