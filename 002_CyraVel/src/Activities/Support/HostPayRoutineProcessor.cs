using System;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Reads the HostPay page's navigations: the page ends by navigating to the token API, with the
    /// payment's token request in the query.
    /// </summary>
    public static class HostPayRoutineProcessor
    {
        /// <summary>
        /// The token API's address ("url") and the token request ("query") of a navigated address;
        /// no values for an address without a query.
        /// </summary>
        public static HostPayResponse ProcessUrl(string navigatedUrl)
        {
            var routine = new HostPayResponse();
            var address = new Uri(navigatedUrl);
            if (address.Query.Length > 1)
            {
                routine.NewValues["url"] = address.GetLeftPart(UriPartial.Path);
                routine.NewValues["query"] = address.Query.Substring(1);
            }
            return routine;
        }
    }
}
