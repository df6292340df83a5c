/*
 * Drives the offline payment path through the plug-in. A tender made while the "payment" service
 * points at a closed port is approved offline and queued in the offline database, and a later
 * replay with the service's address sends each queued entry and marks it. Further tests cover the
 * connectivity check, software tracking, the large-amount and BIN rules, and offline sales read
 * from a PIN pad. Settings a test changes are put back in finally blocks, and the "Settings files"
 * collection keeps xUnit from running this class alongside the others that touch those settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CyraVel.Activities.Eft.Helpers.Connectivity;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Repositories;
using CyraVel.DataAccess;
using PosHost;
using RcmService;
using RetailHero.POS.Core.Shared.Contracts.Models;
using SmtpSink;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// Offline payments, their replay to the payment service, the connectivity check and software
    /// tracking, through the start, with the payment service's stand-in in process.
    /// </summary>
    [Collection("Settings files")]
    public class StoreAndForwardTests : SampleStore
    {
        /// <summary>
        /// Uses a port that FreePort returned and that nothing here starts listening on, so
        /// requests to this address fail to connect and the tender falls back to offline.
        /// </summary>
        private static string ClosedPort()
        {
            return "http://127.0.0.1:" + FreePort() + "/";
        }

        private EftHandlerResult TenderOffline(Sale tenderedSale)
        {
            // The service stays pointed at the closed port after the call, so any later step in
            // the same test is offline too until the address is set again.
            Store.SetService("payment", ClosedPort());
            tenderedSale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            return plugIn.TenderTransaction(tenderedSale.Transaction);
        }

        /// <summary>
        /// Tenders the sample sale offline at a register whose PIN pad the card is presented at
        /// (none: the customer cancels).
        /// </summary>
        private EftHandlerResult TenderOfflineAtThePad(string card)
        {
            // The pad is disposed as soon as the tender returns, so each call gets its own pad on
            // a new port.
            using (var pad = new PinPad(FreePort(), card))
            {
                pad.Start();
                Store.SetService("rcm", pad.Address);
                CyraVelConfiguration.PhysicalDeviceType = PhysicalDeviceType.Ingenico;
                return TenderOffline(sale);
            }
        }

        private static List<StoreAndForwardEntity> Queue()
        {
            // Reads the offline database afresh on every call, so asserts see what the activities
            // last wrote.
            return new StoreAndForwardRepository(CyraVelConfiguration.OfflineDatabasePath).All();
        }

        [Fact]
        public void OfflineSale_IsApprovedAndQueuedInTheOfflineFile()
        {
            // Taken before the tender, so the entry's CaptureDate can be bracketed between this
            // stamp and one taken after.
            var before = UnixDateTime.DateTimeToUnixTimeStamp(DateTime.Now);

            var payment = TenderOffline(sale);

            Assert.Equal(EftResultStatus.OK, payment.Status);
            // The unreachable service marks the connection as offline for the whole tender.
            Assert.False(payment.ConnectionOnlineForDuration);
            var result = payment.EftResult.Single();
            Assert.Equal(PaymentProcessorType.StoreAndForward, result.PaymentProcessorType);
            Assert.False(result.IsOnline);
            Assert.StartsWith("APPROVED OFFLINE", payment.CardReceipts.Single());
            var entry = Queue().Single();
            Assert.Equal(StoreAndForwardStatus.Pending, entry.Status);
            Assert.Equal(1001, entry.RmsTransactionNumber);
            Assert.Equal("1001", entry.InvoiceNumber);
            // The queue keeps the amount as text, so it is parsed before comparing.
            Assert.Equal(19.00m, decimal.Parse(entry.TenderedAmount));
            Assert.InRange(entry.CaptureDate, before, UnixDateTime.DateTimeToUnixTimeStamp(DateTime.Now));
            var row = new CyraVelRepository().All().Single();
            // The queue entry points back at the payment row through CyraVelEntityId.
            Assert.Equal(row.Id, entry.CyraVelEntityId);
            Assert.Equal(PaymentProcessorType.StoreAndForward, row.PaymentProcessorType);
            Assert.Equal(19.00m, row.AuthorizedAmount);
        }

        [Fact]
        public void Replay_SendsEachEntryMarksItAndMailsTheFailedOne()
        {
            TenderOffline(sale);
            // Two entries are queued: 1001 from the sample sale and 1002 from declined.txt. Their
            // capture dates are kept to show that the replay does not rewrite them.
            TenderOffline(Sale.Read(Path.Combine(sample, "declined.txt")));
            var captured = Queue().ToDictionary(entry => entry.Id, entry => entry.CaptureDate);
            // Only now does the service answer, so the replay can reach it.
            Store.SetService("payment", service.Address);
            var mail = Path.Combine(folder, "mail");
            var smtpServer = CyraVelConfiguration.SmtpServer;

            // Mail goes to a local sink on the port the sink reports, and the configured SMTP
            // server is put back in finally whatever the replay does.
            using (var sink = Sink.Start(0, mail))
            {
                CyraVelConfiguration.SmtpServer = "127.0.0.1:" + sink.Port;
                try
                {
                    var statistics = plugIn.ProcessStoreAndForwardEntries();

                    Assert.Equal(2, statistics.TotalCount);
                    // Of the two entries sent, the declined one counts as failed.
                    Assert.Equal(1, statistics.FailedCount);
                }
                finally
                {
                    CyraVelConfiguration.SmtpServer = smtpServer;
                }
            }

            var entries = Queue().ToDictionary(entry => entry.RmsTransactionNumber);
            Assert.Equal(StoreAndForwardStatus.Processed, entries[1001].Status);
            Assert.Equal(StoreAndForwardStatus.Error, entries[1002].Status);
            Assert.Equal("DECLINED: over 500.00", entries[1002].ErrorReason);
            Assert.All(entries.Values, entry => Assert.Equal(captured[entry.Id], entry.CaptureDate));
            // The service logs each payment it receives as one line, in queue order.
            var received = File.ReadAllLines(Path.Combine(folder, "service", "payments.txt"));
            Assert.Contains("\"InvoiceNumber\":\"1001\"", received[0]);
            Assert.Contains("\"InvoiceNumber\":\"1002\"", received[1]);
            // The single mail holds the failed entry's error reason.
            var message = File.ReadAllText(Directory.GetFiles(mail).Single());
            Assert.Contains("To: manager@store.example", message);
            Assert.Contains("Subject: S&F - Modified/Duplicate Transactions.", message);
            Assert.Contains("\"ErrorReason\": \"DECLINED: over 500.00\"", message);
            // The console lists the same outcomes as Success and Failed, in queue order.
            Assert.Equal(new[] { "Success", "Failed" }, plugIn.StoreAndForwardEntries().Select(entry => entry.TransactionResponse.ToString()));

            var edited = new StoreAndForwardStatistics();
            // The 1002 entry's edited transaction is marked approved even though its resend did
            // not succeed, and this makes the error-email activity set that entry to Processed.
            // The activity runs against a sink of its own.
            edited.Transactions.Add(new StoreAndForwardTransaction { Id = entries[1002].Id, PosTransactionResendSuccessful = false, EditedTransactionApproved = true });
            using (var sink = Sink.Start(0, mail))
            {
                CyraVelConfiguration.SmtpServer = "127.0.0.1:" + sink.Port;
                try
                {
                    new SendStoreAndForwardErrorsEmailActivity { EmailCashierStatistics = edited }.Execute();
                }
                finally
                {
                    CyraVelConfiguration.SmtpServer = smtpServer;
                }
            }
            Assert.Equal(StoreAndForwardStatus.Processed, Queue().Single(entry => entry.Id == entries[1002].Id).Status);
        }

        [Fact]
        public void ProcessingConsole_FollowsEachQueuedEntryToItsOutcome()
        {
            TenderOffline(sale);
            TenderOffline(Sale.Read(Path.Combine(sample, "declined.txt")));
            Store.SetService("payment", service.Address);

            var shown = plugIn.StoreAndForwardEntries().ToDictionary(entry => entry.TenderId);
            // Both entries are listed as Pending before the replay.
            Assert.All(shown.Values, entry => Assert.Equal("Pending", entry.Status));

            var processed = new Dictionary<string, bool>();
            var replay = new ProcessStoreAndForwardEntriesActivity();
            // The console's view model finds each processed entry's row by its tender.
            replay.EntryProcessed += (sender, e) => processed.Add(shown[e.TenderId].OrderIdOrNone, e.Successful);
            var emailNotifications = CyraVelConfiguration.EmailNotifications;
            // Notifications are switched off so the failed entry sends no mail while no sink is
            // listening, and the setting is restored in finally.
            CyraVelConfiguration.EmailNotifications = false;
            try
            {
                replay.Execute();
            }
            finally
            {
                CyraVelConfiguration.EmailNotifications = emailNotifications;
            }

            // Add would throw on a repeated order, so this shows the event fired once per entry,
            // with 1001 successful and 1002 not.
            Assert.Equal(new Dictionary<string, bool> { { "1001", true }, { "1002", false } }, processed);
            // After the replay, the console's Status text reads Success and Error.
            Assert.Equal(new[] { "Success", "Error" }, plugIn.StoreAndForwardEntries().Select(entry => entry.Status));
        }

        [Fact]
        public void Replay_WithoutTheServiceLeavesTheEntriesPending()
        {
            TenderOffline(sale);

            // The service is still at the closed port, so nothing is sent and the entry stays
            // Pending.
            Assert.Equal(0, plugIn.ProcessStoreAndForwardEntries().TotalCount);

            Assert.Equal(StoreAndForwardStatus.Pending, Queue().Single().Status);
        }

        [Fact]
        public void ConnectivityCheck_IsOnlineOnlyWhileTheServiceAnswersInTime()
        {
            // Without the closed-port setup, the tender goes online through EdgeLinkPC and the
            // hook data records the connection as online.
            sale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            var payment = plugIn.TenderTransaction(sale.Transaction);
            Assert.True(payment.ConnectionOnlineForDuration);
            Assert.True(HookDataIntermediary.Instance.ConnectionIsOnline);
            Assert.Equal(PaymentProcessorType.EdgeLinkPC, payment.EftResult.Single().PaymentProcessorType);

            Assert.False(new ConnectivityCheckActivity(false) { URL = ClosedPort() }.Execute());

            // This listener accepts connections but never replies, so with a RequestTimeout of 200
            // the check gives up and returns false.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                // Port 0 lets the system choose a free port, which is read back from
                // LocalEndpoint.
                var address = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
                Assert.False(new ConnectivityCheckActivity(false) { URL = address, RequestTimeout = 200 }.Execute());
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void UnreachableEdgeLinkPc_StoresThePaymentForForwarding()
        {
            // This points at an executable that does not exist. The service is reachable, yet the
            // payment is approved offline and queued.
            CyraVelConfiguration.EdgeLinkPcPath = Path.Combine(folder, "missing", "EdgeLinkPC.exe");

            var payment = plugIn.TenderTransaction(sale.Transaction);

            Assert.Equal(EftResultStatus.OK, payment.Status);
            Assert.True(payment.ConnectionOnlineForDuration);
            Assert.False(payment.EftResult.Single().IsOnline);
            Assert.Equal(1001, Queue().Single().RmsTransactionNumber);
        }

        [Fact]
        public void TrackSoftware_ReportsTheRegisterWithTheServicesToken()
        {
            plugIn.TrackSoftware();

            // Tracking writes one line to the service's registers file naming register 1.
            Assert.StartsWith("register 1 at ", File.ReadAllLines(Path.Combine(folder, "service", "registers.txt")).Single());
        }

        [Fact]
        public void LargeAmountRule_TakesTheLargeAmountActionFromItsMinimum()
        {
            // With a 100 minimum and Reject, the 19.00 sample sale is queued, while the
            // declined.txt sale is stopped and not queued.
            CyraVelConfiguration.LargeSnFMinimum = 100m;
            CyraVelConfiguration.LargeSnFAction = StoreAndForwardBehavior.Reject;
            try
            {
                Assert.Equal(EftResultStatus.OK, TenderOffline(sale).Status);
                Assert.Equal(EftResultStatus.Stop, TenderOffline(Sale.Read(Path.Combine(sample, "declined.txt"))).Status);

                Assert.Equal(new[] { 1001 }, Queue().Select(entry => entry.RmsTransactionNumber));
            }
            finally
            {
                CyraVelConfiguration.LargeSnFMinimum = null;
                CyraVelConfiguration.LargeSnFAction = null;
            }
        }

        [Fact]
        public void Rules_SavedAndReadBack_DecideTheOfflinePayments()
        {
            // As the Store and Forward tab saves them.
            CyraVelConfiguration.DisableStoreAndForward = false;
            CyraVelConfiguration.StoreAndForwardAction = StoreAndForwardBehavior.Store;
            CyraVelConfiguration.LargeSnFMinimum = 100m;
            CyraVelConfiguration.LargeSnFAction = StoreAndForwardBehavior.Reject;
            try
            {
                Assert.True(CyraVelConfiguration.SaveConfiguration());
                // The in-memory values are changed after the save, so only the load can bring the
                // saved ones back.
                CyraVelConfiguration.StoreAndForwardAction = StoreAndForwardBehavior.Ask;
                CyraVelConfiguration.LargeSnFMinimum = null;
                CyraVelConfiguration.LargeSnFAction = null;
                Assert.True(CyraVelConfiguration.LoadConfiguration());

                Assert.Equal(new object[] { StoreAndForwardBehavior.Store, 100m, StoreAndForwardBehavior.Reject },
                    new object[] { CyraVelConfiguration.StoreAndForwardAction, CyraVelConfiguration.LargeSnFMinimum, CyraVelConfiguration.LargeSnFAction });
                // This gives the same outcome as the large-amount test, with the sales in the
                // opposite order, now driven by the loaded settings.
                Assert.Equal(EftResultStatus.Stop, TenderOffline(Sale.Read(Path.Combine(sample, "declined.txt"))).Status);
                Assert.Equal(EftResultStatus.OK, TenderOffline(sale).Status);
                Assert.Equal(new[] { 1001 }, Queue().Select(entry => entry.RmsTransactionNumber));
            }
            finally
            {
                CyraVelConfiguration.LargeSnFMinimum = null;
                CyraVelConfiguration.LargeSnFAction = null;
            }
        }

        [Fact]
        public void OfflinePinPadSale_TakesTheCardFromThePad()
        {
            var payment = TenderOfflineAtThePad("6011000990139424 1129 ROSALIND FRANKLIN");

            Assert.Equal(EftResultStatus.OK, payment.Status);
            // The receipt masks all but the last four digits, while the queue entry holds the
            // number as read from the pad.
            Assert.Contains("Account: ************9424", payment.CardReceipts.Single());
            Assert.Equal("6011000990139424", Queue().Single().AccountNumber);
            var row = new CyraVelRepository().All().Single();
            Assert.Equal("9424", row.AccountLastFour);
            // The row's expiration is the last day of the month given by the pad's expiry field.
            Assert.Equal(new DateTime(2029, 11, 30), row.Expiration);
            // The row is stamped with the terminal's id in the settings.
            Assert.Equal("80012345", (string)Repository.Query("SELECT TerminalID FROM CyraVel").Single().TerminalID);
        }

        [Fact]
        public void OfflineCardChecks_StopACancelledReadAndACardWithAnInvalidBin()
        {
            CyraVelConfiguration.EnableSnFBinValidation = true;
            // The list is comma-separated and may contain spaces. The pad's card starts with
            // 601100, so with validation on it is stopped, just like the cancelled read with a
            // null card.
            CyraVelConfiguration.InvalidSnFBin = "400000, 601100";
            var tenderEntry = (TenderEntry)sale.Transaction.TenderEntryCollection[0];
            try
            {
                Assert.Equal(EftResultStatus.Stop, TenderOfflineAtThePad(null).Status);
                Assert.Equal(EftResultStatus.Stop, TenderOfflineAtThePad("6011000990139424 1129 ROSALIND FRANKLIN").Status);
                Assert.Empty(Queue());

                // At a register without a PIN pad the card is the one keyed on the tender entry.
                CyraVelConfiguration.PhysicalDeviceType = PhysicalDeviceType.HostPay;
                // This card's prefix is not on the list, so the tender goes through and is queued.
                tenderEntry.EncryptedCardData = "5500000000000004";
                Assert.Equal(EftResultStatus.OK, TenderOffline(sale).Status);
                Assert.Equal("0004", Queue().Single().AccountLastFour);
            }
            finally
            {
                CyraVelConfiguration.EnableSnFBinValidation = false;
                CyraVelConfiguration.InvalidSnFBin = null;
            }
        }
    }
}
