using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.DTO.Receipts;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Views;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Performs an Fenrodex Gift card balance query.
    /// </summary>
    public class GiftBalanceQueryActivity : GiftBaseActivity
    {
        /// <summary>
        /// Overridden so the balance query can build its request differently from the base tender
        /// request.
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

        /// <summary>
        /// Uses its own swipe prompt, because a balance query does not charge the card.
        /// </summary>
        protected override string CardSwipeMessageText
        {
            get { return null; }
        }

        protected override bool ShouldShowAmount
        {
            // True even for balance queries, so the amount area is still shown.
            get { return true; }
        }

        protected override string Title
        {
            get { return null; }
        }
    }
}
