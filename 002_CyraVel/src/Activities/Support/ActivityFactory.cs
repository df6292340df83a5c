/*
 * Each Build method returns a new activity with its inputs and new repository instances already
 * set; the caller runs Execute on it. Built activities share no state with each other or with the
 * factory.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Eft.EdgeLink.Processors;
using CyraVel.Activities.Hooks;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Builds the activities the plug-in runs, with the repositories they work through.
    /// </summary>
    public class ActivityFactory
    {
        /// <summary>
        /// No inputs are set on this activity before it is returned.
        /// </summary>
        public SaveManagedPayerDataActivity BuildSaveManagedPayerDataActivity()
        {
            return new SaveManagedPayerDataActivity();
        }

        public RemoveManagedPayerDataFromDatabaseActivity BuildRemoveManagedPayerDataFromDatabaseActivity()
        {
            // Its only dependency is a new ManagedPayerDataRepository.
            return new RemoveManagedPayerDataFromDatabaseActivity { ManagedPayerDataRepository = new ManagedPayerDataRepository() };
        }

        public EdgeLinkRequestActivity BuildHandleEdgeLinkRequestActivity()
        {
            return new EdgeLinkRequestActivity();
        }

        public PrintReceiptActivity BuildPrintReceiptActivity(ITransaction transaction)
        {
            // The transaction whose receipt prints, read through a transaction entry repository.
            return new PrintReceiptActivity { Transaction = transaction, TransactionEntryRepository = new TransactionEntryRepository() };
        }

        public UpdateTipsPaymentActivity BuildUpdateTipsPaymentActivity(ITransaction transaction)
        {
            // This works on the payment records for the transaction through a CyraVelRepository.
            return new UpdateTipsPaymentActivity { Transaction = transaction, CyraVelPaymentRepository = new CyraVelRepository() };
        }

        /// <summary>
        /// The lookup finds a sale by its transaction number and the card's last four digits, using
        /// the payment, tender entry and tips payment repositories.
        /// </summary>
        public TipTransactionQueryActivity BuildTipTransactionQueryActivity(int transactionNumber, string accountLastFour)
        {
            return new TipTransactionQueryActivity
            {
                TransactionNumber = transactionNumber,
                AccountLastFour = accountLastFour,
                CyraVelRepository = new CyraVelRepository(),
                TenderEntryRepository = new TenderEntryRepository(),
                TipsPaymentsRepository = new TipsPaymentsRepository()
            };
        }

        /// <summary>
        /// The adjustment takes the same keys plus the tip, with a separate repository for each
        /// record it changes: payment, item, batch, daily sales, tender entry, tips payment and
        /// transaction entry.
        /// </summary>
        public TipAdjustmentActivity BuildTipAdjustmentActivity(int transactionNumber, string accountLastFour, decimal tipAmount)
        {
            return new TipAdjustmentActivity
            {
                TransactionNumber = transactionNumber,
                AccountLastFour = accountLastFour,
                TipAmount = tipAmount,
                CyraVelRepository = new CyraVelRepository(),
                ItemRepository = new ItemRepository(),
                BatchRepository = new BatchRepository(),
                DailySalesRepository = new DailySalesRepository(),
                TenderEntryRepository = new TenderEntryRepository(),
                TipsPaymentsRepository = new TipsPaymentsRepository(),
                TransactionEntryRepository = new TransactionEntryRepository()
            };
        }
    }
}
