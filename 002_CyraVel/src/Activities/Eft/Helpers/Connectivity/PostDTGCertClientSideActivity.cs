using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    /// <summary>
    /// Posts to a payment service from the client side and tells whether the service answered.
    /// </summary>
    public class PostDTGCertClientSideActivity
    {
        /// <summary>
        /// The address posted to.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// How long to wait for the answer, in seconds.
        /// </summary>
        public int InteractionTimeout { get; set; }

        /// <summary>
        /// True when the service answered, and with success when requireSuccessStatus is set;
        /// false when it could not be reached in time.
        /// </summary>
        public async Task<bool> ExecuteAsync(bool requireSuccessStatus)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(InteractionTimeout) })
                using (var response = await client.PostAsync(URL, new StringContent(string.Empty)).ConfigureAwait(false))
                {
                    return !requireSuccessStatus || response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                ex.Log(nameof(PostDTGCertClientSideActivity));
                return false;
            }
        }
    }
}
