using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction
{
    partial class TipAdjustmentActivity
    {
        /// <summary>
        /// The sale's payment record, found by its transaction number and the card's last four
        /// digits as the tips payments know it; null when there is none.
        /// </summary>
        private CyraVelEntity ReadCyraVelEntity(int transactionNumber)
        {
            CyraVelEntity = new TipTransactionQueryActivity
            {
                TransactionNumber = transactionNumber,
                AccountLastFour = AccountLastFour,
                CyraVelRepository = CyraVelRepository,
                TenderEntryRepository = TenderEntryRepository,
                TipsPaymentsRepository = TipsPaymentsRepository
            }.Execute();

            return CyraVelEntity;
        }

        /// <summary>
        /// The sale's tender entry takes the tip, and its tips payment records it; false when the
        /// entry has no tips payment.
        /// </summary>
        private bool PerformTipAdjustment(TenderEntryEntity tenderEntry)
        {
            var tipsPayment = TipsPaymentsRepository.Get(new TipsPaymentsCriteria { TenderEntryId = tenderEntry.Id });
            if (tipsPayment == null)
            {
                return false;
            }

            tenderEntry.Amount += TipAmount;
            tipsPayment.TipAmount = TipAmount;
            TenderEntryRepository.SaveMany(new[] { tenderEntry });
            TipsPaymentsRepository.SaveMany(new[] { tipsPayment });
            return true;
        }

        public ICyraVelRepository CyraVelRepository { get; set; }
    }
}
