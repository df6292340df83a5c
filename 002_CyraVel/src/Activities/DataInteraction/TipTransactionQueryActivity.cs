using CyraVel.Data.RMS.Repositories;
using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Finds the CyraVel record for a check number only when a matching tender entry and a tips
    /// payment both exist.
    /// </summary>
    public class TipTransactionQueryActivity
    {
        /// <summary>
        /// Returns null as soon as any of the three lookups finds nothing; otherwise returns the
        /// first record, not the tender or tip.
        /// </summary>
        public CyraVelEntity Execute()
        {
            var criteria = new CyraVelCriteria();
            criteria.CheckNumber.Equals = TransactionNumber;

            var cyraVelEntity = CyraVelRepository.Get(criteria);
            if(cyraVelEntity == null)
            {
                return null;
            }

            var tenderEntryCriteria = new TenderEntryCriteria();
            tenderEntryCriteria.CheckNumber.Equals = TransactionNumber;
            // The join narrows the tender entry to the card's last four digits and the CyraVel
            // record found above.
            tenderEntryCriteria.ConditionalJoin = new TenderEntryCriteria()
            {
                AccountLastFour = AccountLastFour,
                SecureCardId = cyraVelEntity.RecordId
            };

            var tenderEntryEntity = TenderEntryRepository.Get(tenderEntryCriteria);

            if(tenderEntryEntity == null)
            {
                return null;
            }

            var tipsPaymentsCriteria = new TipsPaymentsCriteria();
            // Only the join on the tender entry id filters the tips payment.
            tipsPaymentsCriteria.ConditionalJoin = new TipsPaymentsCriteria()
            {
                TenderEntryId = tenderEntryEntity.RecordId
            };

            var tipsPaymentEntity = TipsPaymentsRepository.Get(tipsPaymentsCriteria);
            if(tipsPaymentEntity == null)
            {
                return null;
            }

            return cyraVelEntity;
        }

        public int TransactionNumber { get; set; }
        public string AccountLastFour { get; set; }

        public ICyraVelRepository CyraVelRepository { get; set; }
        public ITenderEntryRepository TenderEntryRepository { get; set; }
        public ITipsPaymentsRepository TipsPaymentsRepository { get; set; }
    }
}
