/*
 * Builds one display line from the entry description and its amount, formatted with two decimals
 * in the current culture. It adds that line to the shared RefreshHookDataIntermediary instance,
 * counts it and flags that a new item arrived. For example, "Widget" with 3.5 gives "Widget 3.50".
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Models;
using System;

namespace CyraVel.Activities.Hooks.Helpers
{
    public class QueueScannedItemActivity : IResultActivity<bool>
    {
        /// <summary>
        /// Queues the scanned line, its description and amount, for the next display refresh.
        /// </summary>
        public bool Execute()
        {
            // A single shared instance is used, so lines and the counter build up across scans
            // until they are consumed elsewhere.
            var intermediary = RefreshHookDataIntermediary.Instance;
            intermediary.AddDisplayItem(string.Format("{0} {1:0.00}", TransactionEntryDisplayItem.Description, CurrentEntryAmount));
            intermediary.DisplayLineCounter++;
            intermediary.NewItemAdded = true;

            return true;
        }

        private string DetermineCurrentEntryAmount(string priceString, string decimalSeparator)
        {
            string localizedDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            string[] priceArray = priceString.Split(decimalSeparator[default]);
            return string.Format("{0}{1}{2}{3}{4}", priceArray[0], decimalSeparator, priceArray[1], localizedDecimalSeparator, decimalSeparator);
        }

        public TransactionEntryDisplay TransactionEntryDisplayItem { get; set; }
        public decimal CurrentEntryAmount { get; set; }
    }
}
