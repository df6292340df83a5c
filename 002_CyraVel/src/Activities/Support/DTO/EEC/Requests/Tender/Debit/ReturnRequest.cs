namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Debit {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Debit return. It shares its fields with the other returns through TenderReturnBaseRequest
    /// and adds INVOICENO.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class ReturnRequest : TenderReturnBaseRequest {

        /// <summary>
        /// The getter returns null, so no TRANSACTIONTYPE element is written from this override.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private string invoiceNumber;

        [System.Xml.Serialization.XmlElementAttribute("INVOICENO")]
        public string InvoiceNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private bool invoiceNumberSpecified;
        
        /// <summary>
        /// Pairs with InvoiceNumber by name. Because it returns true, INVOICENO is written whenever
        /// InvoiceNumber is non-null.
        /// </summary>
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
