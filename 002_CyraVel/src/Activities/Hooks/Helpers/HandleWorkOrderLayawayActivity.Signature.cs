using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleWorkOrderLayawayActivity
    {
        /// <summary>
        /// The transaction's tender entry that the customer signs for.
        /// </summary>
        public ITenderEntry TenderEntry { get; set; }

        /// <summary>
        /// What the signature was given for: the recalled work order or layaway, on the store
        /// account of the transaction's customer.
        /// </summary>
        private string BuildSignatureHeader()
        {
            return (Transaction.RecallType == RecallType.Layaway ? "Layaway " : "Work Order ") + Transaction.CustomerTag;
        }
    }
}
