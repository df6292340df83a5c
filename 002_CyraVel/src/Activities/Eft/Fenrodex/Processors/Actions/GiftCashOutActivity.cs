using CyraVel.Activities.Support.DTO.Receipts;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.DeviceInteraction;

using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Views;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Execute the Fenrodex gift card cash out 
    /// </summary>
    public class GiftCashOutActivity : GiftBaseActivity
    {
        /// <summary>
        /// Overridden so the cash out can build its request differently from the base request.
        /// </summary>
        protected override FenrodexGiftCardRequest BuildFenrodexGiftCardRequest(string transactionId,
                                                                            IngenicoCardReadResponse cardReadResponse)
        {
            return null;
        }

        protected override string FenrodexChargeType { get; set; }

        protected override string ProcessorWorkingMessage
        {
            get { return null; }
        }

        protected override bool ShouldShowAmount
        {
            // The cash out amount is shown to the user.
            get { return true; }
        }

        protected override string Title
        {
            get { return null; }
        }
    }
}
