// Stand-in for the Fenrodex gift card service: a loopback HTTP server that takes the plug-in's
// posted gift card request (FenrodexGiftCardRequest.getPostString(): each field's name, the
// length of its value, a colon and the value) with its merchant token as a bearer token, and
// answers with "Name:value" records separated by ":::". It keeps the gift cards in a balances
// file ("merchant <token>" once, then "card balance state" lines). Rules: a wrong merchant token
// is refused with 401 and an HTML page; ISSUE puts a card not on file (or not active) on file,
// active, with the amount; ACTIVATE does the same for a card on file that is not active yet;
// RELOAD and MERCHANDISE_RETURN add the amount to an active card; REDEEM takes the amount off an
// active card when its balance covers it and declines it otherwise; CASH_OUT pays out the whole
// balance of an active card that has one; BALANCE_INQUIRY gives an active card's balance; REVERSE
// takes back its PreviousChargeType's amount. Other charge types, and requests without a card or
// an amount they need, are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Loopback;

namespace FenrodexGateway
{
    public sealed class Gateway : LoopbackServer
    {
        private const string Approved = "1", Declined = "2", Refused = "3";

        private readonly string balancesFile;

        public Gateway(int port, string balancesFile) : base(port)
        {
            this.balancesFile = balancesFile;
        }

        protected override string Respond(HttpListenerContext context, string body)
        {
            var lines = File.ReadAllLines(balancesFile).ToList();
            var merchant = lines.FirstOrDefault(line => line.StartsWith("merchant "))?.Substring("merchant ".Length).Trim();
            string reply;
            if (context.Request.Headers["Authorization"] != "Bearer " + merchant)
            {
                context.Response.StatusCode = 401;
                context.Response.ContentType = "text/html";
                reply = "<html><head><title>401 Unauthorized</title></head><body><h1>Unauthorized</h1><p>The merchant token is not known.</p></body></html>";
            }
            else
            {
                context.Response.ContentType = "text/plain";
                try
                {
                    reply = Answer(Fields(body), lines);
                }
                catch (Exception)
                {
                    reply = Reply(Refused, "The request's fields could not be read.", null);
                }
            }
            return reply;
        }

        /// <summary>
        /// The posted fields: a name (letters, and the digit of Track1 and Track2), the length of
        /// the value, a colon, then the value.
        /// </summary>
        private static Dictionary<string, string> Fields(string body)
        {
            var fields = new Dictionary<string, string>();
            var position = 0;
            while (position < body.Length)
            {
                var start = position;
                while (position < body.Length && !char.IsDigit(body[position]))
                {
                    position++;
                }
                if (body.Substring(start, position - start) == "Track")
                {
                    position++;
                }
                var name = body.Substring(start, position - start);
                var colon = body.IndexOf(':', position);
                var length = int.Parse(body.Substring(position, colon - position));
                fields[name] = body.Substring(colon + 1, length);
                position = colon + 1 + length;
            }

            return fields;
        }

        private string Answer(Dictionary<string, string> fields, List<string> lines)
        {
            string Field(string name) => fields.TryGetValue(name, out var value) ? value : "";

            var chargeType = Field("ChargeType");
            var card = Field("Pan");
            if (card.Length == 0)
            {
                card = new string(Field("Track2").TrimStart(';').TakeWhile(char.IsDigit).ToArray());
            }
            if (card.Length == 0)
            {
                return Reply(Refused, "No card number was sent.", null);
            }

            var index = lines.FindIndex(line => line.Split(' ')[0] == card);
            var balance = index < 0 ? 0m : decimal.Parse(lines[index].Split(' ')[1], CultureInfo.InvariantCulture);
            var active = index >= 0 && lines[index].Split(' ')[2] == "ACTIVE";
            decimal.TryParse(Field("ChargeTotal"), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
            var needsAmount = chargeType != "CASH_OUT" && chargeType != "BALANCE_INQUIRY";
            if (needsAmount && amount <= 0)
            {
                return Reply(Refused, "No amount was sent.", null);
            }

            if (chargeType == "ISSUE" || chargeType == "ACTIVATE")
            {
                if (active)
                {
                    return Reply(Declined, "The card is already active.", card, balance: balance);
                }
                if (index < 0 && chargeType == "ACTIVATE")
                {
                    return Reply(Declined, "The card is not known.", card);
                }
                return Keep(lines, index, card, amount, amount);
            }

            if (!active)
            {
                return Reply(Declined, "The card is not active.", card);
            }

            switch (chargeType)
            {
                case "RELOAD":
                case "MERCHANDISE_RETURN":
                    return Keep(lines, index, card, balance + amount, amount);
                case "REDEEM":
                    return amount <= balance
                        ? Keep(lines, index, card, balance - amount, amount)
                        : Reply(Declined, "Insufficient funds: the card's balance is " + Money(balance) + ".", card, balance: balance);
                case "CASH_OUT":
                    return balance > 0
                        ? Keep(lines, index, card, 0, balance)
                        : Reply(Declined, "The card has no balance.", card, balance: 0);
                case "BALANCE_INQUIRY":
                    return Reply(Approved, "APPROVED", card, balance: balance);
                case "REVERSE":
                    var previous = Field("PreviousChargeType");
                    var taken = previous == "REDEEM" ? -amount : previous == "ISSUE" || previous == "ACTIVATE" || previous == "RELOAD" || previous == "MERCHANDISE_RETURN" ? amount : 0;
                    if (taken == 0 || taken > balance)
                    {
                        return Reply(Declined, "The " + previous + " can't be reversed.", card, balance: balance);
                    }
                    return Keep(lines, index, card, balance - taken, amount, (previous == "ISSUE" || previous == "ACTIVATE") && balance == taken);
                default:
                    return Reply(Refused, "The charge type " + chargeType + " is not taken.", card, balance: balance);
            }
        }

        /// <summary>
        /// Keeps the card's new balance (the card put on file when it is new) and approves.
        /// </summary>
        private string Keep(List<string> lines, int index, string card, decimal balance, decimal approved, bool inactive = false)
        {
            var line = string.Join(" ", card, Money(balance), inactive ? "INACTIVE" : "ACTIVE");
            if (index < 0)
            {
                lines.Add(line);
            }
            else
            {
                lines[index] = line;
            }
            File.WriteAllLines(balancesFile, lines);
            return Reply(Approved, "APPROVED", card, approved, balance);
        }

        private static string Reply(string code, string text, string card, decimal? approved = null, decimal? balance = null)
        {
            var records = new List<string>
            {
                "ResponseCode:" + code,
                "ResponseCodeText:" + text,
                "TransactionState:" + (code == Approved ? "COMPLETED" : "DECLINED"),
                "AccountCurrency:USD",
                "TimeStamp:" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
            };
            if (card != null)
            {
                records.Add("Pan:" + new string('*', Math.Max(0, card.Length - 4)) + card.Substring(Math.Max(0, card.Length - 4)));
            }
            if (approved != null)
            {
                records.Add("ApprovedAmount:" + Money(approved.Value));
            }
            if (balance != null)
            {
                records.Add("RemainingBalance:" + Money(balance.Value));
            }
            return string.Join(":::", records);
        }

        private static string Money(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
