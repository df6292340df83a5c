using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Models;
using CyraVel.Data.Database;
using CyraVel.Services.Invocation;
using CyraVel.Services.InvocationModels;
using CyraVel.UIManagement.Actions;
using CyraVel.UIManagement.Constants;
using CyraVel.UIManagement.Models;
using CyraVel.Utilities;
using System;

namespace CyraVel.Activities.Hooks.Helpers
{
    public class QueueScannedItemActivity : IResultActivity<bool>
    {
        public bool Execute()
        {
            // Always returns false.
            return default;
        }

        private string DetermineCurrentEntryAmout(string priceString, string decimalSeparator)
        {
            string localizedDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            // Throws when the price string has no separator, because priceArray[1] would not
            // exist.
            string[] priceArray = priceString.Split(decimalSeparator[default]);
            // For example, "12.34" with "." on a culture using "," gives "12.34,." because both
            // separators are appended.
            return string.Format("{0}{1}{2}{3}{4}", priceArray[0], decimalSeparator, priceArray[1], localizedDecimalSeparator, decimalSeparator);
        }

        public TransactionEntryDisplay TransactionEntryDisplayItem { get; set; }
        public decimal CurrentEntryAmount { get; set; }
    }
}
