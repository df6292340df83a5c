/*
 * Base for gateway XML responses: holds the response code and description, and its static
 * Deserialize turns a response string into the derived type.
 */
using System.IO;
using System.Xml.Serialization;

namespace CyraVel.Activities.Support.DTO.DTG.Responses
{
    public abstract class BaseRawResponse<T> where T : class, new()
    {
        [XmlElement("ResponseCode")]
        public string ResponseCode { get; set; }

        [XmlElement("ResponseDescription")]
        public string ResponseDescription { get; set; }

        /// <summary>
        /// Serializing typeof(T) uses T's own root and element names; malformed XML throws
        /// InvalidOperationException.
        /// </summary>
        public static T Deserialize(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
