using System;
using System.Globalization;
using CyraVel.Activities.Properties;

namespace CyraVel.Activities.DeviceInteraction.OPOS
{
    public partial class PrintGiftBalanceReceiptActivity
    {
        /// <summary>
        /// The balance lines: the card's last four digits, the balance left on it, and when it was
        /// asked for.
        /// </summary>
        private string GetBalanceText()
        {
            return string.Format(CultureInfo.InvariantCulture, Resources.OposPrinterGiftCardBalanceReceiptFormattedText,
                FenrodexResult.CardData?.AccountLastFour, FenrodexResult.RemainingBalance ?? 0, DateTime.Now);
        }
    }
}
