using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;

using ITransaction = RetailHero.POS.Core.Shared.Contracts.Models.ITransaction;

namespace CyraVel.Activities.Eft.Requests.Builders
{
    /// <summary>
    /// Finisher for return requests that depend on an earlier transaction.
    /// </summary>
    public class DependentReturnRequestBuilderActivity : IEftRequestFinisherActivity
    {
        public EftRequest EftRequest { get; set; }
        public EftRequest Execute() => null;
    }
}
