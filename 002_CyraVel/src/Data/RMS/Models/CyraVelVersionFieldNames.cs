/*
 * Version field names as constants; Id is spelled "Id", not "ID".
 */
namespace CyraVel.Data.RMS.Models
{
    public class CyraVelVersionFieldNames
    {
        public const string Id = "Id";
        public const string DatabaseVersion = "DatabaseVersion";
        public const string UpgradedOn = "UpgradedOn";
    }
}
