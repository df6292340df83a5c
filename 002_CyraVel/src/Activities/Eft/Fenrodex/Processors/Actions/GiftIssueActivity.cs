/*
 * Issues a new gift card through the shared gift flow, which captures the card, records the
 * operation and talks to the service.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Execute the Fenrodex Gift Card issue activity
    /// </summary>
    public class GiftIssueActivity : GiftBaseActivity
    {
        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.ISSUE;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardIssueMessageText; }
        }

        /// <summary>
        /// True puts the tendered amount in the alert and in the manual entry dialog.
        /// </summary>
        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftCardIssueNewViewText; }
        }
    }
}
