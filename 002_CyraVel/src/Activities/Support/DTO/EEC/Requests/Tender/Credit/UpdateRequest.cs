/*
 * Describes the XML body of a credit update request on top of TenderBaseRequest, serialized under
 * a REQUEST root. It carries the transaction id, amount, tip and invoice number, with
 * InvoiceNumberSpecified fixed at true.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit {
    
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class UpdateRequest : TenderBaseRequest {

        /// <summary>
        /// This auto-property is overridden without an initializer. The class assigns it no value,
        /// so its content comes from the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }

        private string transactionId;

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONID")]
        public string TransactionId {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return transactionId;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                transactionId = value;
            }
        }

        /// <summary>
        /// AMOUNT is a string, so its text goes out verbatim, and "10.00" stays "10.00". A null
        /// amount gets no element. Compare Tip below, which the serializer formats itself.
        /// </summary>
        private string amount;

        [System.Xml.Serialization.XmlElementAttribute("AMOUNT")]
        public string Amount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return amount;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                amount = value;
            }
        }

        /// <summary>
        /// As a decimal, TIP is written on every serialization, as 0 when unset. 2.5m becomes
        /// "2.5", and 2.50m becomes "2.50", because the serializer keeps the decimal's scale.
        /// </summary>
        private decimal tip;

        [System.Xml.Serialization.XmlElementAttribute("TIP")]
        public decimal Tip {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return tip;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                tip = value;
            }
        }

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
        /// Pairs with InvoiceNumber by name. The getter is constant true, and the setter discards
        /// whatever the deserializer assigns.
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
