/*
 * Fixed display texts for the configuration labels, each a property that returns the same string
 * literal on every read.
 */
namespace CyraVel.Activities.Support.Enums.Configuration
{
    /// <summary>
    /// Display texts of the configuration labels.
    /// </summary>
    internal static class Strings
    {
        internal static string Configuration_Constants_PhysicalDeviceType_Datacap => "Datacap";

        internal static string Configuration_Constants_PhysicalDeviceType_HostPay => "HostPay";

        /// <summary>
        /// Text shown for the store-and-forward setting that always forwards.
        /// </summary>
        internal static string StoreAndForwardBehavior_AlwaysForward => "Always Forward";
    }
}
