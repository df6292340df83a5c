/*
 * Describes a debit return request under a REQUEST root. It adds an INVOICENO element, and the
 * transaction type, to what TenderReturnBaseRequest defines.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Debit {
    
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class ReturnRequest : TenderReturnBaseRequest {

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }

        private string invoiceNumber;

        [System.Xml.Serialization.XmlElementAttribute("INVOICENO")]
        public string InvoiceNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return invoiceNumber;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                invoiceNumber = value;
            }
        }

        /// <summary>
        /// Pairs with InvoiceNumber. A constant true keeps INVOICENO whenever the string is not
        /// null, and the setter discards any assignment.
        /// </summary>
        private bool invoiceNumberSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceNumberSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
    }
}
