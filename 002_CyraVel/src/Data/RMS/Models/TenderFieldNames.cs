/*
 * Tender field names as string constants; every value but Id equals its member name.
 */
namespace CyraVel.Data.RMS.Models 
{
    public class TenderFieldNames
    {
        /// <summary>
        /// Id maps to "TenderId", unlike the "ID" that most other classes here use.
        /// </summary>
        public const string Id = "TenderId";
        public const string Description = "Description";
        public const string Code = "Code";
        public const string AdditionalDetailType = "AdditionalDetailType";
        public const string DisplayOrder = "DisplayOrder";
        public const string AllowMultipleEntries = "AllowMultipleEntries";
        public const string DoNotPopCashDrawer = "DoNotPopCashDrawer";
        public const string PreventOverTendering = "PreventOverTendering";
        public const string MaximumAmount = "MaximumAmount";
        public const string Method = "Method";
    }
}
