using System.Net;
using System.Text;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.HostPay.HostPayAPI
{
    /// <summary>
    /// Sends requests to the HostPay web API, at the address kept as the 'hostpay' entry of the
    /// plug-in's services.
    /// </summary>
    public static class HostPayWebServiceApiSender
    {
        /// <summary>
        /// Posts the payload as JSON and gives the API's JSON reply; an API that can't be reached
        /// throws WebException.
        /// </summary>
        public static string SendHostPayApiRequest(string payload)
        {
            var address = new CyraVelRepository().ServiceCall("hostpay");
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(address, payload);
            }
        }
    }
}
