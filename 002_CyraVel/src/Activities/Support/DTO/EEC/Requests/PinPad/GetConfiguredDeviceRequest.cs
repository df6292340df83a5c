/*
 * A pinpad request for the configured device, serialized by the base class as a REQUEST root with
 * one TRANSACTIONTYPE element.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// Get the configured device.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class GetConfiguredDeviceRequest : EECBaseRequest
    {
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }
    }
}
