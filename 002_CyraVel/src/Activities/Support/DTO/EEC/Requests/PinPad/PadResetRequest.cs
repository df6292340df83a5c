using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// A pinpad request to reset the pinpad device.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class PadResetRequest : EECBaseRequest
    {
        /// <summary>
        /// The attribute is restated on the override so the element name stays TRANSACTIONTYPE.
        /// </summary>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
