using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    /// <summary>
    /// Finisher for requests that need no extra fields.
    /// </summary>
    public class DefaultRequestBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }
        /// <summary>
        /// The request as the base builder started it.
        /// </summary>
        public EftRequest Execute() => EftRequest;
    }
}
