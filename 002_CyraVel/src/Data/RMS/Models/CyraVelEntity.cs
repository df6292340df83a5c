using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using Dapper;
using CyraVel.DataAccess;


namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Card payment record. RecordId and the typed fields below are independent properties: setting
    /// one does not change the other.
    /// </summary>
    public class CyraVelEntity : EntityBase<CyraVelEntity>
    {
        #region record persistence

        protected override void FillFromRecord(IDataRecord record)
        {
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
               }
        #endregion

        #region persistence methods

        public override object RecordId { get; set; }
        

        public override string IdFieldName
        {
            get { return ""; }
        }

        #endregion
        public int Id { get; set; }
        public int OrderId { get; set; }
        /// <summary>
        /// Int64, unlike the other identifiers here, so a gift order number can go beyond the int
        /// range.
        /// </summary>
        public Int64 GiftOrderId { get; set; }
        public int ParentId { get; set; }
        public string AccountLastFour { get; set; }
        /// <summary>
        /// Nullable, so a record with no expiration holds null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? Expiration { get; set; }
        public System.Guid RmsTenderEntryId { get; set; }
        public decimal AuthorizedAmount { get; set; }
        public decimal RequestedAmount { get; set; }
        public string ApprovalCode { get; set; }
        public string ReferenceId { get; set; }
        public Data.Enums.RequestType RequestType { get; set; }
        public bool ManualReviewRequired { get; set; }
        /// <summary>
        /// Raw signature bytes, kept as a byte array rather than text.
        /// </summary>
        public byte[] Signature { get; set; }
        public string PayerData { get; set; }
        public DateTime RecordTime { get; set; }
        public int CashierId { get; set; }
        public string Bin { get; set; }
        public int TransactionNumber { get; set; }
        public Data.Enums.PaymentProcessorType PaymentProcessorType { get; set; }
        public decimal Tip { get; set; }
        public string Service { get; set; }
        public string InvoiceNumber { get; set; }

        public override void Save()
        {
        }

       
    }
}
