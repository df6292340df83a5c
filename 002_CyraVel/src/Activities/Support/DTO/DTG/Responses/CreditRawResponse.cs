/*
 * Raw credit response under root GatewayResponse, mapping gateway element names to properties;
 * every value stays a string or decimal, and CreditResponse converts the codes and expiration into
 * typed values.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.DTG.Responses
{
    [XmlRoot("GatewayResponse")]
    public class CreditRawResponse : BaseRawResponse<CreditRawResponse>
    {
        [XmlElement("TransactionID")]
        public string TransactionId { get; set; }

        /// <summary>
        /// XmlSerializer leaves an absent decimal element at 0 and throws if the text is not a
        /// valid xsd decimal.
        /// </summary>
        [XmlElement("Amount")]
        public decimal Amount { get; set; }

        [XmlElement("TaxAmount")]
        public decimal TaxAmount { get; set; }

        [XmlElement("GratuityAmount")]
        public decimal GratuityAmount { get; set; }

        [XmlElement("CardBalance")]
        public decimal CardBalance { get; set; }

        /// <summary>
        /// CardType, CardBrand and EntryMethod hold raw codes that CreditResponse looks up in its
        /// enum tables.
        /// </summary>
        [XmlElement("CardType")]
        public string CardType { get; set; }

        [XmlElement("CardBrand")]
        public string CardBrand { get; set; }

        [XmlElement("CardBrandShort")]
        public string CardBrandShort { get; set; }

        [XmlElement("MaskedAcctNum")]
        public string MaskedAccountNumber { get; set; }

        /// <summary>
        /// Kept as text because CreditResponse parses it as MMyy, for example 0825.
        /// </summary>
        [XmlElement("ExpDate")]
        public string ExpirationDate { get; set; }

        [XmlElement("EntryMethod")]
        public string EntryMethod { get; set; }

        [XmlElement("DeviceEncrypted")]
        public string DeviceEncrypted { get; set; }

        [XmlElement("CardholderName")]
        public string CardholderName { get; set; }

        [XmlElement("ProcessorResponse")]
        public string ProcessorResponse { get; set; }

        /// <summary>
        /// CreditResponse copies neither the batch fields nor CardBrandShort or DeviceEncrypted.
        /// </summary>
        [XmlElement("BatchNum")]
        public string BatchNumber { get; set; }

        [XmlElement("BatchAmount")]
        public decimal BatchAmount { get; set; }

        [XmlElement("ApprovalCode")]
        public string ApprovalCode { get; set; }

        [XmlElement("ReceiptID")]
        public string ReceiptId { get; set; }
    }
}
