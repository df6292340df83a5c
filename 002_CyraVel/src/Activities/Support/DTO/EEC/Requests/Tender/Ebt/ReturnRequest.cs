namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender.Ebt {
    
    using System.Xml.Serialization;
    
    /// <summary>
    /// Benefit-card return. It adds nothing to TenderReturnBaseRequest except its own
    /// TRANSACTIONTYPE.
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
    }
}
