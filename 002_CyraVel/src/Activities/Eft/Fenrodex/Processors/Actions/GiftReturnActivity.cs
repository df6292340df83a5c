namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Execute the Fenrodex Gift Card return activity
    /// </summary>
    public class GiftReturnActivity : GiftBaseActivity
    {
        /// <summary>
        /// Charge type sent for a gift card return.
        /// </summary>
        protected override string FenrodexChargeType { get; set; }

        protected override string ProcessorWorkingMessage
        {
            get { return null; }
        }

        protected override bool ShouldShowAmount
        {
            // The return amount is shown to the user.
            get { return true; }
        }

        protected override string Title
        {
            get { return null; }
        }
    }
}
