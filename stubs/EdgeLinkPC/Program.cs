// Stand-in for EdgeLink PC, the program that runs a card transaction at the payment terminal.
// The plug-in runs it with the transaction as "/NAME:value" arguments; it writes its reply, '~'
// delimited, to the file named by /OUTPUTFILE. The card swiped at the terminal is read from
// card.txt beside the program ("number MMYY name"), and each approved transaction is kept in
// approved.txt beside it. Rules: a SALE (on the card on file its payer data names, the card read on
// the PIN pad whose track two it is given, or the swiped card) is approved up to 500.00 and declined above; a RETURN of an original sale approved here is
// approved up to what is left of the sale's amount, one without its sale up to 200.00; a VOID of
// an approved transaction not voided yet is approved; MANAGED_PAYER_DATA records the card its payer
// data names; an ADJUSTSALE of a sale approved here, not voided, is approved when its new amount is
// the sale's amount and its gratuity, and the new amount is then the sale's amount.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace EdgeLinkPC
{
    public static class Program
    {
        private const decimal SaleLimit = 500.00m;

        private const decimal IndependentReturnLimit = 200.00m;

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
            var amount = decimal.Parse(Value(parameters, "TOTALAMOUNT") ?? Value(parameters, "AMOUNT") ?? "0", CultureInfo.InvariantCulture);
            var approved = Approved();
            var originalTransaction = Value(parameters, "ORIGINALTRANSACTIONNUMBER");
            string[] card;
            switch (transactionType)
            {
                case "SALE":
                    card = SavedCard(parameters) ?? TrackCard(parameters) ?? ReadCard();
                    if (card == null)
                    {
                        return "-500~No card was presented at the terminal";
                    }
                    return amount > SaleLimit
                        ? Declined(Text(amount) + " is over the card's limit")
                        : Approve(approved, parameters, transactionType, amount, card, "-");

                case "RETURN":
                    if (Value(parameters, "DEPENDENTRETURN") != "1")
                    {
                        card = ReadCard();
                        if (card == null)
                        {
                            return "-500~No card was presented at the terminal";
                        }
                        return amount > IndependentReturnLimit
                            ? Declined(Text(amount) + " is over the limit of a refund without its sale")
                            : Approve(approved, parameters, transactionType, amount, card, "-");
                    }
                    var sale = approved.FirstOrDefault(line => line[0] == originalTransaction && line[1] == "SALE");
                    if (sale == null || Voided(approved, sale[0]))
                    {
                        return Declined("the original sale " + originalTransaction + " was not approved here");
                    }
                    var refunded = approved.Where(line => line[1] == "RETURN" && line[6] == sale[0] && !Voided(approved, line[0])).Sum(line => decimal.Parse(line[2], CultureInfo.InvariantCulture));
                    return amount + refunded > SaleAmount(approved, sale)
                        ? Declined("the refunds are over the original sale's amount")
                        : Approve(approved, parameters, transactionType, amount, CardOf(sale), sale[0]);

                case "VOID":
                    var original = approved.FirstOrDefault(line => line[0] == originalTransaction && line[1] != "VOID");
                    if (original == null || Voided(approved, original[0]))
                    {
                        return Declined("transaction " + originalTransaction + " cannot be voided");
                    }
                    return Approve(approved, parameters, transactionType, SaleAmount(approved, original), CardOf(original), original[0]);

                case "ADJUSTSALE":
                    var adjusted = approved.FirstOrDefault(line => line[0] == originalTransaction && line[1] == "SALE");
                    if (adjusted == null || Voided(approved, adjusted[0]))
                    {
                        return Declined("the sale " + originalTransaction + " was not approved here");
                    }
                    var gratuity = decimal.Parse(Value(parameters, "TIPAMOUNT") ?? "0", CultureInfo.InvariantCulture);
                    return amount != SaleAmount(approved, adjusted) + gratuity
                        ? Declined(Text(amount) + " is not the sale's amount and the gratuity " + Text(gratuity))
                        : Approve(approved, parameters, transactionType, amount, CardOf(adjusted), adjusted[0]);

                case "MANAGED_PAYER_DATA":
                    card = SavedCard(parameters);
                    return card == null ? Declined("no payer data was given") : Approve(approved, parameters, transactionType, amount, card, "-");

                default:
                    return "901~Transaction type " + transactionType + " is not supported";
            }
        }

        /// <summary>
        /// Keeps the approval and answers it as a successful reply with the extended entry data;
        /// the reply's account id is the card, encoded.
        /// </summary>
        private static string Approve(List<string[]> approved, IDictionary<string, string> parameters, string transactionType, decimal amount, string[] card, string originalTransactionId)
        {
            var sequence = approved.Count + 1;
            var transactionId = "EL" + sequence.ToString("D6");
            var approvalCode = ApprovalCode(transactionId + Text(amount) + card[0]);
            File.AppendAllText(Path.Combine(Folder, "approved.txt"), string.Join(" ", transactionId, transactionType, Text(amount), card[0], card[1], approvalCode, originalTransactionId, card[2]) + Environment.NewLine);

            // The fields of the extended entry data, by their position in its header.
            var fields = new string[35];
            fields[0] = new string('*', card[0].Length - 4) + card[0].Substring(card[0].Length - 4);
            fields[1] = card[1];
            fields[2] = approvalCode;
            fields[3] = card[0].StartsWith("4") ? "8" : card[0].StartsWith("5") ? "9" : "";
            fields[4] = "SWIPED";
            fields[5] = "Swiped";
            fields[6] = card[2];
            fields[11] = Text(amount);
            fields[16] = sequence.ToString();
            fields[18] = Value(parameters, "MID") ?? "";
            fields[19] = transactionId;
            fields[20] = DateTime.Now.ToString("yyyyMMddHHmmss");
            fields[21] = "1";
            fields[23] = "0";
            fields[24] = "N";
            var values = fields.Select(field => field ?? "").ToArray();
            var header = string.Concat(values.Select(value => value.Length.ToString("D4")));
            var accountId = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join(" ", card)));

            return "3~" + transactionType + "~result~" + header.PadRight(668) + string.Concat(values) + "~" + accountId + "~";
        }

        private static string Declined(string reason)
        {
            return "1~DECLINED: " + reason;
        }

        /// <summary>
        /// The approved transactions: id, type, amount, card number, expiration, approval code, the
        /// transaction it takes back or adjusts ("-" for none) and the cardholder's name.
        /// </summary>
        private static List<string[]> Approved()
        {
            var approvedFile = Path.Combine(Folder, "approved.txt");
            return File.Exists(approvedFile)
                ? File.ReadAllLines(approvedFile).Select(line => line.Split(new[] { ' ' }, 8)).ToList()
                : new List<string[]>();
        }

        /// <summary>
        /// What an approved transaction amounts to now: the new amount of its latest adjustment, or
        /// its own amount.
        /// </summary>
        private static decimal SaleAmount(List<string[]> approved, string[] approvedLine)
        {
            var adjustment = approved.LastOrDefault(line => line[1] == "ADJUSTSALE" && line[6] == approvedLine[0]);
            return decimal.Parse((adjustment ?? approvedLine)[2], CultureInfo.InvariantCulture);
        }

        private static bool Voided(List<string[]> approved, string transactionId)
        {
            return approved.Any(line => line[1] == "VOID" && line[6] == transactionId);
        }

        private static string[] CardOf(string[] approvedLine)
        {
            return new[] { approvedLine[3], approvedLine[4], approvedLine[7] };
        }

        /// <summary>
        /// The card on file that the command's payer data names by the account id this program
        /// gave it, whose first word is the card, encoded.
        /// </summary>
        private static string[] SavedCard(IDictionary<string, string> parameters)
        {
            var match = Regex.Match(Value(parameters, "MANAGEDPAYERDATA") ?? "", "<AccountId>\\s*([^<\\s]+)");
            if (!match.Success)
            {
                return null;
            }
            var words = Encoding.UTF8.GetString(Convert.FromBase64String(match.Groups[1].Value)).Split(new[] { ' ' }, 3);
            return words.Length == 3 ? words : null;
        }

        /// <summary>
        /// The card the PIN pad read, from its track two (";number=YYMM...?"); its name is not on
        /// track two.
        /// </summary>
        private static string[] TrackCard(IDictionary<string, string> parameters)
        {
            var match = Regex.Match(Value(parameters, "TRACK2") ?? "", "^;(\\d+)=(\\d{2})(\\d{2})");
            return match.Success ? new[] { match.Groups[1].Value, match.Groups[3].Value + match.Groups[2].Value, "" } : null;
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

        private static string Text(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string Value(IDictionary<string, string> parameters, string name)
        {
            string value;
            return parameters.TryGetValue(name, out value) ? value : null;
        }
    }
}
