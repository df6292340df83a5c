/*
 * Maps a transaction row to properties and back, keyed by TransactionNumber rather than by an Id
 * property. FillFromRecord reads the fourteen columns and copies TransactionNumber into RecordId.
 * FillRecord writes the other thirteen. Status, ChannelType and RecallType stay plain ints with no
 * enum conversion in either direction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Dapper;
using CyraVel.DataAccess;

namespace CyraVel.Data.RMS.Models
{
    public class TransactionEntity : EntityBase<TransactionEntity>
    {
        #region record persistence

        public TransactionEntity()
        {
        }

        public TransactionEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            TransactionNumber = Field<int>(record, TransactionFieldNames.TransactionNumber);
            StoreId = Field<int>(record, TransactionFieldNames.StoreId);
            BatchNumber = Field<int>(record, TransactionFieldNames.BatchNumber);
            RecordTime = Field<DateTime>(record, TransactionFieldNames.RecordTime);
            CustomerId = Field<int>(record, TransactionFieldNames.CustomerId);
            CashierId = Field<int>(record, TransactionFieldNames.CashierId);
            Total = Field<decimal>(record, TransactionFieldNames.Total);
            SalesTax = Field<decimal>(record, TransactionFieldNames.SalesTax);
            ReferenceNumber = Field<string>(record, TransactionFieldNames.ReferenceNumber);
            // Status is stored and returned as a raw int; nothing here limits its range.
            Status = Field<int>(record, TransactionFieldNames.Status);
            ExchangeId = Field<int>(record, TransactionFieldNames.ExchangeId);
            ChannelType = Field<int>(record, TransactionFieldNames.ChannelType);
            RecallId = Field<int>(record, TransactionFieldNames.RecallId);
            RecallType = Field<int>(record, TransactionFieldNames.RecallType);
            // RecordId takes TransactionNumber, the value held in the column IdFieldName names.
            RecordId = TransactionNumber;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // TransactionNumber is the key and is not written; it is carried by RecordId instead.
            record[TransactionFieldNames.StoreId] = StoreId;
            record[TransactionFieldNames.BatchNumber] = BatchNumber;
            record[TransactionFieldNames.RecordTime] = RecordTime;
            record[TransactionFieldNames.CustomerId] = CustomerId;
            record[TransactionFieldNames.CashierId] = CashierId;
            record[TransactionFieldNames.Total] = Total;
            record[TransactionFieldNames.SalesTax] = SalesTax;
            record[TransactionFieldNames.ReferenceNumber] = ReferenceNumber;
            record[TransactionFieldNames.Status] = Status;
            record[TransactionFieldNames.ExchangeId] = ExchangeId;
            record[TransactionFieldNames.ChannelType] = ChannelType;
            record[TransactionFieldNames.RecallId] = RecallId;
            record[TransactionFieldNames.RecallType] = RecallType;
        }

        #endregion

        #region persistence methods

        public override object RecordId { get; set; }

        public override string IdFieldName
        {
            // A literal rather than TransactionFieldNames.TransactionNumber, which FillFromRecord
            // uses, so both must keep naming the same column.
            get { return "TransactionNumber"; }
        }
        #endregion

        /// <summary>
        /// Serves as the row key as well as a data field; changing it after a load leaves RecordId
        /// at the old number.
        /// </summary>
        public int TransactionNumber { get; set; }
        public int StoreId { get; set; }
        public int BatchNumber { get; set; }
        public DateTime RecordTime { get; set; }
        public int CustomerId { get; set; }
        public int CashierId { get; set; }
        public decimal Total { get; set; }
        public decimal SalesTax { get; set; }
        public string ReferenceNumber { get; set; }
        public int Status { get; set; }
        public int ExchangeId { get; set; }
        public int ChannelType { get; set; }
        public int RecallId { get; set; }
        public int RecallType { get; set; }
    }
}
