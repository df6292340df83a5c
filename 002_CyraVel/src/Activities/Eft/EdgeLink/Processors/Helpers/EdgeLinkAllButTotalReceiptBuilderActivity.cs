/*
 * Builds the customer's receipt text for a card payment from the fields of an EdgeLink reply. Each
 * field is written as one line using a resource format. A credit receipt is the shared card lines
 * plus the cardholder's name, while a debit receipt has only the shared lines. Fields that are
 * missing or blank produce no line, so the receipt can have fewer lines than the number of fields.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using System;
using System.Text;
using CyraVel.Activities.Properties;
using CyraVel.Data.Enums;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    /// <summary>
    /// The customer's card receipt of an EdgeLink payment, all but its total: the card, how it was
    /// entered, the approval, the processor's transaction id and the chip's details.
    /// </summary>
    public class EdgeLinkAllButTotalReceiptBuilderActivity : IResultActivity<string>
    {
        /// <summary>
        /// Chooses between the credit and debit layouts; tender types other than credit,
        /// credit-only and debit produce no receipt at all.
        /// </summary>
        public TenderType RequestTenderType { get; set; }
        public EdgeLinkResult EdgeLinkResult { get; set; }

        public string Execute()
        {
            if (RequestTenderType == TenderType.Credit || RequestTenderType == TenderType.CreditOnly || RequestTenderType == TenderType.Debit)
            {
                // Credit and CreditOnly both take the credit layout; only Debit leaves out the
                // cardholder's name.
                return RequestTenderType != TenderType.Debit ? CreditReceiptCustomer() : DebitReceiptCustomer();
            }
            else
            {
                // A null result, not an empty string, tells the caller that this tender type has
                // no card receipt.
                return null;
            }
        }

        private string CreditReceiptCustomer()
        {
            // Any failure while building the credit receipt, such as EdgeLinkResult being null, is
            // logged and gives an empty receipt instead of throwing.
            try
            {
                // A credit receipt names the cardholder as well.
                var receipt = new StringBuilder(ReceiptLines());
                AppendLine(receipt, Resources.CardHolderNameFormattedReceiptHeaderText, EdgeLinkResult.CardHolderName);
                return receipt.ToString();
            }
            catch (Exception ex)
            {
                ex.Log(nameof(EdgeLinkAllButTotalReceiptBuilderActivity));
                return string.Empty;
            }
        }

        private string DebitReceiptCustomer()
        {
            // This path has no try block, so an exception raised here reaches the caller.
            return ReceiptLines();
        }

        private string ReceiptLines()
        {
            // A null account number becomes empty, so the length check below is safe and the
            // last-four line is skipped.
            var accountNumber = EdgeLinkResult.AccountNumber ?? string.Empty;
            var receipt = new StringBuilder();
            AppendLine(receipt, Resources.CardTypeFormattedReceiptHeaderText, EdgeLinkResult.CardType);
            // Only the last four characters are printed: "123456" prints as "3456", and a value
            // shorter than four characters gives null, so no line is written.
            AppendLine(receipt, Resources.LastFourFormattedReceiptHeaderText, accountNumber.Length >= 4 ? accountNumber.Substring(accountNumber.Length - 4) : null);
            AppendLine(receipt, Resources.EntryMethodReceiptFormattedText, EdgeLinkResult.EntryMethod);
            AppendLine(receipt, Resources.ApprovalCodeFormattedReceiptHeaderText, EdgeLinkResult.ApprovalCode);
            AppendLine(receipt, Resources.TransactionIdFormattedReceiptText, EdgeLinkResult.TransactionId);
            AppendLine(receipt, Resources.AppPreferredNameReceiptFormattedText, EdgeLinkResult.ApplicationPreferredName);
            AppendLine(receipt, Resources.AppIdentifierReceiptFormattedText, EdgeLinkResult.ApplicationIdentifier);
            AppendLine(receipt, Resources.TerminalVRReceiptFormattedText, EdgeLinkResult.TerminalVerificationResults);
            return receipt.ToString();
        }

        /// <summary>
        /// A line is printed only for a value the reply carries.
        /// </summary>
        private static void AppendLine(StringBuilder receipt, string format, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The value is trimmed before formatting, so padded fields from the reply print
                // without extra spaces.
                receipt.AppendLine(string.Format(format, value.Trim()));
            }
        }
    }
}
