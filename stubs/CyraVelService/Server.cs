// Stand-in for the CyraVel payment service. It answers a POST to its address (the connectivity
// check) with OK; GetToken with a new token; TrackSoftware, given one of its tokens, by recording
// the register in registers.txt; and DoPayment, a replayed store-and-forward payment, by a rule on
// its amount and card: up to 500.00 is approved, more is declined, and a return without the card's
// last four digits is declined. Every payment received is kept in payments.txt. AuthorizeMerchant
// authorizes an XpressLink merchant whose web id, terminal id and authorization key stand together
// on a line of merchants.txt in its folder.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Loopback;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyraVelService
{
    public sealed class Server : LoopbackServer
    {
        private const decimal PaymentLimit = 500.00m;
        private const int ReturnRequestType = 3;
        private const string Paths = "/CyraVel/PaymentService.svc/json/";

        private readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();
        private readonly string folder;
        private int transactionCount;

        public Server(int port, string folder) : base(port)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        protected override string Respond(HttpListenerContext context, string body)
        {
            string answer;
            try
            {
                answer = Answer(context, body);
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 400;
                answer = ex.Message;
            }

            context.Response.ContentType = answer.StartsWith("{") ? "application/json" : "text/plain";
            return answer;
        }

        private string Answer(HttpListenerContext context, string body)
        {
            string answer;
            var path = context.Request.Url.AbsolutePath;
            if (path == "/")
            {
                answer = "OK";
            }
            else if (path == Paths + "GetToken")
            {
                var token = Guid.NewGuid().ToString("N");
                tokens[token] = true;
                answer = JsonConvert.SerializeObject(new { Token = token });
            }
            else if (path == Paths + "TrackSoftware")
            {
                var authorization = context.Request.Headers["Authorization"] ?? string.Empty;
                if (!authorization.StartsWith("Bearer ") || !tokens.ContainsKey(authorization.Substring(7)))
                {
                    context.Response.StatusCode = 401;
                    answer = JsonConvert.SerializeObject(new { Result = (object)null, Exception = "Unknown token." });
                }
                else
                {
                    answer = TrackSoftware(JObject.Parse(body));
                }
            }
            else if (path == Paths + "DoPayment")
            {
                answer = DoPayment(body);
            }
            else if (path == Paths + "AuthorizeMerchant")
            {
                var merchant = JObject.Parse(body);
                var credentials = string.Join(" ", (string)merchant["WebId"], (string)merchant["TerminalId"], (string)merchant["AuthKey"]);
                var merchants = Path.Combine(folder, "merchants.txt");
                var success = File.Exists(merchants) && File.ReadAllLines(merchants).Any(line => line.Trim() == credentials);
                answer = JsonConvert.SerializeObject(new { Success = success });
            }
            else
            {
                context.Response.StatusCode = 404;
                answer = "Not found";
            }
            return answer;
        }

        private string TrackSoftware(JObject call)
        {
            var register = (string)call["RegisterNumber"];
            var tracked = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            lock (folder)
            {
                File.AppendAllText(Path.Combine(folder, "registers.txt"), "register " + register + " at " + tracked + Environment.NewLine);
            }
            return JsonConvert.SerializeObject(new { Result = new { RegisterNumber = register, Tracked = tracked }, Exception = (string)null });
        }

        private string DoPayment(string body)
        {
            lock (folder)
            {
                File.AppendAllText(Path.Combine(folder, "payments.txt"), body + Environment.NewLine);
            }

            var request = JObject.Parse(body)["Request"];
            var payment = request["Payment"];
            var invoice = (string)payment["InvoiceNumber"];
            var lastFour = (string)payment["LastFourDigit"];
            decimal amount;
            var isAmount = decimal.TryParse((string)payment["Amount"], NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
            string declined = null;
            if (!isAmount || amount <= 0)
            {
                declined = "DECLINED: no amount";
            }
            else if (amount > PaymentLimit)
            {
                declined = "DECLINED: over " + PaymentLimit.ToString("0.00", CultureInfo.InvariantCulture);
            }
            else if ((int)request["request_type"] == ReturnRequestType && (lastFour == null || lastFour.Length != 4 || !lastFour.All(char.IsDigit)))
            {
                declined = "DECLINED: a return names the card's last four digits";
            }

            var transactionId = Interlocked.Increment(ref transactionCount);
            return JsonConvert.SerializeObject(new
            {
                ResponseCode = declined == null ? "1" : "2",
                ResponseDescription = declined ?? "APPROVED",
                TransactionId = transactionId.ToString(CultureInfo.InvariantCulture),
                Amount = isAmount ? amount : 0,
                ApprovalCode = declined == null ? ApprovalCode(invoice, amount, lastFour) : null,
                ReceiptId = (string)payment["ReqReceiptNumber"]
            });
        }

        /// <summary>
        /// Six hex digits computed from the invoice, the amount and the card.
        /// </summary>
        private static string ApprovalCode(string invoice, decimal amount, string lastFour)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(invoice + "|" + amount.ToString("0.00", CultureInfo.InvariantCulture) + "|" + lastFour));
                return BitConverter.ToString(hash, 0, 3).Replace("-", "");
            }
        }
    }
}
