using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// A pinpad request to swipe a payment card.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Serialized under a REQUEST root, the same root every concrete request here uses.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class CardSwipeRequest : EECBaseRequest
    {
        /// <summary>
        /// The element name is repeated on the override so the serializer keeps writing
        /// TRANSACTIONTYPE for this request.
        /// </summary>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
