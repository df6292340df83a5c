using System.Text;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DeviceInteraction;

namespace CyraVel.Activities.ApplicationActions.Print
{
    /// <summary>
    /// The card lines of a receipt from the card read: the account's last four and how the card
    /// was entered, marked as a reprint where it is one.
    /// </summary>
    public class PrintReceiptActivity : IResultActivity<string>
    {
        public bool Reprint { get; set; }

        public IngenicoCardReadResponse CardReadResponse { get; set; }

        public string Execute()
        {
            var receipt = new StringBuilder();
            if (Reprint)
            {
                receipt.AppendLine("REPRINT");
            }
            if (!string.IsNullOrEmpty(CardReadResponse.AccountLastFour))
            {
                receipt.AppendLine(string.Format(Resources.LastFourFormattedReceiptHeaderText, CardReadResponse.AccountLastFour));
                receipt.AppendLine(string.Format(Resources.EntryMethodReceiptFormattedText, CardReadResponse.IsManual ? "Keyed" : "Swiped"));
            }
            return receipt.ToString();
        }
    }
}
