using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Dapper;
using CyraVel.DataAccess;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// One sale transaction; tender entries and card records carry a TransactionNumber field with
    /// the same name.
    /// </summary>
    public class TransactionEntity : EntityBase<TransactionEntity>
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
            // The key column is TransactionNumber, not Id, since this class has no Id property.
            get { return "TransactionNumber"; }
        }
        #endregion

        public int TransactionNumber { get; set; }
        public int StoreId { get; set; }
        public int BatchNumber { get; set; }
        public DateTime RecordTime { get; set; }
        public int CustomerId { get; set; }
        public int CashierId { get; set; }
        public decimal Total { get; set; }
        public decimal SalesTax { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Status, ChannelType and RecallType are plain ints rather than enums, so any int value is
        /// accepted.
        /// </summary>
        public int Status { get; set; }
        public int ExchangeId { get; set; }
        public int ChannelType { get; set; }
        public int RecallId { get; set; }
        public int RecallType { get; set; }
    }
}
