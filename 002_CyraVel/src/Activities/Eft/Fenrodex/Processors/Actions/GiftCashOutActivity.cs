using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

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
            // A cash out takes whatever is left on the card, so the request names no amount.
            var request = base.BuildFenrodexGiftCardRequest(transactionId, cardReadResponse);
            request.ChargeTotal = string.Empty;
            return request;
        }

        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.CASH_OUT;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardCashOutMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            // The cash out amount is shown to the user.
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftCardCashOutViewText; }
        }
    }
}
