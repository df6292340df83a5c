using CyraVel.Activities.Properties;

namespace CyraVel.Activities.Support.TransactionReceipt
{
    /// <summary>
    /// The gift balance receipt for the OPOS receipt printer: a blank line, a rule, the store's
    /// header, the title and the balance. The device and timer steps print nothing, as
    /// OPOSPrintChit opens, claims and closes the printer for each print itself.
    /// </summary>
    public class OPOSReceiptBuilder : ReceiptItemBuilder
    {
        private const string Rule = "----------------------------------------";

        public override void AddBlankLine()
        {
            AddSection(string.Empty);
        }

        public override void AddRule()
        {
            AddSection(Rule);
        }

        public override void AddHeader(string header)
        {
            AddSection(header);
        }

        public override void AddTitle()
        {
            AddSection(Resources.OposPrinterGiftCardBalanceCaptionText);
        }

        public override void StartTimer()
        {
        }

        public override void OpenDevice()
        {
        }

        public override void ClaimDevice(string providerName)
        {
        }

        public override void CloseDevice()
        {
        }

        public override void StopTimer()
        {
        }

        public override void AddBalance(string balanceText)
        {
            AddSection(balanceText);
        }
    }
}
