using System;
using System.IO;
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.DTG.Requests
{
    /// <summary>
    /// Serialization base class for gateway requests. Generally
    /// serialized to an inline xml document by the individual transaction classes and passed
    /// to the clear commerce engine to initiate a transaction.
    ///
    /// </summary>
    public abstract class BaseRequest
    {
        /// <summary>
        /// Abstract so each request type declares its own element. Subclasses repeat the XmlElement
        /// attribute on their override.
        /// </summary>
        [XmlElement("TransactionType")]
        public abstract System.String TransactionType { get; set; }

        /// <summary>
        /// The web ID of the account as it has been registered with US Bank
        /// </summary>
        [XmlElement("XWebID")]
        public System.String XWebId { get; set; }

        /// <summary>
        /// The authentication key for the account as it has been registed with US Bank
        /// </summary>
        [XmlElement("AuthKey")]
        public System.String AuthKey { get; set; }

        /// <summary>
        /// The terminal ID value sent to US Bank with the request. This value is the terminal ID
        /// of the physical PINpad device unlike the terminalId field which is the logical area of the transaction log
        /// where the transaction will be stored.
        ///
        /// </summary>
        [XmlElement("TerminalID")]
        public System.String TerminalId { get; set; }

        /// <summary>
        /// Defines how clear commerce should process the transaction request. For compliance reasons
        /// this value will always be "UNATTENDED" for gateway requests.
        /// </summary>
        [XmlElement("POSType")]
        public System.String PointOfSaleType { get; set; }

        /// <summary>
        /// specifies the capabilities of the PINpad device which is processing the transaction. This value
        /// is generally "MANUAL" for manually entered process transactions and "USB" or "USBKBD" for serial
        /// and USB HID based PINpad devices.
        /// </summary>
        [XmlElement("PinCapabilities")]
        public System.String PinCapabilities { get; set; }

        /// <summary>
        /// The specification version of the CLEAR Commerce engine against which the transaction was serialized.
        /// This should generallly be "7.1A" unless otherwise specified by ClearCommerce development. This value
        /// determines how CLEAR Commerce parses and validates a transaction and is not equal to the version
        /// of the logical engine.
        /// </summary>
        [XmlElement("SpecVersion")]
        public System.String SpecificationVersion { get; set; }

        /// <summary>
        /// Instructs ClearCommerce whether the swiped card data should include the
        /// track1 data or simply the track2 data when a card is swiped for an offline
        /// transaction
        /// </summary>
        [XmlElement("TrackCapabilities")]
        public System.String TrackCapabilities { get; set; }

        /// <summary>
        /// Returns a serialized representation of a gateway request object as a String.
        /// </summary>
        /// <returns></returns>
        public System.String SerializeToXmlString()
        {
            // Uses the runtime type so that the derived class's XmlRoot and properties are
            // serialized, not just the base members.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            // Because this writes to a StringWriter, the XML declaration reports utf-16. Re-encode
            // the string and its declaration together if the bytes are sent in another encoding.
            TextWriter   textWriter = new StringWriter();
            serializer.Serialize(textWriter, this);

            return textWriter.ToString();
        }

        protected BaseRequest()
        {
        }
    }

    /// <summary>
    /// Every request type serializes under the same GatewayRequest root, so the TransactionType
    /// element is what tells them apart.
    /// </summary>
    [XmlRoot("GatewayRequest")]
    public class AliasLookupRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>
        /// The type of the transaction.
        /// </value>
        [XmlElement("TransactionType")]
        public override System.String TransactionType { get; set; }
        /// <summary>
        /// The alias of the cardholder
        /// </summary>
        [XmlElement("Alias")]
        public System.String Alias { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasLookupRequest" /> class.
        /// </summary>
        public AliasLookupRequest()
        {
            // Initialized to empty strings because XmlSerializer omits null string properties.
            // Empty values still produce the TransactionType and TrackCapabilities elements.
            base.TrackCapabilities = "";
            // Callers are expected to overwrite this with the actual transaction type before
            // serializing.
            this.TransactionType = "";
        }
    }

    [XmlRoot("GatewayRequest")]
    public class CreditReturnRequest : BaseRequest
    {
        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>
        /// The type of the transaction.
        /// </value>
        [XmlElement("TransactionType")]
        public override System.String TransactionType { get; set; }
        /// <summary>
        /// The amount of the credit return
        /// </summary>
        [XmlElement("Amount")]
        public Decimal Amount { get; set; }


        /// <summary>
        /// An encrypted track1 or track2 data block that has been
        /// used to fire CreditReturnRequest
        /// </summary>
        [XmlElement("DeviceEncryptedData")]
        public System.String DeviceEncryptedData { get; set; }

        /// <summary>
        /// Defines how the transaction will be processed
        /// </summary>
        [XmlElement("DuplicateMode")]
        public System.String DuplicateMode { get; set; }

        /// <summary>
        /// Instructs CLEAR Commerce whether the customer is
        /// physically present at the terminal.
        /// </summary>
        [XmlElement("CustomerPresent")]
        public System.String CustomerPresent { get; set; }

        /// <summary>
        /// Instructs CLEAR Commerce whether the transaction was initiated
        /// via a physical card swipe or a manually submitted card number
        /// </summary>
        [XmlElement("CardPresent")]
        public System.String CardPresent { get; set; }

        /// <summary>
        /// Defines wether CLEAR Commerce should request an alias from US Bank for
        /// downloading to the device. This feature should be enabled for all non-EMV
        /// terminals to allow transaction requests during a datacollect outage. For EMV
        /// terminals this feature should be disable to ensure that card data is read and
        /// used for CardholderVerification
        /// </summary>
        [XmlElement("CreateAlias")]
        public System.String CreateAlias { get; set; }

        public CreditReturnRequest()
        {
            // Same as for alias lookup: empty strings, not null, so these elements are always
            // present in the XML. All other string properties are omitted while they are null.
            base.TrackCapabilities = "";
            this.TransactionType = "";
        }
    }
}
