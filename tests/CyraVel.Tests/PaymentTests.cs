/*
 * Tenders card payments through the plug-in with an EdgeLink PC terminal simulated at
 * CyraVelConfiguration.EdgeLinkPcPath. The Tender helper swipes the card there before each
 * TenderTransaction call. The tests cover approvals, declines, refusals before authorization,
 * processor choice, refunds and voids linked to their parent sale row, and cards on file. They
 * also check the sale command built for the terminal. Tests that chain payments record the first
 * sale so the second can find it. Checks that nothing was stored read the CyraVel repository,
 * which each new fixture expects to start empty.
 */
using System.IO;
using System.Linq;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using PosHost;
using RetailHero.POS.Core.Shared.Contracts.Models;
using Xunit;
using PosTenderType = RetailHero.POS.Core.Shared.Enumerations.TenderType;

namespace CyraVel.Tests
{
    /// <summary>
    /// Card payments tendered through the start, as the example host tenders them, with the
    /// EdgeLink PC stand-in at the terminal.
    /// </summary>
    [Collection("Settings files")]
    public class PaymentTests : SampleStore
    {
        private EftHandlerResult Tender(Sale tenderedSale)
        {
            // Swipes the sale's card at the EdgeLinkPcPath location before tendering, so the
            // terminal has a card to read.
            tenderedSale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            return plugIn.TenderTransaction(tenderedSale.Transaction);
        }

        [Fact]
        public void CardSale_ApprovedAtTheTerminalIsRecordedAndPrinted()
        {
            var payment = Tender(sale);

            Assert.Equal(EftResultStatus.OK, payment.Status);
            var result = payment.EftResult.Single();
            // 19.00 is the sample sale's total.
            Assert.Equal(19.00m, result.ApprovedAmount);
            Assert.Matches("^[0-9A-F]{6}$", result.ApprovalCode);
            var row = new CyraVelRepository().All().Single(entity => entity.TransactionNumber == 1001);
            Assert.Equal(result.ApprovalCode, row.ApprovalCode);
            // The sample card ends in 1111. The receipt shows it masked with twelve asterisks.
            Assert.Equal("1111", row.AccountLastFour);
            Assert.Equal(19.00m, row.AuthorizedAmount);
            Assert.Equal(RequestType.Sale, row.RequestType);
            Assert.Equal(PaymentProcessorType.EdgeLinkPC, row.PaymentProcessorType);

            sale.Record();
            Assert.True(plugIn.PrintReceipt(sale.Transaction));
            var printed = File.ReadAllText(Path.Combine(folder, "O.P.O.S. Printer.txt"));
            Assert.Contains("PA501 19.00", printed);
            Assert.Contains("Account: ************1111", printed);
            Assert.Contains("Approval Code: " + result.ApprovalCode, printed);
        }

        [Fact]
        public void CardSale_OverTheCardsLimitIsDeclinedAndNothingIsRecorded()
        {
            var payment = Tender(Sale.Read(Path.Combine(sample, "declined.txt")));

            Assert.Equal(EftResultStatus.Stop, payment.Status);
            Assert.StartsWith("DECLINED", payment.EftResult.Single().ResponseText);
            Assert.Empty(new CyraVelRepository().All());
            // After a decline, the shared chit receipts hold no receipt units for the failed
            // tender.
            Assert.Empty(HookDataIntermediary.Instance.ChitReceipts.ReceiptUnits);
        }

        [Fact]
        public void SaleValidation_RefusesAnAmountOverTheTotalAndABlockedTender()
        {
            ((TenderEntry)sale.Transaction.TenderEntryCollection[0]).Amount = 25.00m;
            // Tendering 25.00 against the 19.00 sale stops.
            Assert.Equal(EftResultStatus.Stop, Tender(sale).Status);

            ((TenderEntry)sale.Transaction.TenderEntryCollection[0]).Amount = 19.00m;
            // With the amount back at 19.00, blocking the first configured tender is enough to
            // stop the payment.
            CyraVelConfiguration.Tenders.First().Block = true;
            Assert.Equal(EftResultStatus.Stop, Tender(sale).Status);

            Assert.Empty(new CyraVelRepository().All());
        }

        [Fact]
        public void ProcessorChoice_FollowsThePaymentProcessorSetting()
        {
            // With no processor configured, the result reports Unknown as its processor and the
            // payment stops.
            CyraVelConfiguration.PaymentProcessor = null;

            var payment = Tender(sale);

            Assert.Equal(EftResultStatus.Stop, payment.Status);
            Assert.Equal(PaymentProcessorType.Unknown, payment.EftResult.Single().PaymentProcessorType);
            Assert.Empty(new CyraVelRepository().All());
        }

        [Fact]
        public void SaleCommand_CarriesTheRequestAndTheCardholderOnlyWithCardsOnFile()
        {
            // 19.5 is expected to come out with two decimals as "19.50". The command's transaction
            // number comes from LastRequest.TransactionNo.
            var request = new EftRequest { TenderedAmount = 19.5m, MerchantId = "M1", Transaction = sale.Transaction };
            request.LastRequest.TransactionNo = "1001";
            sale.Transaction.CustomerAddress = "1 Main St";
            CyraVelConfiguration.ManagedPayerDataEnabled = false;

            var command = new SaleCommandBuilderActivity { EftRequest = request }.Execute();

            Assert.Equal("SALE", command.CommandName);
            Assert.Equal("19.50", command.TotalAmount);
            Assert.Equal("1001", command.TransactionNumber);
            Assert.Equal("M1", command.MerchantId);
            // With managed payer data turned off, no payer data goes into the command even though
            // a customer address is set.
            Assert.Null(command.ManagedPayerData);

            CyraVelConfiguration.ManagedPayerDataEnabled = true;
            command = new SaleCommandBuilderActivity { EftRequest = request }.Execute();

            Assert.True(command.UseTokenization);
            // With it turned on, the payer data is an XML fragment that starts with the customer
            // address as AVSStreet and ends with CardPresent set to 1.
            Assert.StartsWith("<AVSStreet>1 Main St</AVSStreet>", command.ManagedPayerData);
            Assert.EndsWith("<CardPresent>1</CardPresent>", command.ManagedPayerData);
        }

