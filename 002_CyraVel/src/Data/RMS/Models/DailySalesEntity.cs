/*
 * Holds one daily sales row: its date, Type and TypeId, total and store id. FillFromRecord reads
 * them from a data record and FillRecord writes them back to a field dictionary, with the Id
 * column as the key.
 */
using CyraVel.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Daily sales entity, filled from and saved to its row.
    /// </summary>
    public class DailySalesEntity : EntityBase<DailySalesEntity>
    {
        public DailySalesEntity()
        {
        }

        public DailySalesEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, DailySalesFieldNames.Id);
            Date = Field<DateTime>(record, DailySalesFieldNames.Date);
            Type = Field<int>(record, DailySalesFieldNames.Type);
            TypeId = Field<int>(record, DailySalesFieldNames.TypeId);
            Total = Field<decimal>(record, DailySalesFieldNames.Total);
            StoreId = Field<int>(record, DailySalesFieldNames.StoreId);
            // RecordId is set from Id once every field is read, and IdFieldName points at that
            // same column.
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // Every field except Id is written; the key is carried by RecordId instead of the
            // dictionary.
            record[DailySalesFieldNames.Date] = Date;
            record[DailySalesFieldNames.Type] = Type;
            record[DailySalesFieldNames.TypeId] = TypeId;
            record[DailySalesFieldNames.Total] = Total;
            record[DailySalesFieldNames.StoreId] = StoreId;
        }

        public override object RecordId { get; set; }
        public override string IdFieldName => DailySalesFieldNames.Id;

        public int Id { get; set; }
        public DateTime Date { get; set; }
        public int Type { get; set; }
        public int TypeId { get; set; }
        public decimal Total { get; set; }
        public int StoreId { get; set; }
    }
}
