using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace CyraVel.Activities.Support.DTO
{
    /// <summary>
    /// A step of the HostPay page's routine, its values by name.
    /// </summary>
    public class HostPayResponse
    {
        public Dictionary<string, object> NewValues { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Posts the page's token request to the token API. "Response" is OK with the API's JSON
        /// reply in "ResponseData"; otherwise it is the HTTP status, with "ResponseState" Session
        /// when the API refused the page's session and the API's message in "ResponseData".
        /// </summary>
        public HostPayResponse ProcessApiUrl(string url, string query)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                try
                {
                    NewValues["ResponseData"] = client.UploadString(url, query);
                    NewValues["Response"] = "OK";
                    NewValues["Response Code"] = (int)HttpStatusCode.OK;
                    NewValues["ResponseState"] = "Complete";
                }
                catch (WebException exception) when (exception.Response is HttpWebResponse reply)
                {
                    using (var reader = new StreamReader(reply.GetResponseStream()))
                    {
                        NewValues["ResponseData"] = reader.ReadToEnd();
                    }
                    NewValues["Response"] = reply.StatusDescription;
                    NewValues["Response Code"] = (int)reply.StatusCode;
                    NewValues["ResponseState"] = reply.StatusCode == HttpStatusCode.Unauthorized ? "Session" : "Error";
                }
            }
            return this;
        }
    }
}
