using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender.Credit
{
    /// <summary>
    /// Response from a Credit Return
    /// </summary>
    public class ReturnActionResponse : SaleAndReturnBaseActionResponse
    {
        /// <summary>
        /// Gets the approval code.
        /// </summary>
        [JsonProperty("APPROVALCODE")]
        public string ApprovalCode { get; set; }

        /// <summary>
        /// Declared here and not on the shared base, so the debit responses never read LANGUAGE.
        /// </summary>
        [JsonProperty("LANGUAGE")]
        public string Language { get; set; }

        /// <summary>
        /// Credit sale carries ALIAS as well, but the void response has no such property.
        /// </summary>
        [JsonProperty("ALIAS")]
        public string Alias { get; set; }

        /// <summary>
        /// Defaults to false when the reply omits the key.
        /// </summary>
        [JsonProperty("EMVTRANSACTION")]
        public bool EmvTransaction { get; set; }
    }
}
