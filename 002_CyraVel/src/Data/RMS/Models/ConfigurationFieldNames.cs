/*
 * Store configuration field names, kept as shared string constants.
 */
namespace CyraVel.Data.RMS.Models
{
    public class ConfigurationFieldNames
    {
        public const string Id = "ID";
        public const string StoreId = "StoreID";
        public const string StoreName = "StoreName";

        /// <summary>
        /// The value uses a digit: "Options2".
        /// </summary>
        public const string OptionsTwo = "Options2";
    }
}
