/*
 * Runs the plug-in's hook methods against a throwaway copy of the sample store. SampleStore builds
 * that store in its constructor and undoes it in Dispose. It copies the sample settings into a new
 * temp folder and prepares the store there. It starts a payment service on a free loopback port
 * and gives the store its address, then reads the sample sale and starts the plug-in. xUnit makes
 * a new test-class instance for each test, so each test gets its own folder and service. Tests
 * never run in parallel, and all classes share the "Settings files" collection, because the
 * settings file, ApplicationController.GetInstance() and HookDataIntermediary.Instance are reached
 * process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Collection;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Hooks;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Configuration;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Repositories;
using PosHost;
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyraVel.Tests
{
    /// <summary>
    /// The sample store and sale in a new folder, prepared as the example host prepares them, with
    /// the payment service's stand-in at its address, and the plug-in started.
    /// </summary>
    public abstract class SampleStore : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this backup exists before
        /// Store.Prepare or the plug-in touch the settings.
        /// </summary>
        private readonly SettingsFileBackup settings = new SettingsFileBackup("CyraVel.xml");
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so files one test writes are not seen by another.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "cyravel-" + Guid.NewGuid().ToString("N"));
        protected readonly string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
        protected readonly ApplicationController plugIn = ApplicationController.GetInstance();
        protected readonly Sale sale;
        protected readonly CyraVelService.Server service;

        /// <summary>
        /// The order of steps matters. The settings are copied before Store.Prepare runs on the
        /// folder, and the service is started before its Address is passed to Store.SetService. The
        /// plug-in starts last, after the store, the service address and the sale are in place.
        /// </summary>
        protected SampleStore()
        {
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(sample, "settings.txt"), Path.Combine(folder, "settings.txt"));
            Store.Prepare(folder);
            // The service keeps its files in a "service" subfolder, so they go away with the test
            // folder.
            service = new CyraVelService.Server(FreePort(), Path.Combine(folder, "service"));
            service.Start();
            Store.SetService("payment", service.Address);
            sale = Sale.Read(Path.Combine(sample, "transaction.txt"));
            plugIn.Start();
        }

        /// <summary>
        /// A port that nothing listens on now, for a stand-in started in process.
        /// </summary>
        protected static int FreePort()
        {
            // Binding to port 0 makes the OS choose an unused port. The listener is stopped at
            // once so the caller can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Disposes the service and the settings backup, then deletes the folder. The recursive
        /// delete (true) also removes subfolders such as Signatures and the printer output files.
        /// </summary>
        public void Dispose()
        {
            service.Dispose();
            settings.Dispose();
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The hooks as the example host calls them, on the sample store and sale in a new folder.
    /// </summary>
    [Collection("Settings files")]
    public class HookTests : SampleStore
    {
        [Fact]
        public void TransactionStart_MarksTheTransactionUncommittedInTheCache()
        {
            // Ticks are read before the hook so that LastPollTicks can be checked to fall between
            // this value and the ticks read after the call.
            var before = DateTime.UtcNow.Ticks;

            Assert.True(plugIn.TransactionStarted(sale.Transaction));

            // 1001 is the sample sale's transaction number, which the other tests also look up.
            var cached = new TransactionCacheRepository(CyraVelConfiguration.OfflineDatabasePath).ByTransactionNumber(1001);
            Assert.False(cached.IsCommitted);
            Assert.Equal("Sale", cached.TransactionType);
            Assert.InRange(cached.LastPollTicks, before, DateTime.UtcNow.Ticks);
        }

        [Fact]
        public void Receipt_WritesTheSignatureRecordsItOnTheEntryAndPrints()
        {
            // Records the sale first, so that entry 1001 exists for the receipt hook to put the
            // signature comment on.
            sale.Record();
            // The receipt hook gets the signature images and chit receipts from the shared
            // HookDataIntermediary instance, so the test places them there before calling it.
            HookDataIntermediary.Instance.BitMapVariable = new List<byte[]> { RcmService.PinPad.Signature(sale.CardholderName) };
            HookDataIntermediary.Instance.ChitReceipts = new ChitReceipts
            {
                TransactionNumber = 1001,
                ReceiptUnits = new[] { new ReceiptUnit { TenderAmount = 19.00m, SplitCardHolderInfo = "PA501" } }
            };

            Assert.True(plugIn.PrintReceipt(sale.Transaction));

            // Single() requires that exactly one signature file was written under Signatures.
            var signatureFile = Directory.GetFiles(Path.Combine(folder, "Signatures")).Single();
            Assert.Equal(300, new System.Drawing.Bitmap(signatureFile).Width);
            Assert.Equal("Signature: " + signatureFile, new TransactionEntryRepository().ByTransactionNumber(1001).Comment);
            // The printer's output ends up in a text file in the test folder named after the
            // device.
            var printed = File.ReadAllText(Path.Combine(folder, "O.P.O.S. Printer.txt"));
            Assert.Contains("PA501 19.00", printed);
            Assert.Contains("Signature: " + signatureFile, printed);
            // PrintReceipt clears the shared chit receipts after printing them.
            Assert.Null(HookDataIntermediary.Instance.ChitReceipts);
        }

        [Fact]
        public void CustomerDisplay_ShowsTheScannedItems()
        {
            foreach (var line in sale.Items)
            {
                // The amount shown is the line price times its quantity.
                Assert.True(plugIn.ItemScanned(line.Description, line.Price * (decimal)line.Item.Quantity));
            }

            var shown = File.ReadAllLines(Path.Combine(folder, Store.LineDisplayName + ".txt"));
            // Each scanned item clears the display before its line is shown, so two items give
            // four lines: a clear marker, then the item, twice.
            Assert.Equal(new[] { "--- clear ---", "Coffee mug 12.50", "--- clear ---", "Green tea 6.50" }, shown);
        }

        [Fact]
        public void TenderChecks_DropBlockedTendersAndFindTheStoreAccount()
        {
            // Of the sample transaction's tenders, only PA501 is left after blocked tenders are
            // filtered out.
            Assert.Equal(new[] { "PA501" }, plugIn.FilterBlockedTenders(sale.Transaction).Select(tender => tender.Name));
            Assert.True(plugIn.IsStoreAccount(sale.Transaction));
            // IsStoreAccount goes by the transaction's Name, so renaming it to AMEX makes the
            // check false.
            sale.Transaction.Name = "AMEX";
            Assert.False(plugIn.IsStoreAccount(sale.Transaction));
            Assert.False(plugIn.IsRmsOffline());
        }

        [Fact]
        public void DependentReturn_WithoutItsCardSaleIsRefused()
        {
            var refund = new Transaction { TransactionNumber = 1002, TransactionType = TransactionType.Return };
            refund.TenderEntryCollection.Add(new TenderEntry { Name = "PA501", Type = TenderType.CC, Amount = -19.00m });
            var requests = new LinkedList<EftRequest>(new[] { new EftRequest { TenderedAmount = 19.00m } });

            // A -19.00 card refund checked against a single 19.00 request is not a mismatch.
            // Adding a second request of 5.00 makes the requests no longer match the refund.
            Assert.False(plugIn.DependentReturnMismatch(refund, requests));
            requests.AddLast(new EftRequest { TenderedAmount = 5.00m });
            Assert.True(plugIn.DependentReturnMismatch(refund, requests));
        }

        [Fact]
        public void FixedSizeQueue_DropsTheOldestPastItsSize()
        {
            // Capacity is 2, so enqueueing "third" pushes out "first". The count stays 2 and the
            // oldest item left is "second".
            var queue = new FixedSizeQueue<string>(2);
            queue.Enqueue("first");
            queue.Enqueue("second");
            queue.Enqueue("third");

            Assert.Equal(2, queue.Count());
            Assert.Equal("second", queue.Dequeue());
        }
    }
}
