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

        public override void outputData2()
        {
            AddSection(string.Empty);
        }

        public override void outputData3()
        {
            AddSection(Rule);
        }

        public override void outputData4(string header)
        {
            AddSection(header);
        }

        public override void outputData5()
        {
            AddSection(Resources.OposPrinterGiftCardBalanceCaptionText);
        }

        public override void outputData6()
        {
        }

        public override void outputData7()
        {
        }

        public override void outputData8(string providerName)
        {
        }

        public override void outputData9()
        {
        }

        public override void outputData10()
        {
        }

        public override void outputData11(string balanceText)
        {
            AddSection(balanceText);
        }
    }
}
