// The example POS host: it does the POS's part and no more. It prepares its store in a folder,
// starts the plug-in, and calls its hook methods in the POS's order for the sale in a transaction
// file, printing what each returned and what it wrote: the sale's card tender is paid at the
// terminal, or its EBT tender through HostPay, before the receipt; after it the sale's tip may be
// adjusted. With "replay" in place of the file, it sends the store-and-forward queue on to the
// payment service.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Repositories;

namespace PosHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var option = args.Length > 2 ? args[2] : null;
            if (args.Length < 2 || option != null && !(option == "remove-card" && args.Length == 3 || option == "tip" && args.Length == 4))
            {
                Console.Error.WriteLine("usage: PosHost.exe <store folder> <transaction file> [remove-card | tip <amount>] | replay");
                return 2;
            }

            var folder = Path.GetFullPath(args[0]);
            Store.Prepare(folder);
            var plugIn = ApplicationController.GetInstance();
            plugIn.Start();
            plugIn.TrackSoftware();
            if (args[1] == "replay")
            {
                return Replay(plugIn);
            }
            var sale = Sale.Read(args[1]);
            var transaction = sale.Transaction;

            Console.WriteLine("transaction start: " + plugIn.TransactionStarted(transaction));
            var cached = new TransactionCacheRepository(CyraVelConfiguration.OfflineDatabasePath).ByTransactionNumber(transaction.TransactionNumber);
            Console.WriteLine($"  cache: transaction {cached.TransactionNumber}, committed {cached.IsCommitted}, type {cached.TransactionType}, ticks {cached.LastPollTicks}");

            foreach (var line in sale.Items)
            {
                Console.WriteLine($"customer display ({line.Description}): " + plugIn.ItemScanned(line.Description, line.Price * (decimal)line.Item.Quantity));
            }
            Console.WriteLine("  line display shows:");
            Console.Write(File.ReadAllText(Path.Combine(folder, Store.LineDisplayName + ".txt")));

            Console.WriteLine("tenders offered: " + string.Join(", ", plugIn.FilterBlockedTenders(transaction).Select(tender => tender.Name)));
            Console.WriteLine("store account: " + plugIn.IsStoreAccount(transaction));
            Console.WriteLine("store database offline: " + plugIn.IsRmsOffline());
            if (transaction.IsVoidTransaction)
            {
                Console.WriteLine("online for the void: " + plugIn.IsOnlineForVoid(transaction));
            }

            sale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            var payment = plugIn.TenderTransaction(transaction);
            Console.WriteLine("tender: " + payment.Status);
            Console.WriteLine("  payment service reached: " + payment.ConnectionOnlineForDuration);
            foreach (var result in payment.EftResult)
            {
                Console.WriteLine($"  {result.TenderName} {result.TenderedAmount:0.00}: {result.Status} ({result.ResponseText}), approval code {result.ApprovalCode}, reference {result.ReferenceId}");
            }
            foreach (var row in new CyraVelRepository().All().Where(row => row.TransactionNumber == transaction.TransactionNumber))
            {
                Console.WriteLine($"  CyraVel row {row.Id}: {row.RequestType} {row.AuthorizedAmount:0.00} of {row.RequestedAmount:0.00} on card {row.AccountLastFour} expiring {row.Expiration:MM/yy}, approval code {row.ApprovalCode}, reference {row.ReferenceId}, processor {row.PaymentProcessorType}"
                    + (row.ParentId != 0 ? $", takes back row {row.ParentId}" : "") + (row.ManagedPayerDataId != null ? $", card on file {row.ManagedPayerDataId}" : ""));
            }

            foreach (var entry in new StoreAndForwardRepository(CyraVelConfiguration.OfflineDatabasePath).All().Where(entry => entry.RmsTransactionNumber == transaction.TransactionNumber))
            {
                Console.WriteLine($"  stored for forwarding: entry {entry.Id}, {entry.Status}, {entry.TenderedAmount}, captured {DateTimeOffset.FromUnixTimeSeconds(entry.CaptureDate).LocalDateTime:yyyy-MM-dd HH:mm:ss}");
            }

            if (payment.Status != EftResultStatus.OK && payment.Status != EftResultStatus.Partial)
            {
                plugIn.ClearCancelledTenders(transaction, payment);
                Console.WriteLine("  declined: the tenders are cleared (" + transaction.TenderEntryCollection.Count + " left) and no receipt is printed");
                return 1;
            }

            sale.Record();
            Console.WriteLine("receipt: " + plugIn.PrintReceipt(transaction));
            Console.WriteLine("  transaction entry comment: " + new TransactionEntryRepository().ByTransactionNumber(transaction.TransactionNumber)?.Comment);
            Console.WriteLine("  printed:");
            Console.Write(File.ReadAllText(Path.Combine(folder, CyraVelConfiguration.OposPrinterName + ".txt")));

            if (option == "tip")
            {
                // The cashier enters the sale's number, the card's last four digits and the tip on
                // the tips screen.
                var cardNumber = sale.Card.Split(' ')[0];
                var lastFour = cardNumber.Substring(cardNumber.Length - 4);
                var adjusted = plugIn.AdjustTip(transaction.TransactionNumber, lastFour, decimal.Parse(args[3], CultureInfo.InvariantCulture));
                Console.WriteLine($"tip adjustment ({args[3]} on card {lastFour}): {adjusted.Status} ({adjusted.ResponseText}), approval code {adjusted.ApprovalCode}");
                PrintTotals(transaction.TransactionNumber, lastFour);
            }

            if (transaction.CustomerId != null)
            {
                PrintCardsOnFile(plugIn, transaction.CustomerId.Value);
                if (option == "remove-card")
                {
                    plugIn.RemoveCardOnFile(transaction);
                    Console.WriteLine("card on file removed");
                    PrintCardsOnFile(plugIn, transaction.CustomerId.Value);
                }
            }
            return 0;
        }

        /// <summary>
        /// The sale's payment, its tips payment and tender entry, and the store's totals.
        /// </summary>
        private static void PrintTotals(int transactionNumber, string lastFour)
        {
            foreach (var row in new CyraVelRepository().All().Where(row => row.TransactionNumber == transactionNumber))
            {
                Console.WriteLine($"  CyraVel row {row.Id}: {row.RequestType} {row.AuthorizedAmount:0.00}, tip {row.Tip:0.00}");
            }
            foreach (var tipsPayment in new TipsPaymentsRepository().ByTransactionNumber(transactionNumber))
            {
                Console.WriteLine($"  tips payment {tipsPayment.Id}: tender entry {tipsPayment.TransactionEntryId}, tip {tipsPayment.TipAmount:0.00}");
            }
            var tenderEntry = new TenderEntryRepository().ByTransactionNumberAndAccountLastFour(transactionNumber, lastFour);
            Console.WriteLine($"  tender entry {tenderEntry?.Id} {tenderEntry?.Description}: {tenderEntry?.Amount:0.00}");
            foreach (var tenderTotals in new TenderTotalsRepository().All())
            {
                Console.WriteLine($"  tender totals of batch {tenderTotals.BatchNumber}, tender {tenderTotals.TenderId}: {tenderTotals.Shift:0.00}");
            }
            foreach (var batch in new BatchRepository().All())
            {
                Console.WriteLine($"  batch {batch.BatchNumber}: sales {batch.Sales:0.00}, with tax {batch.SalesPlusTax:0.00}, tendered {batch.TotalTendered:0.00}");
            }
            foreach (var dailySales in new DailySalesRepository().All())
            {
                Console.WriteLine($"  daily sales {dailySales.Date:yyyy-MM-dd} of {(dailySales.Type == 2 ? "cashier" : dailySales.Type == 3 ? "register" : "item")} {dailySales.TypeId}: {dailySales.Total:0.00}");
            }
        }

        private static void PrintCardsOnFile(ApplicationController plugIn, int customerId)
        {
            var cards = plugIn.CardsOnFile(customerId);
            Console.WriteLine($"cards on file of customer {customerId}: {cards.Count}");
            foreach (var card in cards)
            {
                Console.WriteLine($"  card on file {card.Id}: {card.CardHolderName}, card {card.AccountLastFour} expiring {card.AccountExpiration}");
            }
        }

        /// <summary>
        /// Sends the store-and-forward queue on to the payment service and prints each entry's
        /// outcome; exits with 1 when one failed.
        /// </summary>
        private static int Replay(ApplicationController plugIn)
        {
            var statistics = plugIn.ProcessStoreAndForwardEntries();
            Console.WriteLine($"store and forward: {statistics.TotalCount} sent, {statistics.SuccessfulCount} processed, {statistics.FailedCount} failed");
            foreach (var sent in statistics.Transactions)
            {
                Console.WriteLine($"  entry {sent.Id} (invoice {sent.InvoiceNumber}) {sent.TenderedAmount}: "
                    + (sent.PosTransactionResendSuccessful == true ? "processed, approval code " + sent.ApprovalCode : "failed (" + sent.ErrorReason + ")"));
            }
            Console.WriteLine("  the queue as the settings show it:");
            foreach (var entry in plugIn.StoreAndForwardEntries() ?? new StoreAndForwardDisplayEntry[0])
            {
                Console.WriteLine($"    {entry.TransactionId} {entry.TransactionType} {entry.Amount} {entry.TransactionResponse}");
            }
            return statistics.FailedCount == 0 ? 0 : 1;
        }
    }
}
