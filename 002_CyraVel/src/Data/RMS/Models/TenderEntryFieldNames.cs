/*
 * Tender entry field names as string constants.
 */
namespace CyraVel.Data.RMS.Models
{
    public class TenderEntryFieldNames
    {
        public const string Id = "ID";
        public const string TransactionNumber = "TransactionNumber";
        /// <summary>
        /// Spelled "TenderID"; the tender class names its own Id "TenderId", differing in case.
        /// </summary>
        public const string TenderId = "TenderID";
        public const string Description = "Description";
        public const string Amount = "Amount";
        public const string AccountHolder = "AccountHolder";
        public const string AmountForeign = "AmountForeign";
    }
}
