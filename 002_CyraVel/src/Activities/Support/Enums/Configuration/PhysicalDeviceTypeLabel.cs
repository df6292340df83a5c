/*
 * Translates between PhysicalDeviceType values and their resource-string labels in both
 * directions, using one shared instance created on first access. The private constructor fills the
 * enum-to-label map and then builds the case-insensitive reverse map from it, so the two maps
 * always hold the same pairs.
 */
namespace CyraVel.Activities.Support.Enums.Configuration
{
    using System;
    using System.Collections.Generic;

    public class PhysicalDeviceTypeLabel
    {
        #region Fields
        private readonly Dictionary<PhysicalDeviceType, string> physicalDeviceToLabelMap = new Dictionary<PhysicalDeviceType, string>();
        /// <summary>
        /// Ignores case, so GetDeviceType matches a label however the caller capitalises it.
        /// </summary>
        private readonly Dictionary<string, PhysicalDeviceType> labelToPhysicalDeviceMap = new Dictionary<string, PhysicalDeviceType>(StringComparer.OrdinalIgnoreCase);
        #endregion Fields

        #region Constructor

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// A label not in the map throws KeyNotFoundException, and null throws
        /// ArgumentNullException.
        /// </summary>
        public PhysicalDeviceType GetDeviceType(string input)
        {
            return this.labelToPhysicalDeviceMap[input];
        }

        public string GetDeviceLabel(PhysicalDeviceType physicalDeviceType)
        {
            return this.physicalDeviceToLabelMap[physicalDeviceType];
        }

        #endregion Public Methods

        #region Private Methods
        #endregion Private Methods

        #region SingletonDesign
        private PhysicalDeviceTypeLabel()
        {
            this.physicalDeviceToLabelMap.Add(PhysicalDeviceType.Datacap, Strings.Configuration_Constants_PhysicalDeviceType_Datacap);
            this.physicalDeviceToLabelMap.Add(PhysicalDeviceType.HostPay, Strings.Configuration_Constants_PhysicalDeviceType_HostPay);

            // If two labels were equal apart from case, Add would throw here and construction
            // would fail.
            foreach (var item in this.physicalDeviceToLabelMap)
            {
                this.labelToPhysicalDeviceMap.Add(item.Value, item.Key);
            }
        }

        private static PhysicalDeviceTypeLabel instance = null;

        public static PhysicalDeviceTypeLabel Instance
        {
            get
            {
                return instance ?? (instance = new PhysicalDeviceTypeLabel());
            }
        }
        #endregion
    }
}
