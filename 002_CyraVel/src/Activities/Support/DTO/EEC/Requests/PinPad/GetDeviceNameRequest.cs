using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// Gets the name of the device.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class GetDeviceNameRequest : EECBaseRequest
    {
        /// <summary>
        /// The attribute is restated on the override so the element name stays TRANSACTIONTYPE.
        /// </summary>
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
