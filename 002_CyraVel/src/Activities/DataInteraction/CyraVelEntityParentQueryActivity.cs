using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Data.RMS.Criteria;
using System.Linq;
using CyraVel.Data.RMS.Models;
using CyraVel.DataAccess.Helpers;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support.Utility;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Finds the parent CyraVel record for a tender in a transaction.
    /// </summary>
    public class CyraVelEntityParentQueryActivity
    {
        public CyraVelEntity Execute()
        {
            // Criteria are joined with And and require processor type 1, EdgeLink PC. The parent is
            // a payment of the original transaction.
            var result = CyraVelRepository.All(new CyraVelCriteria
            {
                DaxTransactionNumber = { Equals = (int)Transaction.OriginalTransactionId },
                RequestType = { Equals = (int) EntryTypeUtils.GetRequestType(Transaction.TransactionType), Conditional = SqlConditional.And },
                ReportAmount = { Equals = PrepareAmount(Tender.Amount), Conditional = SqlConditional.And },
                RequestProcessorType = { Equals = (int)PaymentProcessorType.EdgeLinkPC, Conditional = SqlConditional.And },
            });

            // Takes the first record with a matching tender entry and no requested amount
            // receipts, or null if none.
            return result.FirstOrDefault(x => x.HasMatchingTenderEntry(Tender) && !x.RequestedAmountReceipts().Any());
        }

        /// <summary>
        /// The parent was approved for the tender's amount without its sign: -12.34 looks for 12.34.
        /// </summary>
        private decimal PrepareAmount(decimal amount)
        {
            return Math.Abs(amount);
        }

        public ITenderEntry Tender { get; set; }
        public ITransaction Transaction { get; set; }

        public ICyraVelRepository CyraVelRepository { get; set; }
        public ITipsPaymentsRepository TipsPaymentsRepository { get; set; }
    }
}
