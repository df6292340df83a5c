/*
 * Sends a merchandise return to a gift card through the shared gift flow, supplying its charge
 * type, wait message and caption, with the tendered amount shown.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Execute the Fenrodex Gift Card return activity
    /// </summary>
    public class GiftReturnActivity : GiftBaseActivity
    {
        /// <summary>
        /// Becomes the previous charge type when the request is a reversal.
        /// </summary>
        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.MERCHANDISE_RETURN;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardReturnMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftCardReturnViewText; }
        }
    }
}
