using System;
using System.Collections;
using System.Net;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Sends an FenrodexGiftCardRequest to the gift card service and returns the typed response.
    /// </summary>
    public class DirectFenrodexInteractionActivity : IResultActivity<FenrodexGiftCardResponse>
    {
        public FenrodexGiftCardRequest Request { get; set; }

        /// <summary>
        /// Posts the request's fields to the gift card service, at the 'fenrodex' entry of the
        /// plug-in's services, with the merchant token of the settings. A service that can't be
        /// reached, or refuses the request, throws WebException.
        /// </summary>
        public FenrodexGiftCardResponse Execute()
        {
            using (var client = new WebClient { Encoding = FenrodexGiftCardRequest.DefaultEncoding })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + CyraVelConfiguration.FenrodexMerchantToken;
                var reply = client.UploadString(new CyraVelRepository().ServiceCall("fenrodex"), Request.getPostString());
                return new FenrodexGiftCardResponse(ParseReply(reply));
            }
        }

        /// <summary>
        /// The reply's records, separated as the request class names it: each its name, the value
        /// separator, then its value, which may hold the separator itself.
        /// </summary>
        private static Hashtable ParseReply(string reply)
        {
            var fields = new Hashtable();
            foreach (var record in reply.Split(new[] { FenrodexGiftCardRequest.RecordSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                var separator = record.IndexOf(FenrodexGiftCardRequest.ValueSeparator, StringComparison.Ordinal);
                if (separator > 0)
                {
                    fields[record.Substring(0, separator).Trim()] = record.Substring(separator + FenrodexGiftCardRequest.ValueSeparator.Length);
                }
            }

            return fields;
        }
    }
}
