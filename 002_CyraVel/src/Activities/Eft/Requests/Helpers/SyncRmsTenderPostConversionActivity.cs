using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// SyncRmsTenderPostConversionActivity is used to switch UPOS tender to CustomerCredit or CustomerGift if the customer scanned
    /// a credit card or gift card.
    /// </summary>
    public class SyncRmsTenderPostConversionActivity : IResultActivity<ITenderEntry>
    {
        /// <summary>
        /// The rms tender to check
        /// </summary>
        public ITenderEntry Tender { get; set; }

        /// <summary>
        /// The eft transaction context
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Returns null for any Tender and EftRequest. Callers that assign the result therefore
        /// replace their tender with null.
        /// </summary>
        public ITenderEntry Execute()
        {
            return null;
        }
    }
}
