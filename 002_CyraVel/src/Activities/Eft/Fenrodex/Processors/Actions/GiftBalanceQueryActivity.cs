/*
 * Runs a balance inquiry through the shared gift flow with its own charge type, prompts and
 * caption, sending an empty amount in place of the tendered one.
 */
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Actions
{
    /// <summary>
    /// Performs an Fenrodex Gift card balance query.
    /// </summary>
    public class GiftBalanceQueryActivity : GiftBaseActivity
    {
        protected override FenrodexGiftCardRequest BuildFenrodexGiftCardRequest(string transactionId,
                                                                          IngenicoCardReadResponse cardReadResponse)
        {
            // A balance query charges nothing: the request carries no amount.
            var request = base.BuildFenrodexGiftCardRequest(transactionId, cardReadResponse);
            // The base formats the tendered amount, so 25 becomes "25.00"; clearing it here leaves
            // every other field as the base built it, while the saved record still holds the
            // tendered amount as requested.
            request.ChargeTotal = string.Empty;
            return request;
        }

        protected override string FenrodexChargeType { get; set; } = FenrodexGiftCardRequest.BALANCE_INQUIRY;

        protected override string ProcessorWorkingMessage
        {
            get { return Resources.GiftCardBalanceQueryMessageText; }
        }

        /// <summary>
        /// Swipe prompt on the PIN pad; a debit tender gets the credit/debit prompt instead.
        /// </summary>
        protected override string CardSwipeMessageText
        {
            get { return Resources.GiftCardQueryBalanceSwipeRequestMessageText; }
        }

        protected override bool ShouldShowAmount
        {
            get { return true; }
        }

        protected override string Title
        {
            get { return Resources.GiftCardCheckBalanceViewText; }
        }
    }
}
