/*
 * Adds a duplicate card flag and cardholder name to the tender fields for sale and return replies.
 */
using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender
{
    public class SaleAndReturnBaseActionResponse : TenderBaseActionResponse
    {
        /// <summary>
        /// Protected, so only subclasses get built.
        /// </summary>
        protected SaleAndReturnBaseActionResponse()
        {
        }

        [JsonProperty("DUPLICATECARD")]
        public bool DuplicateCard { get; set; }

        [JsonProperty("CARDHOLDERNAME")]
        public string CardHolderName { get; set; }
    }
}
