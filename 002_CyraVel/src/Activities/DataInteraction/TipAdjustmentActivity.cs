/*
 * Applies a tip to a card sale that is already recorded. It finds the sale and its original tender
 * header, writes the tip to the transaction entry, then carries the tip into tender totals, the
 * tender entry, the batch and the daily sales. Execute sets the order of these steps. A missing
 * CyraVel entity throws, while every other failed lookup in Execute is logged and ends the run.
 * The tenderHeaderId field is the state the steps share: Execute sets it from the original header,
 * WriteTipAdjustedTenderTotals may replace it with a newly written totals id, and
 * UpdateTipAdjustedTenderEntry reads it.
 */
using System;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Data.DTO;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Data.Enums;
using CyraVel.Activities.Messaging;

namespace CyraVel.Activities.DataInteraction
{
    public partial class TipAdjustmentActivity : IVoidActivity
    {
        /// <summary>
        /// Header id that the tender entry update looks up by; it holds the value from the latest
        /// Execute run.
        /// </summary>
        private int tenderHeaderId;

        public void Execute()
        {


            // The entity is looked up by transaction number, although the error text names
            // AccountLastFour. A null here stops the run with an exception, unlike the later
            // lookups, which only log and return.
            CyraVelEntity cyraVelEntity = ReadCyraVelEntity(TransactionNumber);
            if (cyraVelEntity == null)
                throw new NullReferenceException("No last four account: " + AccountLastFour);

            TransactionData transactionDataTip = ItemRepository.ReadTransactionDataByTransactionIdAtStation(TransactionNumber);
            if (transactionDataTip == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "No Data for transaction id: " + TransactionNumber, LogLevel = Data.Enums.ExceptionLevelType.Error });
                return;
            }

            // The header id comes from the tender totals first, and from the tender when the
            // totals give none. If both are null, the tip is not applied and nothing is written.
            int? originalHeaderId = ItemRepository.ReadOriginalHeaderIdForTenderTotals(transactionDataTip.Id);
            if (originalHeaderId == null)
            {
                originalHeaderId = ItemRepository.ReadOriginalHeaderIdForTender(transactionDataTip.Id);
                if (originalHeaderId == null)
                {
                    MessageInterceptor.Send(new LogMessage { Message = "No Original Tender Id for transaction id: " + TransactionNumber, LogLevel = Data.Enums.ExceptionLevelType.Error });
                    return;
                }
            }
            tenderHeaderId = originalHeaderId.Value;

            // These diagnostic values are sent at the error log level, the same level as the
            // failures above.
            MessageInterceptor.Send(new LogMessage { Message = "DataRetailLocationId=" + transactionDataTip.RetailLocationId, LogLevel = ExceptionLevelType.Error });
            MessageInterceptor.Send(new LogMessage { Message = "DataWorkstationId=" + transactionDataTip.WorkstationId, LogLevel = ExceptionLevelType.Error });
            MessageInterceptor.Send(new LogMessage { Message = "DataBusinessDate=" + transactionDataTip.BusinessDate, LogLevel = ExceptionLevelType.Error });
            MessageInterceptor.Send(new LogMessage { Message = "DataId=" + transactionDataTip.Id, LogLevel = ExceptionLevelType.Error });
            MessageInterceptor.Send(new LogMessage { Message = "cyraVelEntity.ReferenceId=" + cyraVelEntity.ReferenceId, LogLevel = ExceptionLevelType.Error });

