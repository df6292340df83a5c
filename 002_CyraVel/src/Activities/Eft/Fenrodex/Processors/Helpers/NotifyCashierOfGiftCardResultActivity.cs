/*
 * Shows the cashier a modal message for a gift card result. A status other than Approved shows the
 * service's response text under the decline caption. An approval shows the remaining balance, and
 * only a BalanceCheck approval gets an OK/Print dialog that checks the receipt printer before
 * printing a gift balance receipt. Both properties must be set before Execute.
 */
using System.Globalization;
using CyraVel.Activities.DeviceInteraction.OPOS;
using CyraVel.Activities.DeviceInteraction.OPOS.Helpers;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Views;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    public class NotifyCashierOfGiftCardResultActivity : IVoidActivity
    {
        public EftRequest EftRequest { get; set; }
        public FenrodexResult FenrodexResult { get; set; }

        /// <summary>
        /// An approval shows the balance left on the card; after a balance inquiry the cashier may
        /// print it on the gift balance receipt. A decline or an error shows the service's message.
        /// </summary>
        public void Execute()
        {
            // Any status other than Approved takes this branch, errors as well as declines.
            if (FenrodexResult.ResponseStatus != FenrodexResponseStatus.Approved)
            {
                ShowMessage(Resources.GiftCardDeclineCaptionText, FenrodexResult.ResponseCodeText);
                return;
            }

            // A missing balance shows as 0 rather than blank: a null RemainingBalance formats the
            // message with 0.
            var balanceMessage = string.Format(CultureInfo.InvariantCulture, Resources.GiftCardDisplayBalanceFormattedMessageText, FenrodexResult.RemainingBalance ?? 0);
            if (EftRequest.PaymentType != PaymentType.BalanceCheck)
            {
                ShowMessage(Resources.GiftCardApprovedCaptionText, balanceMessage);
                return;
            }

            // Printing follows only when the dialog's result is MessageResult.OK; any other
            // result, or None, skips it.
            if (ShowMessage(Resources.GiftCardApprovedCaptionText, balanceMessage, MessageViewButtons.OkPrint) == true)
            {
                // A non-null return is the error text shown to the cashier; null lets the receipt
                // print.
                var printerError = new ReceiptPrinterIsAvailableActivity { Transaction = EftRequest.Transaction }.Execute();
                if (printerError != null)
                {
                    ShowMessage(Resources.OposPrinterNotDetectedCaptionText, printerError);
                    return;
                }

                new PrintGiftBalanceReceiptActivity { Transaction = EftRequest.Transaction, FenrodexResult = FenrodexResult }.Execute();
            }
        }

        /// <summary>
        /// Callers of this plain OK dialog ignore its result.
        /// </summary>
        bool? ShowMessage(string title, string message) => ShowMessage(title, message, MessageViewButtons.OK);

        bool? ShowMessage(string title, string message, MessageViewButtons buttons)
        {
            var viewModel = new MessageViewModel { Caption = title, Message = message, Buttons = buttons, RequirePassword = false };
            new MessageView(viewModel).ShowDialog();
            // None maps to null, OK to true and any other result to false, so a dialog closed with
            // no choice can be told apart.
            return viewModel.Result == MessageResult.None ? (bool?)null : viewModel.Result == MessageResult.OK;
        }
    }
}
