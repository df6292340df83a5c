/*
 * Activates a gift card: the shared gift flow does the work, and this class supplies the charge
 * type and the texts the cashier sees.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Activates a gift card
    /// </summary>
    public class GiftActivateActivity : GiftBaseActivity
    {
        /// <summary>
        /// Sent as the charge type (as the previous one in a reversal) and saved as the record's
        /// service.
        /// </summary>
        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.ACTIVATE;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardActivateMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftConsoleActivateCaptionText; }
        }
    }
}
