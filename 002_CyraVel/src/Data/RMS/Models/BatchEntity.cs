using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Batch totals entity; fill methods leave fields as they are.
    /// </summary>
    public class BatchEntity : EntityBase<BatchEntity>
    {
        protected override void FillFromRecord(IDataRecord record)
        {
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
        }

        public override object RecordId { get; set; }
        public override string IdFieldName { get; }

        public int BatchNumber { get; set; }
        public decimal Sales { get; set; }
        public decimal SalesPlusTax { get; set; }
        public decimal TotalTendered { get; set; }
    }
}
