/*
 * Describes an EBT return request under a REQUEST root that adds only the TRANSACTIONTYPE override
 * to TenderReturnBaseRequest.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Ebt {
    
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class ReturnRequest : TenderReturnBaseRequest {

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }
    }
}
