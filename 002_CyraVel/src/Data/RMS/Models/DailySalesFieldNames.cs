/*
 * Daily sales field names as string constants.
 */
namespace CyraVel.Data.RMS.Models
{
    public class DailySalesFieldNames
    {
        public const string Id = "ID";
        public const string Date = "Date";
        public const string Type = "Type";
        /// <summary>
        /// TypeID and Type are separate fields with distinct values.
        /// </summary>
        public const string TypeId = "TypeID";
        public const string Total = "Total";
        public const string StoreId = "StoreID";
    }
}
