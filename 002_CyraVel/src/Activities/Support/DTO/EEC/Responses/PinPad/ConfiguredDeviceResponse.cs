using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// An absent CONFIGUREDDEVICE leaves ConfiguredDevice null. The status still comes from the
    /// inherited RESPONSE.
    /// </summary>
    public class ConfiguredDeviceResponse : BaseActionResponse
    {
        #region Properties

        #region ConfiguredDevice

        /// <summary>
        /// Gets or sets the configured device.
        /// </summary>
        /// <value>The configured device.</value>
        [JsonProperty("CONFIGUREDDEVICE")]
        public string ConfiguredDevice { get; set; }

        #endregion

        #endregion
    }
}
