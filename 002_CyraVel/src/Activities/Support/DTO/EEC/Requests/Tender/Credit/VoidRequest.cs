/*
 * Describes the XML body of a credit void request on TenderBaseRequest, serialized under a REQUEST
 * root. It adds a transaction id and an alias. AliasSpecified always reports true, so ALIAS is
 * written whenever Alias is not null.
 */
namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit {
    
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class VoidRequest : TenderBaseRequest {

        /// <summary>
        /// Overridden here with its own TRANSACTIONTYPE attribute. The class does not assign it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TRANSACTIONTYPE")]
        public override string TransactionType { get; set; }

        /// <summary>
        /// The TRANSACTIONID text has no Specified partner. A null value simply leaves out the
        /// element.
        /// </summary>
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
        /// Pairs with Alias by name. It always returns true, and the empty setter ignores the value
        /// the deserializer sets after reading ALIAS.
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
    }
}
