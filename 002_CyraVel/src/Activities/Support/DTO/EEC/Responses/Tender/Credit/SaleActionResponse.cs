using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender.Credit
{
    /// <summary>
    /// Response from a Credit Sale.
    /// </summary>
    public class SaleActionResponse : SaleAndReturnBaseActionResponse
    {
        /// <summary>
        /// Gets the Signature File Name.
        /// </summary>
        [JsonProperty("SIGNATUREFILENAME")]
        public string SignatureFileName { get; set; }

        /// <summary>
        /// Gets the signature file name format.
        /// </summary>
        [JsonProperty("SIGNATUREFORMAT")]
        public string SignatureFileNameFormat { get; set; }

        /// <summary>
        /// Gets the approval code.
        /// </summary>
        [JsonProperty("APPROVALCODE")]
        public string ApprovalCode { get; set; }

        /// <summary>
        /// Repeats the credit return fields one for one; change both classes together so the two
        /// stay in step.
        /// </summary>
        [JsonProperty("LANGUAGE")]
        public string Language { get; set; }

        /// <summary>
        /// The void response leaves this out, so ALIAS is only read for sales and returns.
        /// </summary>
        [JsonProperty("ALIAS")]
        public string Alias { get; set; }

        /// <summary>
        /// An absent key deserialises to false.
        /// </summary>
        [JsonProperty("EMVTRANSACTION")]
        public bool EmvTransaction { get; set; }

    }
}
