using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace CyraVel.Services
{
    /// <summary>
    /// Posts JSON to the paths of a CyraVel service and reads its JSON answers.
    /// </summary>
    public class RestClient
    {
        private readonly string _address;

        /// <summary>
        /// The service's address, to which the paths are relative (with or without its closing
        /// slash).
        /// </summary>
        public RestClient(string address)
        {
            _address = address.TrimEnd('/') + "/";
        }

        /// <summary>
        /// Posts the body to the path, with the token as a bearer token where there is one; an
        /// answer other than success throws a WebException.
        /// </summary>
        public T Post<T>(string path, string token, object body)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                if (token != null)
                {
                    client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                }
                var answer = client.UploadString(new Uri(new Uri(_address), path), JsonConvert.SerializeObject(body));
                return JsonConvert.DeserializeObject<T>(answer);
            }
        }
    }
}
