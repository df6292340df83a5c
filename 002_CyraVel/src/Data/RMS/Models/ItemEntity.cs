using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Item entity; fill methods leave fields as they are.
    /// </summary>
    public class ItemEntity : EntityBase<ItemEntity>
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
        public string ItemLookupCode { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int ItemType { get; set; }
        public double Quantity { get; set; }

        /// <summary>
        /// Both flags start true, so a new item needs its price entered and is inactive until
        /// changed.
        /// </summary>
        public bool PriceMustBeEntered { get; set; } = true;
        public bool Inactive { get; set; } = true;
    }
}
