/*
 * Transaction field names as string constants; every value equals its member name except
 * RecordTime and the Id suffixes, which are spelled "ID".
 */
namespace CyraVel.Data.RMS.Models 
{
    public class TransactionFieldNames
    {
        public const string TransactionNumber = "TransactionNumber";
        public const string StoreId = "StoreID";
        public const string BatchNumber = "BatchNumber";
        /// <summary>
        /// RecordTime maps to "Time", the same value the payment table's RecordTime uses.
        /// </summary>
        public const string RecordTime = "Time";
        public const string CustomerId = "CustomerID";
        /// <summary>
        /// CashierID here is capitalized; the payment table's CashierId is spelled "CashierId".
        /// </summary>
        public const string CashierId = "CashierID";
        public const string Total = "Total";
        public const string SalesTax = "SalesTax";
        public const string ReferenceNumber = "ReferenceNumber";
        public const string Status = "Status";
        public const string ExchangeId = "ExchangeID";
        public const string ChannelType = "ChannelType";
        public const string RecallId = "RecallID";
        public const string RecallType = "RecallType";
    }
}
