using System.Collections.Generic;
using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support.Extensions
{
    /// <summary>
    /// What a payment record says of its transaction: the POS's tender entries and the records
    /// made against it later.
    /// </summary>
    public static class CyraVelEntityExtensions
    {
        /// <summary>
        /// Whether the payment's transaction has a tender entry of the tender in the store.
        /// </summary>
        public static bool HasMatchingTenderEntry(this CyraVelEntity entity, ITenderEntry tender)
        {
            return new TenderEntryRepository().ByTransactionNumberAndDescription(entity.TransactionNumber, tender.Name).Any();
        }

        /// <summary>
        /// The refunds and voids recorded against the payment, which each took some of its amount.
        /// </summary>
        public static IEnumerable<CyraVelEntity> RequestedAmountReceipts(this CyraVelEntity entity)
        {
            return new CyraVelRepository().All().Where(record => record.ParentId == entity.Id);
        }
    }
}
