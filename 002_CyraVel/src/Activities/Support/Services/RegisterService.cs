/*
 * Turns a list of register calls into one XML document whose root element is Service, with a
 * RegisterList element holding one RegisterCall element per entry. Each RegisterCall writes only
 * its Number and LastCallDate, because its client and token are marked XmlIgnore and Context has
 * no setter.
 */
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;
using System.IO;

using System.Diagnostics;
using CyraVel.Services;

namespace CyraVel.Activities.Support.Services
{
    [XmlRoot("Service")]
    public class RegisterService
    {
        private List<RegisterCall> m_registerList;

        [XmlArray("RegisterList")]
        [XmlArrayItem(typeof(RegisterCall), ElementName = "RegisterCall")]
        public List<RegisterCall> RegisterList { get { return m_registerList; } set { m_registerList = value; } }

        public string SerializeToXmlString()
        {
            // Stays empty when serialization throws an XmlException, so callers get "" rather than
            // an exception.
            string xml = "";

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(RegisterService));
                // The StringWriter collects the whole document in memory, and ToString returns it
                // before the writer is disposed.
                using (StringWriter textWriter = new StringWriter())
                {
                    xmlSerializer.Serialize(textWriter, this);
                    xml = textWriter.ToString();
                }


            }
            catch (XmlException ex)
            {
                // Only XmlException is caught; any other exception reaches the caller.
                Debug.WriteLine(ex);
            }

            return xml;
        }
    }

    public class RegisterCall
    {
        private string m_number;
        private string m_lastCallDate;

        public string Number { get { return m_number; } set { m_number = value; } }
        public string LastCallDate { get { return m_lastCallDate; } set { m_lastCallDate = value;  } }

        /// <summary>
        /// The client the call is made through; not serialized.
        /// </summary>
        [XmlIgnore]
        public RestClient RestClient { get; set; }

        /// <summary>
        /// The service's token for the call; not serialized.
        /// </summary>
        [XmlIgnore]
        public string Token { get; set; }

        /// <summary>
        /// Names the call in the log.
        /// </summary>
        public string Context { get { return "Register " + m_number; } }


    }
}
