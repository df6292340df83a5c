/*
 * Fields shared by tender return requests: amount, clerk, transaction id and device-encrypted
 * data, all plain strings added to the tender base's merchant elements.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.Tender
{
    /// <summary>
    /// The base class for all tender return requests.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    public abstract class TenderReturnBaseRequest : TenderBaseRequest
    {
        /// <summary>
        /// AMOUNT has no Specified flag, so it is left out only while null.
        /// </summary>
        [XmlElement("AMOUNT")]
        public string Amount { get; set; }

        [XmlElement("CLERK")]
        public string Clerk { get; set; }

        [XmlElement("TRANSACTIONID")]
        public string TransactionId { get; set; }

        [XmlElement("DEVICEENCRYPTEDDATA")]
        public string DeviceEncryptedData { get; set; }

        /// <summary>
        /// Clearing any of these flags drops the matching element even when its value is set.
        /// </summary>
        [XmlIgnore]
        public bool ClerkSpecified { get; set; } = true;

        [XmlIgnore]
        public bool TransactionIdSpecified { get; set; } = true;

        [XmlIgnore]
        public bool DeviceEncryptedDataSpecified { get; set; } = true;
    }
}
