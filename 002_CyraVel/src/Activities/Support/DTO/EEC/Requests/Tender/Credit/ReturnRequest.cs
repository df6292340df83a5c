/*
 * A credit card refund request that adds duplicate, keyed-fallback, alias, postal code and invoice
 * elements to the amount, clerk and merchant fields it inherits from its tender base classes.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit
{
    /// <summary>
    /// A request to return (refund) a credit card to the customer.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class ReturnRequest : TenderReturnBaseRequest
    {
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }

        /// <summary>
        /// Has no Specified flag, so ALLOWDUPLICATES is left out only while it is null.
        /// </summary>
        [XmlElement("ALLOWDUPLICATES")]
        public string AllowDuplicates { get; set; }

        /// <summary>
        /// A bool cannot be null, so ALLOWKEYEDFALLBACK is written as false by default unless
        /// AllowKeyedFallbackSpecified is cleared.
        /// </summary>
        [XmlElement("ALLOWKEYEDFALLBACK")]
        public bool AllowKeyedFallback { get;set; }

        [XmlElement("ALIAS")]
        public string Alias { get;set; }

        [XmlElement("ZIP")]
        public string PostalCode { get;set; }

        [XmlElement("INVOICENO")]
        public string InvoiceNumber { get;set; }

        /// <summary>
        /// The serializer pairs each of these flags with its property by the Name plus Specified
        /// pattern; all start true, and setting one to false drops that element.
        /// </summary>
        [XmlIgnore]
        public bool AllowKeyedFallbackSpecified { get; set; } = true;

        [XmlIgnore]
        public bool AliasSpecified { get; set; } = true;

        [XmlIgnore]
        public bool PostalCodeSpecified { get; set; } = true;

        [XmlIgnore]
        public bool InvoiceNumberSpecified { get; set; } = true;
    }
}
