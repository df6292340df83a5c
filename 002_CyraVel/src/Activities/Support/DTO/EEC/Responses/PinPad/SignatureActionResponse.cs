using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.PinPad
{
    /// <summary>
    /// Response for signature
    /// </summary>
    public class SignatureActionResponse : BaseActionResponse
    {
        #region Properties

        #region SignatureFormat

        /// <summary>
        /// Gets or sets the format of the signature.
        /// </summary>
        /// <value>The format of the signature.</value>
        [JsonProperty("SIGNATUREFORMAT")]
        public string SignatureFormat { get; set; }

        #endregion

        #region SignatureImage

        /// <summary>
        /// Gets or sets the signature image.
        /// </summary>
        /// <value>The signature image.</value>
        [JsonProperty("SIGNATUREIMAGE")]
        public string SignatureImage { get; set; }

        #endregion

        #region SignatureFileName

        /// <summary>
        /// Gets or sets the name of the signature file.
        /// </summary>
        /// <value>The name of the signature file.</value>
        [JsonProperty("SIGNATUREFILENAME")]
        public string SignatureFileName { get; set; }

        #endregion

        #endregion
    }
}
