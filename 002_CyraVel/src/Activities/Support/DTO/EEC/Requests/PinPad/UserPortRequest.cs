using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// A pinpad request to enable the port for user text input via the pinpad.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class UserPortRequest : EECBaseRequest
    {
        /// <summary>
        /// The attribute is restated on the override so the element name stays TRANSACTIONTYPE.
        /// </summary>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
