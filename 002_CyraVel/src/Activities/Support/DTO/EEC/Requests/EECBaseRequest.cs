using System.IO;
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.EEC.Requests
{
    /// <summary>
    /// The base class for all EEC requests.
    /// </summary>
	
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Every request names its kind in one TRANSACTIONTYPE element, which each concrete request
    /// class supplies through its override.
    /// </summary>
    public abstract class EECBaseRequest 
    {
        [XmlElement("TRANSACTIONTYPE")]
        public abstract string TransactionType { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SerializeToXmlString()
		{
            // The runtime type gives the derived request's REQUEST root and elements.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                serializer.Serialize(textWriter, this);

                return textWriter.ToString();
            }
		}
    }
}
