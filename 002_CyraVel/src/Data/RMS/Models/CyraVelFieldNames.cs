namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Column names of the CyraVel payment table. Several member names differ from their
    /// columns; keep the values as they are.
    /// </summary>
    public class CyraVelFieldNames
    {
        public const string Id = "Id";
        public const string OrderId = "OrderID";
        public const string ParentId = "ParentID";
        public const string AccountLastFour = "AccountLastFour";
        public const string Expiration = "Expiration";
        /// <summary>
        /// Maps to "RMSTenderEntryId", the same column name used by the tips table.
        /// </summary>
        public const string RmsTenderEntryId = "RMSTenderEntryId";
        public const string RequestedAmount = "RequestedAmount";

        public const string AuthorizedAmount = "AuthorizedAmount";
        public const string ApprovalCode = "ApprovalCode";

        public const string ReferenceId = "ReferenceID";
        /// <summary>
        /// The request type is stored in the column "RequestedServiceType".
        /// </summary>
        public const string RequestType = "RequestedServiceType";

        public const string ManualReviewRequired = "ManualReviewRequired";
        public const string Signature = "Signature";
        public const string PayerData = "PayerData";
        /// <summary>
        /// The record time is stored in a column named just "Time".
        /// </summary>
        public const string RecordTime = "Time";

        public const string CashierId = "CashierId";
        public const string Bin = "BIN";
        public const string TransactionNumber = "TransactionNumber";
        public const string PaymentProcessorType = "PaymentProcessorType";
        public const string Tip = "Tip";
        public const string Service = "Service";

        public const string InvoiceNumber = "InvoiceNumber";
        public const string GiftOrderId = "GiftOrderID";
        public const string ManagedPayerDataId = "ManagedPayerDataId";
    }
}
