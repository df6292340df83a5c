using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// Reads CONFIGUREDDEVICENAME, not CONFIGUREDDEVICE, so this class and ConfiguredDeviceResponse
    /// are not interchangeable.
    /// </summary>
    public class DeviceNameResponse : BaseActionResponse
    {
        #region Properties

        #region ConfiguredDeviceName

        /// <summary>
        /// Gets or sets the name of the configured device.
        /// </summary>
        /// <value>The name of the configured device.</value>
        [JsonProperty("CONFIGUREDDEVICENAME")]
        public string ConfiguredDeviceName { get; set; }

        #endregion

        #endregion
    }
}
