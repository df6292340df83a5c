/*
 * Tests tip adjustment of one tendered sale against the records it updates. Each test starts from
 * the constructor's state: a 19.00 sale with transaction number 1001 on an account ending 1111,
 * swiped, tendered, recorded and receipted. Each test then calls AdjustTip, checks the returned
 * status and compares the tender, tips, batch and daily sales amounts gathered by Totals. A
 * successful 5.00 tip raises those amounts to 24.00, with the tip itself at 5.00. A refused or
 * declined adjustment leaves them at 19.00 with a zero tip.
 */
using System.Linq;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// Tips adjusted through the start after the sample sale was tendered through the EdgeLink PC
    /// stand-in, recorded by the POS and its receipt printed.
    /// </summary>
    [Collection("Settings files")]
    public class TipTests : SampleStore
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from its own freshly
        /// tendered and recorded sale.
        /// </summary>
        public TipTests()
        {
            sale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            plugIn.TenderTransaction(sale.Transaction);
            sale.Record();
            plugIn.PrintReceipt(sale.Transaction);
        }

        /// <summary>
        /// The sale's tender entry, tips payment, batch and daily sales, as amounts.
        /// </summary>
        private decimal[] Totals()
        {
            // The order is fixed (tender amount, tip amount, batch total, then each daily sales
            // total) and the expected arrays depend on it. Single() throws unless there is exactly
            // one tips payment and one batch.
            return new[] { new TenderEntryRepository().ByTransactionNumberAndAccountLastFour(1001, "1111").Amount, new TipsPaymentsRepository().ByTransactionNumber(1001).Single().TipAmount, new BatchRepository().All().Single().TotalTendered }
                .Concat(new DailySalesRepository().All().Select(dailySales => dailySales.Total)).ToArray();
        }

        [Fact]
        public void TipAdjustment_OfTheTenderedSaleUpdatesItsPaymentEntryAndTotals()
        {
            var adjusted = plugIn.AdjustTip(1001, "1111", 5.00m);

            Assert.Equal(EftResultStatus.OK, adjusted.Status);
            Assert.Equal(24.00m, adjusted.ApprovedAmount);
            var tenderEntry = new TenderEntryRepository().ByTransactionNumberAndAccountLastFour(1001, "1111");
            Assert.Equal(tenderEntry.Id, new TipsPaymentsRepository().ByTransactionNumber(1001).Single().TransactionEntryId);
            // The 19.00 sale plus the 5.00 tip gives 24.00 for the tender, the batch and both
            // daily sales totals.
            Assert.Equal(new[] { 24.00m, 5.00m, 24.00m, 24.00m, 24.00m }, Totals());
            Assert.Equal(5.00m, new CyraVelRepository().All().Single().Tip);
            Assert.Equal(24.00m, new TenderTotalsRepository().ByBatchNumberAndTenderId(1, 1).Shift);
        }

        [Fact]
        public void TipAdjustment_OfASaleNotFoundForTheNumberAndLastFourIsRefused()
        {
            // A wrong last four alone, or a wrong transaction number alone, is enough to stop the
            // adjustment.
            Assert.Equal(EftResultStatus.Stop, plugIn.AdjustTip(1001, "4242", 5.00m).Status);
            Assert.Equal(EftResultStatus.Stop, plugIn.AdjustTip(1002, "1111", 5.00m).Status);

            // The tip of 0m shows that the recorded sale already has a tips payment row before any
            // adjustment.
            Assert.Equal(new[] { 19.00m, 0m, 19.00m, 19.00m, 19.00m }, Totals());
        }

        [Fact]
        public void TipAdjustment_TheTerminalDeclinesChangesNoTotal()
        {
            var payment = new CyraVelRepository().All().Single();
            // With this reference the terminal declines, as the asserted DECLINED response shows,
            // and no total or tip changes.
            payment.ReferenceId = "EL-UNKNOWN";
            payment.Save();

            var adjusted = plugIn.AdjustTip(1001, "1111", 5.00m);

            Assert.Equal(EftResultStatus.Stop, adjusted.Status);
            Assert.StartsWith("DECLINED", adjusted.ResponseText);
            Assert.Equal(new[] { 19.00m, 0m, 19.00m, 19.00m, 19.00m }, Totals());
            Assert.Equal(0m, new CyraVelRepository().All().Single().Tip);
        }
    }
}
