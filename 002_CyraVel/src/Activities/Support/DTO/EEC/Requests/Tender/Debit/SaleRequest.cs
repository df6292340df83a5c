namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Debit {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Debit sale. It has the same class name as the credit SaleRequest and is told apart only by
    /// namespace, so code that uses both needs the full names.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class SaleRequest : TenderSaleBaseRequest {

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

        private decimal cashBackAmount;

        /// <summary>
        /// Value type: a zero cash-back amount is still written as "0" because
        /// CashBackAmountSpecified returns true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CASHBACKAMOUNT")]
        public decimal CashBackAmount {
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

        private string tipsSupport;

        [System.Xml.Serialization.XmlElementAttribute("TIPSUPPORT")]
        public string TipsSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private bool cashBackAmountSpecified;
        
        /// <summary>
        /// Pairs with CashBackAmount by name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CashBackAmountSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private bool invoiceNumberSpecified;
        
        /// <summary>
        /// Pairs with InvoiceNumber by name.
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

        private bool tipsSupportedSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipsSupportedSpecified {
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
