/*
 * A pinpad card-capture request whose XML holds only a REQUEST root and its TRANSACTIONTYPE
 * element.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// Capture a payment card.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class CreditOrDebitRequest : EECBaseRequest
    {
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
