using CyraVel.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Daily sales entity; fill methods leave fields as they are.
    /// </summary>
    public class DailySalesEntity : EntityBase<DailySalesEntity>
    {
        protected override void FillFromRecord(IDataRecord record)
        {
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
        }

        public override object RecordId { get; set; }
        public override string IdFieldName { get; }

        public int Id { get; set; }
        public DateTime Date { get; set; }
        public int Type { get; set; }
        public int TypeId { get; set; }
        public decimal Total { get; set; }
        public int StoreId { get; set; }
    }
}
