/*
 * Redeems a gift card through the shared gift flow, with its own charge type, wait message, swipe
 * prompt and caption.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Redeems an Fenrodex gift card
    /// </summary>
    public class GiftRedeemActivity : GiftBaseActivity
    {
        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.REDEEM;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardRedemptionMessageText; }
        }

        /// <summary>
        /// Replaces the base's gift card swipe prompt on the PIN pad; a debit tender still gets the
        /// credit/debit prompt.
        /// </summary>
        protected override string CardSwipeMessageText
        {
            get { return Resources.GiftCardRedemptionSwipeMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftCardRedeemViewText; }
        }
    }
}
