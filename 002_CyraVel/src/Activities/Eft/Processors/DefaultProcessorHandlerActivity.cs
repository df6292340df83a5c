/*
 * Ends a tender that no payment processor handles by returning a Stop result tagged with the
 * request's lookup id.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;

namespace CyraVel.Activities.Eft.Processors
{
    public class DefaultProcessorHandlerActivity : IEftResultActivity
    {
        /// <summary>
        /// Must be set before Execute, which reads its LookupId.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// The request is not processed, and the tender stops.
        /// </summary>
        public EftResult Execute() => new EftResult
        {
            RequestLookupId = EftRequest.LookupId,
            Status = EftResultStatus.Stop,
            ResponseText = "No payment processor takes this tender."
        };
    }
}
