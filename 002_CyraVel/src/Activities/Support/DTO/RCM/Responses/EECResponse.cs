using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.RCM.Responses
{
    /// <summary>
    /// ActionResponse is ignored by JSON and has a private setter, so only Deserialize ever fills
    /// it.
    /// </summary>
    public class EECResponse<T> where T : class, new()
    {
        #region Properties

        #region IsSuccessful

        /// <summary>
        /// Gets or sets the is successful.
        /// </summary>
        /// <value>The is successful.</value>
        [JsonProperty("IsSuccessful")]
        public bool IsSuccessful { get; set; }

        #endregion

        #region Description

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [JsonProperty("Description")]
        public string Description { get; set; }

        #endregion

        #region RcmResponse

        /// <summary>
        /// Gets or sets the RCM response.
        /// </summary>
        /// <value>The RCM response.</value>
        [JsonProperty("RcmResponse")]
        public string RcmResponse { get; set; }

        #endregion

        #region ActionResponse

        /// <summary>
        /// Gets or sets the action response.
        /// </summary>
        /// <value>The action response.</value>
        [JsonIgnore]
        public T ActionResponse { get; private set; }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Deserializes the specified response as json.
        /// </summary>
        /// <param name="responseAsJson">The response as json.</param>
        /// <returns>An instance of <see cref="EECResponse{T}" /></returns>
        public static EECResponse<T> Deserialize(string responseAsJson)
        {
            // Empty or whitespace input gives a default instance: IsSuccessful false,
            // ActionResponse null, and no exception.
            if (string.IsNullOrWhiteSpace(responseAsJson))
                return new EECResponse<T>();

            // A literal JSON null deserializes to null, hence the fallback. Malformed JSON still
            // throws.
            var response = JsonConvert.DeserializeObject<EECResponse<T>>(responseAsJson) ?? new EECResponse<T>();
            // RcmResponse holds JSON as a string, so it needs a second parse. ActionResponse stays
            // null when it is empty.
            if (!string.IsNullOrWhiteSpace(response.RcmResponse))
            {
                // Expects a shape like {"RESPONSE":{"RESPONSE":0,...}}, where the inner object
                // maps to T.
                var result = JsonConvert.DeserializeObject<EECResult<T>>(response.RcmResponse);
                if (result != null)
                    response.ActionResponse = result.Result;
            }

            return response;
        }

        #endregion
    }
}
