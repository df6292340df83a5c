/*
 * Debit sale reply adding cash back; the debit return class inherits it unchanged.
 */
using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender.Debit
{
    public class SaleActionResponse : SaleAndReturnBaseActionResponse
    {
        [JsonProperty("CASHBACKAMOUNT")]
        public decimal CashBackAmount { get; set; }
    }
}
