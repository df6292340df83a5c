namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Column names of the item table. Queries build their column lists from these strings, so
    /// renaming a constant does not rename the column.
    /// </summary>
    public class ItemFieldNames
    {
        public const string Id = "ID";
        public const string ItemLookupCode = "LookupCode";
        public const string Description = "Description";
        public const string Price = "Price";
        public const string Quantity = "Quantity";
        public const string ItemType = "Type";
        public const string PriceMustBeEntered = "PriceMustBeEntered";
        /// <summary>
        /// The column is "Active", the opposite flag: an item is active while it holds more than 0.
        /// </summary>
        public const string Inactive = "Active";
    }
}