            // Writes the tip to the sale's transaction entry with the entity's reference id. A
            // null result means no entry was updated, and then none of the totals below change.
            TransactionEntryEntity transactionUpdated = TransactionEntryRepository.UpdateTransactionEntryTip(transactionDataTip, TipAmount, cyraVelEntity.ReferenceId);
            if (transactionUpdated != null)
            {
                // Order matters: this may replace tenderHeaderId, and the next step reads it, so it
                // works on the new totals row when one was written and on the original header
                // otherwise.
                WriteTipAdjustedTenderTotals();
                UpdateTipAdjustedTenderEntry();
                UpdateBatchTotals(transactionDataTip);
                UpdateDailySalesTotals(transactionDataTip, transactionUpdated);
            }else
                MessageInterceptor.Send(new LogMessage { Message = "No Data for Tip Adjustment with transaction id: " + TransactionNumber, LogLevel = Data.Enums.ExceptionLevelType.Error });
        }

        /// <summary>
        /// Each of the four steps depends on the one before it. The first null logs and returns,
        /// leaving tenderHeaderId as Execute set it, so the tender entry update then works on the
        /// original header.
        /// </summary>
        private void WriteTipAdjustedTenderTotals()
        {
            var headerId = TransactionEntryRepository.ReadOriginalHeaderIdForTender();
            if (headerId == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Find Previous Tender Total Original Header Id Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
                return;
            }

            // Get Original Tender for Tender Total
            var originalTenderTotals = TransactionEntryRepository.ReadOriginalTenderTotals((int)headerId);
            if (originalTenderTotals == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Find Previous original Tender Total Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
                return;
            }

            // Get Original Tender adjusted for Tip Tender
            var originalTender = CyraVelEntity.AdjustTenderTotalsForTip(originalTenderTotals);
            // The adjustment uses the CyraVelEntity property, not the entity that Execute read. A
            // null result logs and leaves the header id unchanged.
            if (originalTender == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Insert original Tender Total Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
                return;
            }

            // Write Tender Total
            var tendertotalsid = TransactionEntryRepository.WriteTenderCardTotals(originalTender);
            if (tendertotalsid == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Insert original Tender Total Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
                return;
            }

            // From here the tender entry update looks up by the newly written totals id instead of
            // the original header.
            tenderHeaderId = (int)tendertotalsid;
        }

        /// <summary>
        /// A missing tender row or a failed adjustment is only logged, so Execute still updates the
        /// batch and daily sales totals after it.
        /// </summary>
        private void UpdateTipAdjustedTenderEntry()
        {
            var tipAdjustedStoreTender = TransactionEntryRepository.ReadTenderEntryByOriginalHeaderId(this.tenderHeaderId);
            if (tipAdjustedStoreTender == null)
            {
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Find Previous Store tender row Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
                return;
            }

            // A false result from PerformTipAdjustment is only logged, and Execute goes on to the
            // batch and daily totals.
            if (!PerformTipAdjustment(tipAdjustedStoreTender))
                MessageInterceptor.Send(new LogMessage { Message = "Could Not Update tender entry row Transaction Id: " + TransactionNumber, LogLevel = ExceptionLevelType.Error });
        }

        /// <summary>
        /// The tip is added to the sale's batch: its sales, its sales with tax and its tendered
        /// total.
        /// </summary>
        private void UpdateBatchTotals(TransactionData transactionData)
        {
            // Every batch whose BatchNumber matches the sale's gets the tip added to three totals,
            // with no tax added to SalesPlusTax. For a 2.50 tip, Sales of 100.00, SalesPlusTax of
            // 108.00 and TotalTendered of 108.00 become 102.50, 110.50 and 110.50.
            BatchRepository.UpdateEntity(batch => batch.BatchNumber == transactionData.BatchNumber, batch =>
            {
                batch.Sales += TipAmount;
                batch.SalesPlusTax += TipAmount;
                batch.TotalTendered += TipAmount;
            });
        }

        /// <summary>
        /// Today's sales of the tip item, the sale's cashier and its register take the tip entry.
        /// </summary>
        private void UpdateDailySalesTotals(TransactionData transactionData, TransactionEntryEntity tipEntry)
        {
            // Cashier and register come from the sale's data and the item from the updated tip
            // entry. The sale's Id goes in as the transaction number.
            DailySalesRepository.UpdateDailySalesForTip(new DailySalesTipAdjustment
            {
                CashierId = transactionData.CashierId,
                TipItemId = tipEntry.ItemId,
                RegisterId = transactionData.WorkstationId,
                TransactionNumber = transactionData.Id
            });
        }

        #region Properties

        /// <summary>
        /// Added as it is to the batch totals and passed to the tip entry update.
        /// </summary>
        public decimal TipAmount { get; set; }
        /// <summary>
        /// Key for the CyraVel entity and transaction data lookups, and the id named in every log
        /// message.
        /// </summary>
        public int TransactionNumber { get; set; }
        public string AccountLastFour { get; set; }
        public CyraVelEntity CyraVelEntity { get; set; }
        public IItemRepository ItemRepository { get; set; }
        public IBatchRepository BatchRepository { get; set; }
        public IDailySalesRepository DailySalesRepository { get; set; }
        public ITenderEntryRepository TenderEntryRepository { get; set; }
        public ITransactionRepository TransactionRepository { get; set; }
        public ITenderTotalsRepository TenderTotalsRepository { get; set; }
        public ITipsPaymentsRepository TipsPaymentsRepository { get; set; }
        public ITransactionEntryRepository TransactionEntryRepository { get; set; } 
        public Guid newTenderId { get; set; }
        public ITransaction Transaction { get; set; }

        #endregion
    }
}
