/*
 * Credit-sale request body under root GatewayRequest, adding industry, tax, ZipCode and PONumber
 * elements to those of CreditReturnRequest.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.DTG.Requests
{
    [XmlRoot("GatewayRequest")]
    public class CreditSaleRequest : CreditReturnRequest
    {
        [XmlElement("TransactionType")]
        public override string TransactionType { get; set; }

        [XmlElement("Industry")]
        public string Industry { get; set; }

        [XmlElement("TaxAmount")]
        public decimal TaxAmount { get; set; }

        [XmlElement("ZipCode")]
        public string PostalCode { get; set; }

        [XmlElement("PONumber")]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// XmlSerializer writes an element X only when XSpecified is true; these getters always
        /// return true and ignore sets, so all three elements are always written.
        /// </summary>
        [XmlIgnore]
        public bool TaxAmountSpecified { get { return true; } set { } }

        [XmlIgnore]
        public bool PostalCodeSpecified { get { return true; } set { } }

        [XmlIgnore]
        public bool PurchaseOrderNumberSpecified { get { return true; } set { } }
    }
}
