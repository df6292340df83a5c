// Part of the example POS host: a sale read from a small text file (see sample/transaction.txt),
// and what the POS records of it in its own tables.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CyraVel.Data.RMS.Models;
using CyraVel.DataAccess;
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;

namespace PosHost
{
    public class Sale
    {
        public Transaction Transaction { get; } = new Transaction();

        public List<(TransactionItem Item, string Description, decimal Price)> Items { get; } = new List<(TransactionItem, string, decimal)>();

        /// <summary>
        /// The card swiped at the terminal: its number, its expiration (MMYY) and the cardholder's name.
        /// </summary>
        public string Card { get; private set; }

        public string CardholderName => Card?.Split(new[] { ' ' }, 3)[2];

        public static Sale Read(string path)
        {
            var sale = new Sale();
            foreach (var line in File.ReadAllLines(path).Where(line => line.Trim().Length > 0 && !line.StartsWith("#")))
            {
                var words = line.Split(' ');
                var rest = string.Join(" ", words.Skip(1));
                switch (words[0])
                {
                    case "number":
                        sale.Transaction.TransactionNumber = int.Parse(rest);
                        break;
                    case "bank":
                        sale.Transaction.Name = rest;
                        break;
                    case "type":
                        sale.Transaction.TransactionType = (TransactionType)System.Enum.Parse(typeof(TransactionType), rest);
                        break;
                    case "original":
                        sale.Transaction.OriginalTransactionId = long.Parse(rest);
                        break;
                    case "customer":
                        sale.Transaction.CustomerId = int.Parse(rest);
                        break;
                    case "item":
                        var item = new TransactionItem { ItemID = words[1], Quantity = double.Parse(words[2], CultureInfo.InvariantCulture) };
                        var price = decimal.Parse(words.Last(), CultureInfo.InvariantCulture);
                        sale.Items.Add((item, string.Join(" ", words.Skip(3).Take(words.Length - 4)), price));
                        sale.Transaction.Items.Add(item);
                        sale.Transaction.TransactionTotal += price * (decimal)item.Quantity;
                        break;
                    case "tender":
                        sale.Transaction.TenderEntryCollection.Add(new TenderEntry
                        {
                            Name = words[1],
                            Type = (TenderType)System.Enum.Parse(typeof(TenderType), words[2]),
                            Amount = decimal.Parse(words[3], CultureInfo.InvariantCulture)
                        });
                        break;
                    case "card":
                        sale.Card = rest;
                        break;
                }
            }
            return sale;
        }

        /// <summary>
        /// What the POS records of the sale in the store database: the transaction in the open
        /// batch (1), its tender entries and its transaction entries, one per item; the batch's
        /// totals, its tender totals and today's sales take the sale.
        /// </summary>
        public void Record()
        {
            using (var connection = Repository.OpenConnection())
            {
                Repository.Execute(connection, "INSERT INTO Transactions (TransactionNumber, BatchNumber, CustomerID, Total) VALUES (@number, 1, @customer, @total)",
                    new { number = Transaction.TransactionNumber, customer = Transaction.CustomerId ?? 0, total = Transaction.TransactionTotal });
                Repository.Execute(connection, "UPDATE Batch SET Sales = Sales + @total, SalesPlusTax = SalesPlusTax + @total, TotalTendered = TotalTendered + @total WHERE BatchNumber = 1",
                    new { total = Transaction.TransactionTotal });
                Repository.Execute(connection, "UPDATE DailySales SET Total = Total + @total WHERE Date = @today AND Type IN (2, 3)",
                    new { total = Transaction.TransactionTotal, today = System.DateTime.Today });
                foreach (var tender in Transaction.TenderEntryCollection)
                {
                    Repository.Execute(connection, "INSERT INTO TenderEntry (TransactionNumber, TenderID, Description, Amount) VALUES (@number, isnull((SELECT TenderId FROM Tender WHERE Description = @name), 0), @name, @amount)",
                        new { number = Transaction.TransactionNumber, name = tender.Name, amount = tender.Amount });
                    Repository.Execute(connection, "UPDATE TenderTotals SET Shift = Shift + @amount WHERE BatchNumber = 1 AND TenderID = isnull((SELECT TenderId FROM Tender WHERE Description = @name), 0)",
                        new { name = tender.Name, amount = tender.Amount });
                }
            }

            foreach (var line in Items)
            {
                new TransactionEntryEntity
                {
                    TransactionNumber = Transaction.TransactionNumber,
                    FullPrice = line.Price,
                    Price = line.Price,
                    Quantity = (float)line.Item.Quantity
                }.Save();
            }
        }

        /// <summary>
        /// Swipes the sale's card at the payment terminal: the EdgeLink PC stand-in beside the
        /// configured EdgeLink PC program reads it from card.txt.
        /// </summary>
        public void SwipeCard(string edgeLinkPcPath)
        {
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(edgeLinkPcPath), "card.txt"), Card ?? "");
        }
    }
}
