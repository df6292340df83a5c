/*
 * Tests gift card handling: which gift requests a sale's items and tenders turn into, and a real
 * HTTP exchange with a gift card gateway started in process. The constructor writes a balances
 * file, with a merchant line first and then one card per line as number, balance and status. The
 * gateway reads and rewrites that file, so the tests check balances by reading it back. Send
 * builds a request, posts it through the direct interaction activity and turns the response into a
 * result. Disposing stops the gateway and then runs the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CyraVel.Activities.DeviceInteraction.OPOS;
using CyraVel.Activities.DeviceInteraction.OPOS.Helpers;
using CyraVel.Activities.Eft.Fenrodex.Processors.Helpers;
using CyraVel.Activities.Eft.Requests;
using CyraVel.Activities.Eft.Requests.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.DeviceInteraction;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;
using FenrodexGateway;
using RetailHero.POS.Core.Shared.Contracts.Models;
using PosHost;
using Xunit;
using PosTenderType = RetailHero.POS.Core.Shared.Enumerations.TenderType;
using TransactionType = RetailHero.POS.Core.Shared.Enumerations.TransactionType;

namespace CyraVel.Tests
{
    /// <summary>
    /// Gift cards: the requests the plug-in works out for a sale's gift items and gift tenders, and
    /// its exchange with the gift card service stand-in serving in process on a free port. The gift
    /// activities themselves keep a WPF view and don't load under Mono.
    /// </summary>
    [Collection("Settings files")]
    public class GiftCardTests : SampleStore, IDisposable
    {
        /// <summary>
        /// Path of the balances file in the test folder. Balances() skips its first line and reads
        /// the cards after it.
        /// </summary>
        private readonly string balances;
        private readonly Gateway gateway;

        public GiftCardTests()
        {
            balances = Path.Combine(folder, "balances.txt");
            File.WriteAllLines(balances, new[] { "merchant SAMPLE-GIFT-TOKEN", "6035000000000001 0.00 INACTIVE", "6035000000000002 40.00 ACTIVE" });
            // The gateway serves on a port from FreePort, and SetService then points the plug-in's
            // gift service at the gateway's address.
            gateway = new Gateway(FreePort(), balances);
            gateway.Start();
            Store.SetService("fenrodex", gateway.Address);
        }

        void IDisposable.Dispose()
        {
            // Stops the gateway first and then runs the base Dispose.
            gateway.Dispose();
            Dispose();
        }

        private static FenrodexResult Send(string chargeType, string amount, string card)
        {
            // Every string field is set, and those the gift call doesn't use are left empty. The
            // order id comes from the order number generator, so each Send uses up one number.
            var request = new FenrodexGiftCardRequest
            {
                ChargeTotal = amount, ChargeType = chargeType, DeviceTerminalId = "", MagneticSignature = "", MagneticSignatureStatus = "",
                MSRDeviceSerialNumber = "", MSREncryptionType = "", MSRKeySerialNumber = "", OrderId = OrderNumberGenerator.GetNewOrderNumber(), Pan = card,
                PersonalIdentificationNumber = "", PreviousChargeType = "", PurchaseOrderNumber = "", Track1 = "", Track2 = "", TransactionId = "1001", CartridgeType = "GIFT"
            };
            var response = new DirectFenrodexInteractionActivity { Request = request }.Execute();
            // The order id is passed on as the result's reference id, which the redeem receipt
            // prints.
            return new BuildGiftCardResultActivity { ReferenceId = request.OrderId, GiftCardResponse = response }.Execute();
        }

        /// <summary>
        /// Joining the card lines with | lets a whole file state be checked in one assertion.
        /// </summary>
        private string Balances() => string.Join("|", File.ReadAllLines(balances).Skip(1));

        [Fact]
        public void SaleGiftItems_BecomeActivateReloadAndIssueRequests()
        {
            // The static gift card list is replaced by three typed items and restored in finally,
            // so the change doesn't reach other tests.
            var giftCards = CyraVelConfiguration.GiftCards;
            CyraVelConfiguration.GiftCards = new LinkedList<GiftCard>(new[]
            {
                new GiftCard { ItemLookupCode = "GC-ACT", Type = GiftCardType.Activation, Description = "Gift card" },
                new GiftCard { ItemLookupCode = "GC-RELOAD", Type = GiftCardType.Reload, Description = "Gift card reload" },
                new GiftCard { ItemLookupCode = "GC-25", Type = GiftCardType.PreValued, Description = "Gift card 25" }
            });
            try
            {
                var transaction = new Transaction { TransactionNumber = 1005 };
                // Item 100200 is not in the gift card list, so four items yield three requests.
                transaction.Items.Add(new TransactionItem { ItemID = "100200", Quantity = 1 });
                transaction.Items.Add(new TransactionItem { ItemID = "GC-ACT", Quantity = 25 });
                transaction.Items.Add(new TransactionItem { ItemID = "GC-RELOAD", Quantity = 10 });
                transaction.Items.Add(new TransactionItem { ItemID = "GC-25", Quantity = 25 });

                var requests = new DetermineGiftActionActivity { Transaction = transaction }.Execute().ToList();

                Assert.Equal(new[] { PaymentType.GiftActivate, PaymentType.GiftReload, PaymentType.GiftIssue }, requests.Select(request => request.PaymentType).ToArray());
                Assert.Equal(new[] { RequestType.GiftActivation, RequestType.GiftReload, RequestType.GiftIssue }, requests.Select(request => request.RequestType).ToArray());
                // Here each request's amount equals its item's quantity: 25, 10 and 25.
                Assert.Equal(new[] { 25m, 10m, 25m }, requests.Select(request => request.TenderedAmount).ToArray());
                Assert.All(requests, request => Assert.Equal(PaymentProcessorType.Fenrodex, request.PaymentProcessorType));
                Assert.All(requests, request => Assert.False(request.EndorsementRequest.IsReversalRequired));

                // A voided activation is sent as a reversal of the amount.
                var voided = new Transaction { TransactionNumber = 1006 };
                // A negative quantity of −25 gives one activation request for a positive 25 with a
                // reversal flagged.
                voided.Items.Add(new TransactionItem { ItemID = "GC-ACT", Quantity = -25 });
                var reversal = new DetermineGiftActionActivity { Transaction = voided }.Execute().Single();
                Assert.Equal(PaymentType.GiftActivate, reversal.PaymentType);
                Assert.Equal(25m, reversal.TenderedAmount);
                Assert.True(reversal.EndorsementRequest.IsReversalRequired);

                // A sale with no gift items returns null rather than an empty list.
                Assert.Null(new DetermineGiftActionActivity { Transaction = sale.Transaction }.Execute());
            }
            finally
            {
                CyraVelConfiguration.GiftCards = giftCards;
            }
        }

        [Fact]
        public void GiftTender_BecomesARedeemOfWhatIsOwedAndAGiftRefundAReturn()
        {
            // Builds the conversion for one tender entry. It offers only the configured tenders
            // whose name matches the entry.
            EftRequestConversionActivity Conversion(Transaction transaction, ITenderEntry entry) => new EftRequestConversionActivity
            {
                Transaction = transaction,
                TenderEntry = entry,
                TenderEntryCollection = new LinkedList<ITenderEntry>(new[] { entry }),
                ConnectionIsOnline = true,
                Tenders = new LinkedList<Tender>(CyraVelConfiguration.Tenders.Where(tender => tender.Name == entry.Name))
            };

            // The gift card pays 10.00 of the 19.00 sale, the card the rest.
            var giftTender = new TenderEntry { Name = "GIFT", Type = PosTenderType.CC, Amount = 10.00m };
            sale.Transaction.TenderEntryCollection.Clear();
            sale.Transaction.TenderEntryCollection.Add(new TenderEntry { Name = "PA501", Type = PosTenderType.CC, Amount = 9.00m });
            sale.Transaction.TenderEntryCollection.Add(giftTender);
            // The gift entry is converted on its own, alongside the 9.00 PA501 entry in the same
            // sale.
            var redeem = Conversion(sale.Transaction, giftTender).Execute().Single();

            Assert.Equal(PaymentType.GiftRedeem, redeem.PaymentType);
            Assert.Equal(RequestType.GiftRedeem, redeem.RequestType);
            Assert.Equal(PaymentProcessorType.Fenrodex, redeem.PaymentProcessorType);
            Assert.Equal(10.00m, redeem.TenderedAmount);
            // RewardBalance comes out at 9.00, the part of the 19.00 that the gift card doesn't
            // pay.
            Assert.Equal(9.00m, redeem.RewardBalance);

            // With 9.00 already committed, a 15.00 gift card tender is charged only the 10.00 owed.
            sale.Transaction.CommittedTenderAmount = 9.00m;
            giftTender.Amount = 15.00m;
            // What is owed is the total less the committed amount, 19.00 − 9.00 = 10.00, so the
            // 15.00 tender is charged 10.00.
            Assert.Equal(10.00m, Conversion(sale.Transaction, giftTender).Execute().Single().TenderedAmount);

            var refund = new Transaction { TransactionNumber = 1002, TransactionType = TransactionType.Return, TransactionTotal = -19.00m };
            var giftRefund = new TenderEntry { Name = "GIFT", Type = PosTenderType.CC, Amount = -19.00m };
            refund.TenderEntryCollection.Add(giftRefund);
            var giftReturn = Conversion(refund, giftRefund).Execute().Single();

            Assert.Equal(PaymentType.GiftReturn, giftReturn.PaymentType);
            Assert.Equal(RequestType.GiftMerchandiseReturn, giftReturn.RequestType);
            // On a return, the −19.00 gift entry becomes a merchandise return request for a
            // positive 19.00.
            Assert.Equal(19.00m, giftReturn.TenderedAmount);
        }

        [Fact]
        public void IssueAndRedeem_PostedToTheGiftCardServiceChangeTheCardsBalance()
        {
            // The card ending 0009 isn't in the file, so issuing 25.00 adds it as an active card
            // on a new last line.
            var issue = Send(FenrodexGiftCardRequest.ISSUE, "25.00", "6035000000000009");

            Assert.Equal(FenrodexResponseStatus.Approved, issue.ResponseStatus);
            Assert.Equal(25.00m, issue.RemainingBalance);
            Assert.Equal("6035000000000001 0.00 INACTIVE|6035000000000002 40.00 ACTIVE|6035000000000009 25.00 ACTIVE", Balances());

            var redeem = Send(FenrodexGiftCardRequest.REDEEM, "10.00", "6035000000000009");

            Assert.Equal(FenrodexResponseStatus.Approved, redeem.ResponseStatus);
            Assert.Equal(10.00m, redeem.ApprovedAmount);
            Assert.Equal(15.00m, redeem.RemainingBalance);
            // Redeeming 10.00 of the 25.00 leaves 15.00, written back to that card's own line.
            Assert.EndsWith("6035000000000009 15.00 ACTIVE", Balances());
            // The receipt masks all but the last four and prints the reference id that Send set.
            var receipt = new FenrodexReceiptBuilderActivity { FenrodexResult = redeem, AccountLastFour = "0009" }.Execute();
            Assert.Contains("Account: ************0009", receipt);
            Assert.Contains("Reference: " + redeem.ReferenceId, receipt);
            Assert.Contains("Approved Amount: 10.00", receipt);
            Assert.Contains("Remaining Balance: 15.00", receipt);
        }

        [Fact]
        public void RedeemOverTheBalance_IsDeclinedAndAWrongMerchantTokenRefused()
        {
            // One cent over the 40.00 balance is declined, and the result reports the unchanged
            // balance.
            var redeem = Send(FenrodexGiftCardRequest.REDEEM, "40.01", "6035000000000002");

            Assert.Equal(FenrodexResponseStatus.Declined, redeem.ResponseStatus);
            Assert.Equal("Insufficient funds: the card's balance is 40.00.", redeem.ResponseCodeText);
            Assert.Equal(40.00m, redeem.RemainingBalance);

            var token = CyraVelConfiguration.FenrodexMerchantToken;
            // With a token the gateway doesn't hold, the call fails at the HTTP level with 401 and
            // surfaces as a WebException, not as a declined result.
            CyraVelConfiguration.FenrodexMerchantToken = "WRONG-TOKEN";
            try
            {
                var refused = Assert.Throws<WebException>(() => Send(FenrodexGiftCardRequest.REDEEM, "10.00", "6035000000000002"));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
            }
            finally
            {
                CyraVelConfiguration.FenrodexMerchantToken = token;
            }
            // The file is unchanged after both attempts, so neither the decline nor the refused
            // call altered a balance.
            Assert.Equal("6035000000000001 0.00 INACTIVE|6035000000000002 40.00 ACTIVE", Balances());
        }

        [Fact]
        public void NextOrderId_IncreasesWithEachRequest()
        {
            Assert.Equal("1", OrderNumberGenerator.GetNewOrderNumber());
            Assert.Equal("2", OrderNumberGenerator.GetNewOrderNumber());
            // After two numbers have been handed out, the repository reports 3 as the next order
            // id.
            Assert.Equal(3, new CyraVelConfigurationRepository().GetNextOrderId());
        }

        [Fact]
        public void BalanceInquiry_PrintsTheGiftBalanceReceipt()
        {
            var balance = Send(FenrodexGiftCardRequest.BALANCE_INQUIRY, "", "6035000000000002");
            // CardData supplies the last four digits that the balance receipt prints.
            balance.CardData = new IngenicoCardReadResponse { AccountLastFour = "0002" };
            var inquiry = new Transaction { TransactionNumber = 1007 };
            // The new inquiry transaction's register has no receipt device assigned, and the
            // availability check returns null.
            Assert.Null(new ReceiptPrinterIsAvailableActivity { Transaction = inquiry }.Execute());

            new PrintGiftBalanceReceiptActivity { Transaction = sale.Transaction, FenrodexResult = balance }.Execute();
            // Printing for the sample sale's transaction leaves no O.P.O.S. Printer.txt in the
            // folder, while the inquiry transaction below writes one.
            Assert.False(File.Exists(Path.Combine(folder, "O.P.O.S. Printer.txt")));
            new PrintGiftBalanceReceiptActivity { Transaction = inquiry, FenrodexResult = balance }.Execute();

            var printed = File.ReadAllText(Path.Combine(folder, "O.P.O.S. Printer.txt"));
            Assert.Contains("GIFT CARD BALANCE", printed);
            Assert.Contains("Card: ************0002", printed);
            Assert.Contains("Balance: 40.00", printed);
            Assert.Contains("*** BALANCE INQUIRY RECEIPT ***", printed);
            // The balance inquiry banner is printed before the gift card balance heading.
            Assert.True(printed.IndexOf("*** BALANCE INQUIRY RECEIPT ***") < printed.IndexOf("GIFT CARD BALANCE"));

            // Once the register assigns a receipt device and PosExplorer lists a PosPrinter with
            // the same name, the output goes to that printer's file.
            inquiry.Register.Devices["Receipt"] = new RetailHero.POS.Core.Shared.Contracts.Models.Device { Name = "Receipt Printer", AssignmentDetails = new DeviceAssignment("Counter Printer") };
            Microsoft.PointOfService.PosExplorer.Devices.Add(new Microsoft.PointOfService.DeviceInfo(Microsoft.PointOfService.DeviceType.PosPrinter, "Counter Printer"));
            new PrintGiftBalanceReceiptActivity { Transaction = inquiry, FenrodexResult = balance }.Execute();
            Assert.Contains("Balance: 40.00", File.ReadAllText(Path.Combine(folder, "Counter Printer.txt")));
        }
    }
}
