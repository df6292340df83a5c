using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System.Linq;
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
        /// The POS tender the request is taken on: the transaction's entry of the same name, which
        /// the POS switched to after the card was scanned, or the given tender when there is none.
        /// </summary>
        public ITenderEntry Execute()
        {
            var transaction = Transaction ?? EftRequest?.Transaction;
            return transaction?.TenderEntryCollection.LastOrDefault(entry => entry.Name == Tender.Name) ?? Tender;
        }

        /// <summary>
        /// The tender entry to check, as the conversion gives it.
        /// </summary>
        public ITenderEntry TenderEntry
        {
            set { Tender = value; }
        }

        public ITransaction Transaction { get; set; }

        /// <summary>
        /// Puts the synced tender on the request.
        /// </summary>
        public EftRequest Execute(EftRequest eftRequest)
        {
            EftRequest = eftRequest;
            eftRequest.Tender = Execute();
            eftRequest.TenderName = eftRequest.Tender.Name;
            return eftRequest;
        }
    }
}
