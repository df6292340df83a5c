/*
 * A pinpad request to capture the customer's signature; the base class serializes it under a
 * REQUEST root, and the serializer leaves out any string element whose value is null.
 */
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests.PinPad
{
    /// <summary>
    /// A pinpad request to capture a signature from the customer.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    [XmlRoot("REQUEST")]
    public class SignatureRequest : EECBaseRequest
    {
        [XmlElement("TRANSACTIONTYPE")]
        public override string TransactionType { get;set; }

        [XmlElement("TITLE")]
        public string Title { get;set; }

        /// <summary>
        /// Defaults to true and has no Specified flag, so DISPLAYCAPTUREDSIGNATURE is always
        /// written, as true unless a caller sets it false.
        /// </summary>
        [XmlElement("DISPLAYCAPTUREDSIGNATURE")]
        public bool DisplayedCaptureSignature { get;set; } = true;

        [XmlElement("SIGNATUREFILEFORMAT")]
        public string SignatureFileFormat { get;set; }

        [XmlElement("RETURNSIGNATUREFORMAT")]
        public string ReturnSignatureFormat { get;set; }

        [XmlElement("SIGNATUREFILENAME")]
        public string SignatureFileName { get;set; }

        [XmlElement("TEXT")]
        public string Text { get;set; }
    }
}
