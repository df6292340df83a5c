using System.Linq;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The store's end-of-day data the settings show.
    /// </summary>
    public static class RmsEodServices
    {
        /// <summary>
        /// The store-and-forward queue as text: nothing while it is empty; otherwise a metadata
        /// entry with the checking status (ERROR when an entry failed, PASSED when all were sent,
        /// PENDING while some wait), then an entry per queued payment: its id (never -1, so the
        /// waiting ones are shown too), its place (the last one is LAST TRX.), Success or Error
        /// once sent (Pending before), its id, its invoice number, SALE or PAYMENT, its amount,
        /// its tender id and the card's last four digits.
        /// </summary>
        public static string GetStoreAndForwardEntries()
        {
            var entries = new StoreAndForwardRepository().All().OrderBy(entry => entry.Id).ToList();
            if (entries.Count == 0)
            {
                return string.Empty;
            }

            var checkingStatus = entries.Any(entry => entry.Status == StoreAndForwardStatus.Error) ? "ERROR"
                : entries.Any(entry => entry.Status == StoreAndForwardStatus.Pending) ? "PENDING" : "PASSED";
            var separator = StoreAndForwardDisplayEntry.EntryConstants.DatabaseSeparator;
            var lines = entries.Select(entry => string.Join(separator,
                entry.Id.ToString(),
                entry == entries.Last() ? "LAST TRX." : string.Empty,
                entry.Status == StoreAndForwardStatus.Processed ? "Success" : entry.Status == StoreAndForwardStatus.Error ? "Error" : "Pending",
                entry.Id.ToString(),
                entry.InvoiceNumber,
                entry.PaymentType == PaymentType.Sale ? "SALE" : "PAYMENT",
                "$" + entry.TenderedAmount,
                entry.TenderId,
                entry.AccountLastFour));

            var metadata = "STORE AND FORWARD" + StoreAndForwardDisplayEntry.EntryConstants.MetadataSeparator + checkingStatus + StoreAndForwardDisplayEntry.EntryConstants.MetadataSeparator;
            return string.Join(StoreAndForwardDisplayEntry.EntryConstants.EntrySeparator, new[] { metadata }.Concat(lines));
        }
    }
}
