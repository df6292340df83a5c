using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Factories;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    /// <summary>
    /// Starts an EftRequest from the tender, the transaction and the tender entry. Finisher
    /// activities complete the request afterwards.
    /// </summary>
    public class BuildBaseEftRequestActivity : IResultActivity<EftRequest>
    {
        public Tender TenderCode { get; set; }
        public ITransaction Transaction { get; set; }
        public ITenderEntry RmsTender { get; set; }

        public EftRequest Execute() => null;

        bool ShouldDisplayTipSelection(EftRequest r) => true;
    }
}
