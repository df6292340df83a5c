using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender
{
    /// <summary>
    /// The base class for all tender operations.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    public abstract class TenderBaseRequest : EECBaseRequest
    {

        [XmlElement("XWEBID")]
        public string XWebId { get; set; }

        [XmlElement("XWEBAUTHKEY")]
        public string XWebAuthKey { get; set; }

        [XmlElement("XWEBINDUSTRY")]
        public string XWebIndustry { get; set; }

        [XmlElement("XWEBTERMINALID")]
        public string XWebTerminalId { get; set; }

        /// <summary>
        /// Sent as a string rather than a bool, so callers must supply the exact text the service
        /// expects.
        /// </summary>
        [XmlElement("SUPPRESSUI")]
        public string SuppressUserInterface { get; set; }

        /// <summary>
        /// The serializer reads this flag by its name pattern; setting it to false drops SUPPRESSUI
        /// from the XML.
        /// </summary>
        [XmlIgnore]
        public bool SuppressUserInterfaceSpecified { get; set; } = true;

        /// <summary>
        /// The request as the PIN pad service takes it in JSON; it is not part of the XML.
        /// </summary>
        [XmlIgnore]
        public TenderRequestData data { get; } = new TenderRequestData();
    }

    public class TenderRequestData
    {
        public string operationType { get; set; }
        public string cardSource { get; set; }
        public string merchantName { get; set; }
        public string jsonMerchantName { get; set; }
        public string merchantNameTerminalRealTime { get; set; }
        public string merchantNameReceiptRealTime { get; set; }
    }
}
