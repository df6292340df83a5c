// Stand-in for the HostPay web API: a loopback HTTP server that takes the plug-in's JSON payload
// (account token, work order id, parameters by label) and answers it in JSON. It keeps an EBT
// balance per account token in a balances file ("token SNAP-balance cash-balance" lines) and
// writes each authorization it answers to authorizations.txt beside that file. Rules: a token the
// file does not hold, a request that is not an Authorization, or an EBTOperationType other than
// SNAP or CASH is refused with an error message; an AuthorizationAmount within the balance of the
// operation type is approved, the balance lowered, with an approval code computed from the
// request; an amount over it is declined as insufficient funds.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Loopback;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HostPayGateway
{
    public sealed class Gateway : LoopbackServer
    {
        private readonly string balancesFile;
        private readonly string journalFile;

        public Gateway(int port, string balancesFile) : base(port)
        {
            this.balancesFile = balancesFile;
            journalFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(balancesFile)), "authorizations.txt");
        }

        protected override string Respond(HttpListenerContext context, string body)
        {
            context.Response.ContentType = "application/json";
            return Answer(body);
        }

        private string Answer(string payload)
        {
            var request = JObject.Parse(payload);
            var token = (string)request["accountToken"];
            var orderId = (string)request["workOrderId"];
            var parameters = (JObject)request["parameters"] ?? new JObject();
            var accounts = File.ReadAllLines(balancesFile).Select(line => line.Trim()).ToList();
            var index = accounts.FindIndex(line => !line.StartsWith("#") && line.Split(' ')[0] == token);
            if (index < 0)
            {
                return Refuse("The account token is not known.");
            }
            if ((string)parameters["RequestType"] != "Authorization")
            {
                return Refuse("Only an Authorization is taken.");
            }
            var operationType = (string)parameters["EBTOperationType"];
            var column = operationType == "SNAP" ? 1 : operationType == "CASH" ? 2 : 0;
            if (column == 0)
            {
                return Refuse("The EBT operation type must be SNAP or CASH.");
            }

            var account = accounts[index].Split(' ');
            var balance = decimal.Parse(account[column], CultureInfo.InvariantCulture);
            var amount = decimal.Parse((string)parameters["AuthorizationAmount"], CultureInfo.InvariantCulture);
            var sequence = (File.Exists(journalFile) ? File.ReadAllLines(journalFile).Length : 0) + 1;
            var amountText = amount.ToString("0.00", CultureInfo.InvariantCulture);
            var reply = new JObject
            {
                ["OrderId"] = orderId,
                ["ReferenceId"] = "HP" + sequence.ToString("D6"),
                ["RequestedAmount"] = amount,
                ["InitialAction"] = 2
            };

            if (amount > balance)
            {
                File.AppendAllText(journalFile, string.Join(" ", orderId, operationType, amountText, "DECLINED") + Environment.NewLine);
                reply["ResponseCode"] = 100;
                reply["SecondaryResponseCode"] = 10;
                reply["ResponseCodeText"] = "DECLINED: " + amountText + " is over the " + operationType + " balance";
                reply["HostPayBalanceAmount"] = balance;
                return reply.ToString(Formatting.None);
            }

            account[column] = (balance - amount).ToString("0.00", CultureInfo.InvariantCulture);
            accounts[index] = string.Join(" ", account);
            File.WriteAllLines(balancesFile, accounts);
            var approvalCode = ApprovalCode(token + orderId + operationType + amountText);
            File.AppendAllText(journalFile, string.Join(" ", orderId, operationType, amountText, "APPROVED", approvalCode) + Environment.NewLine);
            reply["ResponseCode"] = 1;
            reply["ResponseCodeText"] = "APPROVED";
            reply["BankApprovalCode"] = approvalCode;
            reply["AuthorizedAmount"] = amount;
            reply["HostPayBalanceAmount"] = balance - amount;
            reply["CustomerReceipt"] = "HostPay EBT " + (string)parameters["EBTOperation"] + Environment.NewLine + "Operator: " + (string)parameters["OperatorID"];
            return reply.ToString(Formatting.None);
        }

        private static string Refuse(string message)
        {
            return new JObject { ["errorMessage"] = message }.ToString(Formatting.None);
        }

        /// <summary>
        /// Six characters computed from the account, the order, the operation and the amount.
        /// </summary>
        private static string ApprovalCode(string seed)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(seed)).Take(3).Select(b => b.ToString("X2")));
            }
        }
    }
}
