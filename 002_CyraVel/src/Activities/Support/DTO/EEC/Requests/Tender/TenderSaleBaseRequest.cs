/*
 * Fields shared by tender sale requests; beside amount, clerk and device-encrypted data it adds
 * keyed fallback and tip, both value types that are never null.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender
{
    /// <summary>
    /// The base class for all tender sale requests.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    public abstract class TenderSaleBaseRequest : TenderBaseRequest
    {
        [XmlElement("AMOUNT")]
        public string Amount { get; set; }

        [XmlElement("CLERK")]
        public string Clerk { get; set; }

        [XmlElement("ALLOWKEYEDFALLBACK")]
        public bool AllowKeyedFallback { get;set; }

        [XmlElement("DEVICEENCRYPTEDDATA")]
        public string DeviceEncryptedData { get; set; }

        /// <summary>
        /// Decimal, so unless TipSpecified is cleared TIP is always written, as 0 when never set.
        /// </summary>
        [XmlElement("TIP")]
        public decimal Tip { get; set; }

        /// <summary>
        /// Flags start true; the serializer matches each to its property by name and skips an
        /// element whose flag is false.
        /// </summary>
        [XmlIgnore]
        public bool ClerkSpecified { get; set; } = true;

        [XmlIgnore]
        public bool AllowKeyedFallbackSpecified { get; set; } = true;

        [XmlIgnore]
        public bool DeviceEncryptedDataSpecified { get; set; } = true;

        [XmlIgnore]
        public bool TipSpecified { get; set; } = true;
    }
}
