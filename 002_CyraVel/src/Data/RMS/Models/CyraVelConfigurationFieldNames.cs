/*
 * Configuration entry field names as constants.
 */
namespace CyraVel.Data.RMS.Models
{
    public class CyraVelConfigurationFieldNames
    {
        public const string Id = "Id";
        public const string Name = "Name";
        /// <summary>
        /// Type is spelled "CyraVelConfigurationType", not "Type".
        /// </summary>
        public const string Type = "CyraVelConfigurationType";
        public const string Value = "Value";
    }
}
