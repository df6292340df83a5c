using System;
using System.IO;
using System.Net;
using System.Text;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.DTG
{
    /// <summary>
    /// Posts a request to the DTG EMV server.
    /// </summary>
    internal class PostOfflineCCActivity : IResultActivity<string>
    {
        /// <summary>
        /// Gets or sets the URL of the request; a relative one is taken from the payment service's
        /// address.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Gets or sets the type of content
        /// </summary>
        public MIME ContentType { get; set; }

        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        /// <value>
        /// The timeout.
        /// </value>
        public int RequestTimeout { get; set; }

        /// <summary>
        /// Gets or sets the data to send to the server.
        /// </summary>
        /// <value>
        /// The command data.
        /// </value>
        public string CommandData { get; set; }

        /// <summary>
        /// Executes this activity: the server's answer; an answer other than success throws a
        /// WebException.
        /// </summary>
        public string Execute()
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(new CyraVelRepository().ServiceCall()), URL));
            request.Method = "POST";
            request.ContentType = ContentType == MIME.JSON ? "application/json"
                : ContentType == MIME.ApplicationXml ? "application/xml" : "application/x-www-form-urlencoded";
            request.Timeout = RequestTimeout;
            var data = Encoding.UTF8.GetBytes(CommandData ?? string.Empty);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
