namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Column names of the tips payments table.
    /// </summary>
    public class TipsPaymentsFieldNames
    {
        public const string Id = "Id";
        public const string TransactionEntryId = "TransactionEntryId";
        public const string TransactionNumber = "TransactionNumber";
        /// <summary>
        /// The column holds a GUID, not an integer id.
        /// </summary>
        public const string RmsTenderEntryId = "RMSTenderEntryId";
        public const string TipAmount = "TipAmount";
    }
}
