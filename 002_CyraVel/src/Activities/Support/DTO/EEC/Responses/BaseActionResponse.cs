using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses
{
    /// <summary>
    /// Subclasses inherit RESPONSE as Result. If RESPONSE is absent, Result stays 0, the same as an
    /// explicit 0.
    /// </summary>
    public abstract class BaseActionResponse
    {
        #region Properties

        #region Result

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result type</value>
        [JsonProperty("RESPONSE")]
        public int Result { get; set; }

        #endregion

        #endregion
    }
}
