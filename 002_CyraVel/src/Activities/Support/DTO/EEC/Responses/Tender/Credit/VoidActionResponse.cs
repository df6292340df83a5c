/*
 * Maps a credit void reply; it extends the tender base directly, so it lacks the duplicate card
 * and cardholder name fields.
 */
using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender.Credit
{
    /// <summary>
    /// Response from a Credit Void
    /// </summary>
    public class VoidActionResponse : TenderBaseActionResponse
    {
        [JsonProperty("APPROVALCODE")]
        public string ApprovalCode { get; set; }

        [JsonProperty("LANGUAGE")]
        public string Language { get; set; }
    }
}
