// Stand-in for EdgeLink PC, the program that runs a card transaction at the payment terminal.
// The plug-in runs it with the transaction as "/NAME:value" arguments; it writes its reply, '~'
// delimited, to the file named by /OUTPUTFILE. The card swiped at the terminal is read from
// card.txt beside the program ("number MMYY name"), and each approved transaction is kept in
// approved.txt beside it. Rules: a SALE is approved up to 500.00 and declined above.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace EdgeLinkPC
{
    public static class Program
    {
        private const decimal SaleLimit = 500.00m;

        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static int Main(string[] args)
        {
            var parameters = args.Where(arg => arg.StartsWith("/") && arg.Contains(":"))
                .ToDictionary(arg => arg.Substring(1, arg.IndexOf(':') - 1).ToUpperInvariant(), arg => arg.Substring(arg.IndexOf(':') + 1));
            string outputFile;
            if (!parameters.TryGetValue("OUTPUTFILE", out outputFile))
            {
                Console.Error.WriteLine("usage: EdgeLinkPC.exe \"/TRANSACTIONTYPE:SALE\" \"/AMOUNT:12.50\" ... \"/OUTPUTFILE:reply.txt\"");
                return 2;
            }

            File.WriteAllText(outputFile, Reply(parameters));
            return 0;
        }

        private static string Reply(IDictionary<string, string> parameters)
        {
            var transactionType = Value(parameters, "TRANSACTIONTYPE");
            if (transactionType != "SALE")
            {
                return "901~Transaction type " + transactionType + " is not supported";
            }

            var card = ReadCard();
            if (card == null)
            {
                return "-500~No card was presented at the terminal";
            }

            var amount = decimal.Parse(Value(parameters, "TOTALAMOUNT") ?? Value(parameters, "AMOUNT"), CultureInfo.InvariantCulture);
            if (amount > SaleLimit)
            {
                return "1~DECLINED: " + amount.ToString("0.00", CultureInfo.InvariantCulture) + " is over the card's limit";
            }

            return Approve(parameters, transactionType, amount, card);
        }

        /// <summary>
        /// Keeps the approval and answers it as a successful reply with the extended entry data.
        /// </summary>
        private static string Approve(IDictionary<string, string> parameters, string transactionType, decimal amount, string[] card)
        {
            var approvedFile = Path.Combine(Folder, "approved.txt");
            var sequence = (File.Exists(approvedFile) ? File.ReadAllLines(approvedFile).Length : 0) + 1;
            var transactionId = "EL" + sequence.ToString("D6");
            var amountText = amount.ToString("0.00", CultureInfo.InvariantCulture);
            var approvalCode = ApprovalCode(transactionId + amountText + card[0]);
            File.AppendAllText(approvedFile, string.Join(" ", transactionId, transactionType, amountText, card[0].Substring(card[0].Length - 4), approvalCode) + Environment.NewLine);

            // The fields of the extended entry data, by their position in its header.
            var fields = new string[35];
            fields[0] = new string('*', card[0].Length - 4) + card[0].Substring(card[0].Length - 4);
            fields[1] = card[1];
            fields[2] = approvalCode;
            fields[3] = card[0].StartsWith("4") ? "8" : card[0].StartsWith("5") ? "9" : "";
            fields[4] = "SWIPED";
            fields[5] = "Swiped";
            fields[6] = card[2];
            fields[11] = amountText;
            fields[16] = sequence.ToString();
            fields[18] = Value(parameters, "MID") ?? "";
            fields[19] = transactionId;
            fields[20] = DateTime.Now.ToString("yyyyMMddHHmmss");
            fields[21] = "1";
            fields[23] = "0";
            fields[24] = "N";
            var values = fields.Select(field => field ?? "").ToArray();
            var header = string.Concat(values.Select(value => value.Length.ToString("D4")));

            return "3~" + transactionType + "~result~" + header + "~" + header.PadRight(668) + string.Concat(values) + "~";
        }

        /// <summary>
        /// Six characters computed from the transaction, the amount and the card.
        /// </summary>
        private static string ApprovalCode(string seed)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(seed)).Take(3).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// The card swiped at the terminal: its number, its expiration (MMYY) and the cardholder's
        /// name; null when none was.
        /// </summary>
        private static string[] ReadCard()
        {
            var cardFile = Path.Combine(Folder, "card.txt");
            if (!File.Exists(cardFile))
            {
                return null;
            }
            var words = File.ReadAllText(cardFile).Trim().Split(new[] { ' ' }, 3);
            return words.Length == 3 ? words : null;
        }

        private static string Value(IDictionary<string, string> parameters, string name)
        {
            string value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }
    }
}
