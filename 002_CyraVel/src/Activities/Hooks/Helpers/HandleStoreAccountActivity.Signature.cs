using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAccountActivity
    {
        /// <summary>
        /// The transaction's entry of the store account tender, which the customer signs for.
        /// </summary>
        public ITenderEntry TenderEntry { get; set; }

        /// <summary>
        /// What the signature was given for: the store account of the transaction's customer.
        /// </summary>
        private string BuildSignatureHeader()
        {
            return "Store Account " + Transaction.CustomerTag;
        }
    }
}
