using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender
{
    /// <summary>
    /// Base class for certain responses that contain tender related information
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public abstract class TenderBaseActionResponse : BaseActionResponse
    {
        /// <summary>
        /// Kept as the raw string from the reply; nothing here parses it, so its format is whatever
        /// the terminal sends.
        /// </summary>
        [JsonProperty("DATE_TIME")]
        public string DateTime { get; set; }

        /// <summary>
        /// Host-level code, distinct from RespCode, which maps RESPONSECODE from the processor; the
        /// two JSON keys differ only by the HOST prefix.
        /// </summary>
        [JsonProperty("HOSTRESPONSECODE")]
        public string ResponseCode { get; set; }

        /// <summary>
        /// Host-level text paired with ResponseCode; RespDescription holds the separate processor
        /// description.
        /// </summary>
        [JsonProperty("HOSTRESPONSEDESCRIPTION")]
        public string ResponseDescription { get; set; }

        /// <summary>
        /// Gets the message from the response.
        /// </summary>
        [JsonProperty("RESULTMSG")]
        public string ResultMessage { get; set; }

        /// <summary>
        /// Approved amount of the transaction.
        /// </summary>
        [JsonProperty("APPROVEDAMOUNT")]
        public decimal ApprovedAmount { get; set; }

        /// <summary>
        /// Gets the Batch Number of this Transaction
        /// </summary>
        [JsonProperty("BATCHNO")]
        public string BatchNumber { get; set; }

        /// <summary>
        /// Gets the Batch Amount of this Transaction
        /// </summary>
        [JsonProperty("BATCHAMOUNT")]
        public decimal BatchAmount { get; set; }

        /// <summary>
        /// Gets the Account number
        /// </summary>
        [JsonProperty("ACCOUNT")]
        public string Account { get; set; }

        /// <summary>
        /// Gets the type of the card
        /// </summary>
        [JsonProperty("CARDTYPE")]
        public string CardType { get; set; }

        /// <summary>
        /// Gets the brand of this card
        /// </summary>
        [JsonProperty("CARDBRAND")]
        public string CardBrand { get; set; }

        /// <summary>
        /// Gets the abbreviated brand of this card
        /// Can be created that ending with the last 4 digits.
        /// </summary>
        [JsonProperty("CARDBRANDSHORT")]
        public string CardBrandAbbreviated { get; set; }

        /// <summary>
        /// Entry type for the transaction
        /// </summary>
        [JsonProperty("ENTRYTYPE")]
        public string EntryType { get; set; }

        /// <summary>
        /// Gets the receipt text.  This will include common receipt formatting.
        /// </summary>
        [JsonProperty("RECEIPTTEXT")]
        public string ReceiptText { get; set; }

        /// <summary>
        /// Gets the expiration month of this card on a transaction.
        /// </summary>
        [JsonProperty("EXPMONTH")]
        public int ExpiryMonth { get; set; }

        /// <summary>
        /// Gets the expiration year of this card on a transaction.
        /// </summary>
        [JsonProperty("EXPYEAR")]
        public int ExpiryYear { get; set; }

        /// <summary>
        /// Processor Transaction Id from the Processor
        /// </summary>
        [JsonProperty("TRANSACTIONID")]
        public string TransactionId { get; set; }

        /// <summary>
        /// Amount the cardholder tipped.
        /// </summary>
        [JsonProperty("TIPAMOUNT")]
        public decimal TipAmount { get; set; }

        /// <summary>
        /// Result of transaction
        /// </summary>
        [JsonProperty("RESULT")]
        public int Result { get; set; }

        /// <summary>
        /// Processor ResponseCode of the transaction
        /// </summary>
        [JsonProperty("RESPONSECODE")]
        public string RespCode { get; set; }

        /// <summary>
        /// Processor ResponseDescription
        /// </summary>
        [JsonProperty("RESPONSEDESCRIPTION")]
        public string RespDescription { get; set; }
    }
}
