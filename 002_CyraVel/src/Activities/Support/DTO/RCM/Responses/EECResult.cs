using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.RCM.Responses
{
    /// <summary>
    /// Its RESPONSE holds the whole T object, not the integer status carried inside T.
    /// </summary>
    public class EECResult<T> where T : new()
    {
        #region Properties

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        [JsonProperty("RESPONSE")]
        public T Result { get; set; }

        #endregion
    }
}
