/*
 * Builds the gift card part of a receipt as text. The caption and the card's last four digits are
 * always written; the reference, approved amount and remaining balance lines appear only when the
 * FenrodexResult carries each.
 */
using System.Globalization;
using System.Text;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    public class FenrodexReceiptBuilderActivity : IResultActivity<string>
    {
        /// <summary>
        /// Must be set before Execute; a null result throws when its ReferenceId is read.
        /// </summary>
        public FenrodexResult FenrodexResult { get; set; }
        /// <summary>
        /// A null value formats as an empty string in the header line.
        /// </summary>
        public string AccountLastFour { get; set; }

        /// <summary>
        /// The gift card's last four digits, the reference of the operation, the amount approved
        /// and the balance left on the card, each where the result has it.
        /// </summary>
        public string Execute()
        {
            var receipt = new StringBuilder();
            receipt.AppendLine(Resources.GiftCardCaptionText);
            receipt.AppendLine(string.Format(Resources.LastFourFormattedReceiptHeaderText, AccountLastFour));
            if (!string.IsNullOrEmpty(FenrodexResult.ReferenceId))
            {
                receipt.AppendLine(string.Format(Resources.FenrodexProcessorGiftCardReferenceId, FenrodexResult.ReferenceId));
            }
            if (FenrodexResult.ApprovedAmount.HasValue)
            {
                // Amounts format with the invariant culture, so they don't follow the register's
                // locale; the reference line above uses the current culture.
                receipt.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.ApprovedAmountFormattedReceiptText, FenrodexResult.ApprovedAmount));
            }
            if (FenrodexResult.RemainingBalance.HasValue)
            {
                receipt.AppendLine(string.Format(CultureInfo.InvariantCulture, Resources.RemaingBalanceReceiptText, FenrodexResult.RemainingBalance));
            }

            // Every line, the last included, ends with a line break from AppendLine.
            return receipt.ToString();
        }
    }
}
