namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Credit {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Credit void. It names the transaction to cancel by TRANSACTIONID and adds an optional ALIAS.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("REQUEST")]
    public class VoidRequest : TenderBaseRequest {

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

        private string alias;

        [System.Xml.Serialization.XmlElementAttribute("ALIAS")]
        public string Alias {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        private bool aliasSpecified;
        
        /// <summary>
        /// Pairs with Alias by name. Because it returns true, ALIAS is written whenever Alias is
        /// non-null.
        /// </summary>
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
