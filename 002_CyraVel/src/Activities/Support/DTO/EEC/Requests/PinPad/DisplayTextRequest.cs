using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// A pinpad request to display text on the screen for the shopper.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class DisplayTextRequest : EECBaseRequest
    {
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }

        /// <summary>
        /// Shown on the pinpad screen; a null value leaves the TEXT element out of the XML.
        /// </summary>
        [XmlElement("TEXT")]
        public string Text { get;set; }
    }
}
