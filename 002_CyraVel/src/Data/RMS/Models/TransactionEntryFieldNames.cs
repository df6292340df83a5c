/*
 * Transaction entry field names as string constants; every value is its member name except the Id
 * suffixes, which are spelled "ID" in capitals.
 */
namespace CyraVel.Data.RMS.Models
{
    public class TransactionEntryFieldNames
    {
        public const string Id = "ID";
        public const string TransactionNumber = "TransactionNumber";
        public const string StoreId = "StoreID";
        /// <summary>
        /// FullPrice and Price are two distinct names.
        /// </summary>
        public const string FullPrice = "FullPrice";
        public const string ItemId = "ItemID";
        public const string Price = "Price";
        public const string PriceSource = "PriceSource";
        public const string Quantity = "Quantity";
        public const string SalesRepId = "SalesRepID";
        public const string Comment = "Comment";
    }
}
