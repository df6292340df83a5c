namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Redeems an Fenrodex gift card
    /// </summary>
    public class GiftRedeemActivity : GiftBaseActivity
    {
        protected override string FenrodexChargeType { get; set; }

        protected override string ProcessorWorkingMessage
        {
            get { return null; }
        }

        /// <summary>
        /// Redeem uses its own swipe prompt instead of the base text.
        /// </summary>
        protected override string CardSwipeMessageText
        {
            get { return null; }
        }

        protected override bool ShouldShowAmount
        {
            // The amount being redeemed is shown to the user.
            get { return true; }
        }

        protected override string Title
        {
            get { return null; }
        }
    }
}
