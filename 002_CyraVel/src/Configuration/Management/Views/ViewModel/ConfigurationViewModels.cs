using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration.Views.Interfaces;

namespace CyraVel.Configuration.Management.Views.ViewModel
{
    /// <summary>
    /// The physical device window's model: the register's device category, saved as its physical
    /// device type.
    /// </summary>
    public class ConfigurationViewModel
    {
        private readonly PhysicalDeviceType _physicalDeviceCategory;

        public ConfigurationViewModel(PhysicalDeviceType physicalDeviceCategory)
        {
            _physicalDeviceCategory = physicalDeviceCategory;
        }

        public bool SaveConfiguration()
        {
            CyraVelConfiguration.PhysicalDeviceType = _physicalDeviceCategory;
            return CyraVelConfiguration.SaveConfiguration();
        }
    }

    /// <summary>
    /// The settings windows' models save the plug-in's settings; they have no entries of their own
    /// to check.
    /// </summary>
    public class CyraVelConfigurationViewModel : IUpdateConfiguration
    {
        public bool ValidateInput()
        {
            return true;
        }

        public void UpdateConfiguration()
        {
            CyraVelConfiguration.SaveConfiguration();
        }
    }

    public class EbtConfigurationViewModel
    {
    }

    public class EbtNonFoodConfigurationViewModel : CyraVelConfigurationViewModel
    {
    }

    public class GiftCardConfigurationViewModel : CyraVelConfigurationViewModel
    {
    }

    public class StaffAppFenrodexConfigurationViewModel : CyraVelConfigurationViewModel
    {
    }

    public class StoreAccountConfigurationViewModel : CyraVelConfigurationViewModel
    {
    }
}
