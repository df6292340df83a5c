namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Credit update request. It carries the TRANSACTIONID of an earlier transaction plus the new
    /// amount and tip.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class UpdateRequest : TenderBaseRequest {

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

        private string transactionId;

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONID")]
        public string TransactionId {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// AMOUNT is a string, so the text is sent exactly as the caller formats it. Tip is a
        /// decimal and is formatted by XmlSerializer instead. For example, Amount "10.00" stays
        /// "10.00", but Tip 2.50m is written by the serializer.
        /// </summary>
        private string amount;

        [System.Xml.Serialization.XmlElementAttribute("AMOUNT")]
        public string Amount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private decimal tip;

        /// <summary>
        /// Value type: a zero tip is still written as "0", since this class has no TipSpecified
        /// flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TIP")]
        public decimal Tip {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(decimal);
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
