namespace CyraVel.Activities.Support.DTO
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds the JSON reply to a hosted transaction setup; each property binds to the camel-case
    /// name in its JsonProperty attribute, so renaming a property does not change the wire format.
    /// </summary>
    public class HostPayTransactionResponse
    {
        #region Properties

        /// <summary>
        ///     Gets or sets the action url
        /// </summary>
        [JsonProperty(PropertyName = "actionUrl")]
        public string ActionUrl { get; set; }

        /// <summary>
        ///     Gets or sets the error message
        /// </summary>
        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        ///     Gets or sets the sealed setup parameters for the operation
        /// </summary>
        [JsonProperty(PropertyName = "sealedSetupParameters")]
        public string SealedSetupParameters { get; set; }

        #endregion
    }
}
