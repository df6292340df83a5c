/*
 * Holds one batch's sales, sales-plus-tax and tendered totals, read from a data record in
 * FillFromRecord and written to a field dictionary in FillRecord, with the batch number as the
 * row's key.
 */
using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Batch totals entity, filled from and saved to its row.
    /// </summary>
    public class BatchEntity : EntityBase<BatchEntity>
    {
        public BatchEntity()
        {
        }

        public BatchEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            BatchNumber = Field<int>(record, BatchFieldNames.BatchNumber);
            Sales = Field<decimal>(record, BatchFieldNames.Sales);
            SalesPlusTax = Field<decimal>(record, BatchFieldNames.SalesPlusTax);
            TotalTendered = Field<decimal>(record, BatchFieldNames.TotalTendered);
            // RecordId is set to the batch number, the column IdFieldName names.
            RecordId = BatchNumber;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // The batch number is left out of the dictionary; only the three totals are written,
            // and the key travels through RecordId.
            record[BatchFieldNames.Sales] = Sales;
            record[BatchFieldNames.SalesPlusTax] = SalesPlusTax;
            record[BatchFieldNames.TotalTendered] = TotalTendered;
        }

        public override object RecordId { get; set; }
        public override string IdFieldName => BatchFieldNames.BatchNumber;

        public int BatchNumber { get; set; }
        public decimal Sales { get; set; }
        public decimal SalesPlusTax { get; set; }
        public decimal TotalTendered { get; set; }
    }
}
