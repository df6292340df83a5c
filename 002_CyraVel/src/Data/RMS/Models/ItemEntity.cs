/*
 * Holds an item row's lookup code, description, price, type, quantity and two flags. The
 * FillFromRecord and FillRecord overrides move them between a data record and a field dictionary,
 * with Id as the key. The Inactive flag is stored as an int, mapped in both directions. A further
 * group of gift card settings is carried only in memory.
 */
using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Item entity, filled from and saved to its row.
    /// </summary>
    public class ItemEntity : EntityBase<ItemEntity>
    {
        public ItemEntity()
        {
        }

        public ItemEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, ItemFieldNames.Id);
            ItemLookupCode = Field<string>(record, ItemFieldNames.ItemLookupCode);
            Description = Field<string>(record, ItemFieldNames.Description);
            Price = Field<decimal>(record, ItemFieldNames.Price);
            ItemType = Field<int>(record, ItemFieldNames.ItemType);
            Quantity = Field<double>(record, ItemFieldNames.Quantity);
            PriceMustBeEntered = Field<bool>(record, ItemFieldNames.PriceMustBeEntered);
            RecordId = Id;
            // A stored value of 0 or less sets Inactive to true and any positive value sets it to
            // false. FillRecord writes 0 for inactive and 1 for active, so a stored 5 reads as
            // active and is saved back as 1, and the flag survives a round trip.
            Inactive = Field<int>(record, ItemFieldNames.Inactive) <= 0;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            record[ItemFieldNames.ItemLookupCode] = ItemLookupCode;
            record[ItemFieldNames.Description] = Description;
            record[ItemFieldNames.Price] = Price;
            record[ItemFieldNames.ItemType] = ItemType;
            record[ItemFieldNames.Quantity] = Quantity;
            record[ItemFieldNames.PriceMustBeEntered] = PriceMustBeEntered;
            // Must stay the mirror of the read above: if one side changes, every item's active
            // state flips on its next save and reload.
            record[ItemFieldNames.Inactive] = Inactive ? 0 : 1;
        }

        public override object RecordId { get; set; }
        public override string IdFieldName => ItemFieldNames.Id;

        public int Id { get; set; }
        public string ItemLookupCode { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int ItemType { get; set; }
        public double Quantity { get; set; }

        /// <summary>
        /// A new item starts needing an entered price and inactive until a caller sets otherwise;
        /// FillFromRecord overwrites both from the row.
        /// </summary>
        public bool PriceMustBeEntered { get; set; } = true;
        public bool Inactive { get; set; } = true;

        /// <summary>
        /// Item settings the gift card setup gives a new gift card item; the item table has no
        /// columns for them.
        /// </summary>
        public int ItemDataTypeId { get; set; }
        /// <summary>
        /// These fields, like ItemDataTypeId, are neither read in FillFromRecord nor written in
        /// FillRecord, so they hold only what a caller sets on this instance.
        /// </summary>
        public string FullName { get; set; }
        public int FunctionFlags1 { get; set; }
        public bool NegativeFlag { get; set; }
        public bool OnFileFlag { get; set; }
        public System.DateTime LastModified { get; set; }
        public bool Required1 { get; set; }
        public bool Required2 { get; set; }
        public bool Required3 { get; set; }
        public int POSDefinedFlag1 { get; set; }
        public int FiscalArea { get; set; }
        public int FiscalGroup { get; set; }
        public bool Print1OnReceipt { get; set; }
        public bool RecallItem { get; set; }
        public decimal MinimumAmount { get; set; }
        public decimal MaximumAmount { get; set; }
    }
}
