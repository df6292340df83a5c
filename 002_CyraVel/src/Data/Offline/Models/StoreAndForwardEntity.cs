using CyraVel.Data.Enums;
using SQLite;

namespace CyraVel.Data.Offline.Models
{
    /// <summary>
    /// One stored transaction waiting to be forwarded; Status records where it is in that process.
    /// </summary>
    public class StoreAndForwardEntity : BaseEntity
    {
        /// <summary>
        /// Indexed because rows are looked up by the id of the related online record.
        /// </summary>
        [Indexed]
        public int CyraVelEntityId { get; set; }

        /// <summary>
        /// MaxLength only bounds text columns, so it does nothing on this int property.
        /// </summary>
        [MaxLength(64)]
        public int RmsTransactionNumber { get; set; }

        public string ParentReferenceId { get; set; }

        public int CashierId { get; set; }

        public int RegisterNumber { get; set; }

        [MaxLength(512)]
        public string StoreId { get; set; }

        [MaxLength(512)]
        public string StoreName { get; set; }

        [MaxLength(512)]
        public string CustomerName { get; set; }

        [MaxLength(512)]
        public string AccountNumber { get; set; }

        [MaxLength(512)]
        public string EncryptionType { get; set; }

        [MaxLength(512)]
        public string KeySerialNumber { get; set; }

        /// <summary>
        /// Track data is given the widest column in this entity.
        /// </summary>
        [MaxLength(2048)]
        public string TrackTwo { get; set; }

        [MaxLength(32)]
        public string TenderId { get; set; }

        [MaxLength(512)]
        public string TenderedAmount { get; set; }

        [MaxLength(512)]
        public string Expiration { get; set; }

        /// <summary>
        /// The enums are stored as their integer values, so renumbering members would change what
        /// existing rows mean.
        /// </summary>
        public PaymentType PaymentType { get; set; }

        public RequestType RequestType { get; set; }

        public StoreAndForwardStatus Status { get; set; }

        [MaxLength(256)]
        public string ErrorReason { get; set; }

        [MaxLength(32)]
        public string FailureTransactionId { get; set; }

        [MaxLength(256)]
        public string SecondaryErrorReason { get; set; }

        [MaxLength(64)]
        public string InvoiceNumber { get; set; }

        [MaxLength(512)]
        public string TipAmount { get; set; }

        [MaxLength(4)]
        public string AccountLastFour { get; set; }

        /// <summary>
        /// What is left to collect of the payment; nothing once it was approved offline.
        /// </summary>
        public decimal AmountOutstanding { get; set; }

        /// <summary>
        /// The gateway's response code for the offline approval, on the entry in hand; not stored.
        /// </summary>
        [Ignore]
        public long FinanceStatus { get; set; }

        /// <summary>
        /// When the payment was captured offline, as a Unix timestamp.
        /// </summary>
        public long CaptureDate { get; set; }
    }
}
