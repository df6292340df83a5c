/*
 * Defines the XML body of a credit sale request, serialized under a REQUEST root with
 * System.Xml.Serialization on top of the members it inherits from TenderSaleBaseRequest. Each
 * option is a private field behind a public property whose XmlElement attribute fixes the element
 * name. The XmlSerializer writes the inherited members before the ones declared here. A set of
 * XmlIgnore'd boolean properties, each returning true, sits at the end. Where one of them is named
 * after a member as Member plus Specified, it tells the serializer to write that member's element
 * on every pass.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Every request type in this namespace uses REQUEST as its root name, so the XML alone does
    /// not say which class produced it. Reading it back needs an XmlSerializer built for the exact
    /// class.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class SaleRequest : TenderSaleBaseRequest {

        /// <summary>
        /// Overrides the base member so this class decides the TRANSACTIONTYPE value sent with a
        /// credit sale.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }

        /// <summary>
        /// Stored as text and written as given. A null string gets no ALLOWDUPLICATES element,
        /// because the serializer skips null string elements.
        /// </summary>
        private string allowDuplicates;

        [System.Xml.Serialization.XmlElementAttribute("ALLOWDUPLICATES")]
        public string AllowDuplicates {
            // NoInlining keeps each accessor a real call that the JIT will not inline. The getter
            // and setter therefore appear in stack traces and profiler output. Every accessor in
            // these classes carries the same attribute.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return allowDuplicates;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                allowDuplicates = value;
            }
        }

        /// <summary>
        /// Free text sent as PROMPTSIGNATURE. The class puts no rule on its value.
        /// </summary>
        private string promptForSignature;

        [System.Xml.Serialization.XmlElementAttribute("PROMPTSIGNATURE")]
        public string PromptForSignature {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return promptForSignature;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                promptForSignature = value;
            }
        }

        /// <summary>
        /// Sent as DISPLAYCAPTUREDSIGNATURE. It is a string like the other option fields, not a
        /// bool, so the caller supplies the exact text.
        /// </summary>
        private string displayCapturedSignature;

        [System.Xml.Serialization.XmlElementAttribute("DISPLAYCAPTUREDSIGNATURE")]
        public string DisplayCapturedSignature {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return displayCapturedSignature;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                displayCapturedSignature = value;
            }
        }

        /// <summary>
        /// Sent as TITLE. TitleSpecified below always returns true, so TITLE appears whenever this
        /// is not null.
        /// </summary>
        private string title;

        [System.Xml.Serialization.XmlElementAttribute("TITLE")]
        public string Title {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return title;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                title = value;
            }
        }

        /// <summary>
        /// Sent as ALIAS. It pairs with AliasSpecified further down.
        /// </summary>
        private string alias;

        [System.Xml.Serialization.XmlElementAttribute("ALIAS")]
        public string Alias {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return alias;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                alias = value;
            }
        }

        /// <summary>
        /// A decimal value is always written, because it cannot be null. An unset instance
        /// therefore sends &lt;TAXAMOUNT&gt;0&lt;/TAXAMOUNT&gt;. XmlSerializer formats it with the
        /// invariant culture and keeps the decimal's scale, so 7.25m becomes "7.25" and 7.250m
        /// becomes "7.250".
        /// </summary>
        private decimal taxAmount;

        [System.Xml.Serialization.XmlElementAttribute("TAXAMOUNT")]
        public decimal TaxAmount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return taxAmount;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                taxAmount = value;
            }
        }

        /// <summary>
        /// The property is PostalCode, but the element is ZIP. Code that inspects the XML has to
        /// look for ZIP.
        /// </summary>
        private string postalCode;

        [System.Xml.Serialization.XmlElementAttribute("ZIP")]
        public string PostalCode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return postalCode;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                postalCode = value;
            }
        }

        /// <summary>
        /// Sent as ADDRESS. It is separate from RECEIPTADDRESS below.
        /// </summary>
        private string address;

        [System.Xml.Serialization.XmlElementAttribute("ADDRESS")]
        public string Address {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return address;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                address = value;
            }
        }

        /// <summary>
        /// The purchase order number is sent as PONUMBER, as text, so leading zeros survive.
        /// </summary>
        private string purchaseOrderNumber;

        [System.Xml.Serialization.XmlElementAttribute("PONUMBER")]
        public string PurchaseOrderNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return purchaseOrderNumber;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                purchaseOrderNumber = value;
            }
        }

        /// <summary>
        /// Sent as TIPSUPPORT, with the value passed through unchanged.
        /// </summary>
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
        /// The invoice number is sent as INVOICENO. It is a string, so a value such as "000123"
        /// keeps its zeros.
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

        /// <summary>
        /// Sent as RECEIPTCOPYLABEL. It is a plain string with no checks.
        /// </summary>
        private string receiptCopyLabel;

        [System.Xml.Serialization.XmlElementAttribute("RECEIPTCOPYLABEL")]
        public string ReceiptCopyLabel {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return receiptCopyLabel;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                receiptCopyLabel = value;
            }
        }

        /// <summary>
        /// Sent as RECEIPTADDRESS. It is independent of Address above.
        /// </summary>
        private string receiptAddress;

        [System.Xml.Serialization.XmlElementAttribute("RECEIPTADDRESS")]
        public string ReceiptAddress {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return receiptAddress;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                receiptAddress = value;
            }
        }

        /// <summary>
        /// The property is PartialSupport, but the element is PARTIALAPPROVALSUPPORT.
        /// </summary>
        private string partialSupport;

        [System.Xml.Serialization.XmlElementAttribute("PARTIALAPPROVALSUPPORT")]
        public string PartialSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return partialSupport;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                partialSupport = value;
            }
        }

        /// <summary>
        /// XmlSerializer pairs TitleSpecified with Title by name. Because the getter returns true,
        /// serializing never suppresses TITLE. On deserialization the serializer assigns true here
        /// after reading TITLE, and the empty setter discards it. XmlIgnore keeps this property
        /// from becoming an element of its own.
        /// </summary>
        private bool titleSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with Alias by name. It always reports true, and assignments are dropped.
        /// </summary>
        private bool aliasSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AliasSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with TaxAmount. Returning true matches the always-written behavior of the decimal,
        /// so an amount of 0 is still sent.
        /// </summary>
        private bool taxAmountSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAmountSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with PostalCode, which is written as ZIP. The getter is constant true, and the
        /// setter ignores its value.
        /// </summary>
        private bool postalCodeSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostalCodeSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with PurchaseOrderNumber. It always reports true, so PONUMBER is written whenever
        /// that string is not null.
        /// </summary>
        private bool purchaseOrderNumberSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurchaseOrderNumberSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// The getter always returns true, and the setter ignores the value. XmlIgnore keeps it out
        /// of the REQUEST body.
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

        /// <summary>
        /// Pairs with Address. It always reports true, and the setter does nothing.
        /// </summary>
        private bool addressSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddressSpecified {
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
        /// out of the XML.
        /// </summary>
        private bool promptSignatureSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromptSignatureSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// The getter always returns true, and the setter discards the value. XmlIgnore keeps it
        /// out of the XML.
        /// </summary>
        private bool displayCaptureSignatureSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayCaptureSignatureSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with InvoiceNumber. A constant true keeps INVOICENO in the output whenever that
        /// string is not null.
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

        /// <summary>
        /// Pairs with ReceiptCopyLabel. It always reports true, and assignments are ignored.
        /// </summary>
        private bool receiptCopyLabelSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiptCopyLabelSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with ReceiptAddress. It always reports true, and assignments are ignored.
        /// </summary>
        private bool receiptAddressSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiptAddressSpecified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return true;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <summary>
        /// Pairs with PartialSupport, which is written as PARTIALAPPROVALSUPPORT. The getter is
        /// constant true, and the setter discards the value.
        /// </summary>
        private bool partialSupportSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartialSupportSpecified {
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
