/*
 * Reloads a gift card through the shared gift flow; only the charge type, wait message, caption
 * and amount display are set here.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Executes an Fenrodex gift reload request
    /// </summary>
    public class GiftReLoadActivity : GiftBaseActivity
    {
        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.RELOAD;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardReloadMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        /// <summary>
        /// Caption of the wait alert and title of the manual card entry dialog.
        /// </summary>
        protected override string Title
        {
            get { return Resources.GiftConsoleReloadCaptionText; }
        }
    }
}