        [Fact]
        public void DependentRefund_OfAnApprovedSaleIsApprovedAgainstIt()
        {
            Tender(sale);
            sale.Record();

            var refund = Tender(Sale.Read(Path.Combine(sample, "refund.txt")));

            Assert.Equal(EftResultStatus.OK, refund.Status);
            var rows = new CyraVelRepository().All().ToList();
            // rows[0] is the sale and rows[1] the refund, going by the order All() returns them
            // in. The refund's ParentId points at the sale row.
            Assert.Equal(RequestType.Return, rows[1].RequestType);
            Assert.Equal(rows[0].Id, rows[1].ParentId);
            Assert.Equal(19.00m, rows[1].AuthorizedAmount);
        }

        [Fact]
        public void Void_OfAnApprovedSaleIsApprovedAgainstIt()
        {
            Tender(sale);
            sale.Record();

            var voided = Tender(Sale.Read(Path.Combine(sample, "void.txt")));

            Assert.Equal(EftResultStatus.OK, voided.Status);
            var rows = new CyraVelRepository().All().ToList();
            Assert.Equal(RequestType.VoidSale, rows[1].RequestType);
            Assert.Equal(rows[0].Id, rows[1].ParentId);
        }

        [Fact]
        public void DependentRefund_WhoseSaleCannotBeFoundIsRefused()
        {
            var refund = Tender(Sale.Read(Path.Combine(sample, "refund.txt")));

            Assert.Equal(EftResultStatus.Stop, refund.Status);
            // The refund is refused with no EFT result at all, since no original sale row exists
            // for it.
            Assert.Empty(refund.EftResult);
            Assert.Empty(new CyraVelRepository().All());

            var independent = Sale.Read(Path.Combine(sample, "refund.txt"));
            // Setting OriginalTransactionId to 0 makes the refund independent of any sale, and it
            // is still stopped.
            independent.Transaction.OriginalTransactionId = 0;
            Assert.Equal(EftResultStatus.Stop, Tender(independent).Status);
            Assert.Empty(new CyraVelRepository().All());
        }

        [Fact]
        public void Void_OfATransactionTheTerminalNeverApprovedIsDeclined()
        {
            // Saves a sale row whose reference the terminal never issued, so the void sent against
            // it comes back declined.
            new CyraVelEntity { TransactionNumber = 1001, RequestType = RequestType.Sale, AuthorizedAmount = 19.00m, PaymentProcessorType = PaymentProcessorType.EdgeLinkPC, ReferenceId = "EL-UNKNOWN" }.Save();
            sale.Record();

            var voided = Tender(Sale.Read(Path.Combine(sample, "void.txt")));

            Assert.Equal(EftResultStatus.Stop, voided.Status);
            Assert.StartsWith("DECLINED", voided.EftResult.Single().ResponseText);
        }

        [Fact]
        public void CardOnFile_SavedFromASalePaysTheNextAndIsRemoved()
        {
            Tender(Sale.Read(Path.Combine(sample, "cardonfile.txt")));
            var card = plugIn.CardsOnFile(7).Single();
            Assert.Equal("0004", card.AccountLastFour);
            Assert.Equal("JOHN SMITH", card.CardHolderName);
            // Reads the last line of approved.txt beside the terminal path. Its second
            // space-separated field shows the card-on-file sale was sent with managed payer data.
            Assert.Equal("MANAGED_PAYER_DATA", File.ReadAllLines(Path.Combine(Path.GetDirectoryName(CyraVelConfiguration.EdgeLinkPcPath), "approved.txt")).Last().Split(' ')[1]);

            var repeat = Sale.Read(Path.Combine(sample, "repeat.txt"));
            Assert.Equal(EftResultStatus.OK, Tender(repeat).Status);
            // The repeat sale 1006 is paid with the saved card, so its row's ManagedPayerDataId
            // equals the card's Id.
            Assert.Equal(card.Id, new CyraVelRepository().All().Single(row => row.TransactionNumber == 1006).ManagedPayerDataId);

            Assert.True(plugIn.RemoveCardOnFile(repeat.Transaction));
            Assert.Empty(plugIn.CardsOnFile(7));
            // Removing the card also sets the sale row's link back to 0.
            Assert.Equal(0, new CyraVelRepository().All().Single(row => row.TransactionNumber == 1006).ManagedPayerDataId);
        }

        [Fact]
        public void CancelledTender_IsClearedFromTheTransaction()
        {
            var payment = Tender(Sale.Read(Path.Combine(sample, "declined.txt")));
            var declined = new Transaction { TransactionNumber = 1002 };
            declined.TenderEntryCollection.Add(new TenderEntry { Name = "PA501", Type = PosTenderType.CC, Amount = 750.00m });

            // Given the declined payment, the plug-in removes the 750.00 PA501 card tender from
            // the transaction.
            plugIn.ClearCancelledTenders(declined, payment);

            Assert.Empty(declined.TenderEntryCollection);
        }
    }
}
