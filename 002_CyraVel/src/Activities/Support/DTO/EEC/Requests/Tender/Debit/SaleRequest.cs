/*
 * Describes the XML body of a debit sale request on TenderSaleBaseRequest, serialized under a
 * REQUEST root. It adds a cash-back amount, an invoice number and a tip-support flag, plus
 * constant-true Specified properties. Unlike the credit sale class, it has no signature, address,
 * receipt or tax members.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Debit {
    
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class SaleRequest : TenderSaleBaseRequest {

        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }

        /// <summary>
        /// A decimal, so CASHBACKAMOUNT appears in every serialized request, as
        /// &lt;CASHBACKAMOUNT&gt;0&lt;/CASHBACKAMOUNT&gt; when unset. 20.00m is written as "20.00".
        /// </summary>
        private decimal cashBackAmount;

        [System.Xml.Serialization.XmlElementAttribute("CASHBACKAMOUNT")]
        public decimal CashBackAmount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return cashBackAmount;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                cashBackAmount = value;
            }
        }

        /// <summary>
        /// Written as INVOICENO when not null. Being a string, it keeps leading zeros.
        /// </summary>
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

        private string tipsSupport;

        [System.Xml.Serialization.XmlElementAttribute("TIPSUPPORT")]
        public string TipsSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return tipsSupport;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                tipsSupport = value;
            }
        }

        /// <summary>
        /// Pairs with CashBackAmount. It agrees with the always-written decimal, so a zero
        /// cash-back amount is still sent, and the setter does nothing.
        /// </summary>
        private bool cashBackAmountSpecified;
        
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

        /// <summary>
        /// The getter always returns true, and the setter discards its value. XmlIgnore keeps it
        /// out of the REQUEST body.
        /// </summary>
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
