/*
 * Runs a built command through EdgeLink PC and turns the reply into an EdgeLinkResult. Do first
 * copies an EdgeLink request's action, ids and amounts onto the command. BuildCommand then joins
 * the command's parameters into one command line. After the reply comes back, ApprovalResponseText
 * decides the approval text, and the authorisation status and display follow from that text. The
 * previous result carries the payment's state across calls: once its XML is set, later replies are
 * only logged. Because of that, the payment's own command must run first, and previousResult must
 * not be null since its XML is read without a check.
 */
using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Eft.EdgeLink.Processors.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    /// <summary>
    /// Sends a command to EdgeLink PC as "/NAME:value" parameters and reads its reply into an
    /// EdgeLinkResult, with the outcome as the payment handlers read it.
    /// </summary>
    public class EdgeLinkClient
    {
        /// <summary>
        /// The previous result is the payment's outcome so far; a reply without an approval code
        /// or signature keeps the previous one's. The selected card on file goes with the result.
        /// </summary>
        public EdgeLinkResult Do(CommandBuilderResult command, EdgeLinkResult previousResult)
        {
            // The request's action names the command, and the contract's request and transaction
            // ids become the command's own and original transaction numbers, overwriting whatever
            // the command already held.
            if (command.EdgeLinkRequest != null)
            {
                // A command built as an EdgeLink request (an adjust sale) goes to EdgeLink PC as
                // its action, on the earlier transaction its data names.
                command.CommandName = command.EdgeLinkRequest.Action.ToString().ToUpperInvariant();
                command.TerminalId = command.EdgeLinkRequest.TerminalID;
                command.TransactionNumber = command.CommandContract.RequestID;
                command.OriginalTransactionNumber = command.CommandContract.TransactionID;
                // Invariant two-decimal text keeps a dot as the separator whatever the machine's
                // culture, so an amount of 5 goes out as "5.00".
                command.Amount = command.CommandContract.Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                command.TipAmount = command.CommandContract.GratuityAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }
            command.Command = BuildCommand(command);
            var reply = new EdgeLinkInteractionActivity
            {
                EdgeLinkPcTransactionCommand = command.Command,
                OutputFileName = command.OutputFileName
            }.Execute();

            // The result is built before the check below, so the logged status and description
            // come from this reply even when the reply is then dropped.
            var result = EdgeLinkResult.Create(reply, command);
            if (previousResult.XML != null)
            {
                // A command that follows the payment's own (its payer data) leaves the payment's
                // outcome as it was.
                Log.LogDebugMessage("EdgeLink " + command.CommandName, result.Status + " " + result.ResponseDescription);
                // Returning here skips every assignment below, so this reply's approval, card and
                // original-transaction data are not kept.
                return previousResult;
            }
            result.XML = reply;
            result.CommandName = command.CommandName;
            result.SubTotalAmount = command.SubTotalAmount;
            result.CardType = result.AccountType.ToString();
            result.SelectedManagedPayerDataId = command.SelectedManagedPayerDataEntity?.Id ?? 0;
            // Month 3 and year 27 give "0327"; a zero month leaves the expiration null.
            result.Expiration = result.ExpirationMonth == 0 ? null : result.ExpirationMonth.ToString("D2") + result.ExpirationYear.ToString("D2");
            // Where this reply has no approval code or signature, the previous result's value is
            // taken.
            result.ApprovalCode = result.ApprovalCode ?? previousResult.ApprovalCode;
            result.Signature = result.Signature ?? previousResult.Signature;
            result.ApprovalResponseText = ApprovalResponseText(result, command);
            // Only the exact texts APPROVED and APPROVED PARTIAL map to OK and Partial; DECLINED,
            // REFERRAL and any description text give Stop.
            result.AuthorisationStatus = result.ApprovalResponseText == "APPROVED" ? EftResultStatus.OK
                : result.ApprovalResponseText == "APPROVED PARTIAL" ? EftResultStatus.Partial : EftResultStatus.Stop;
            // A reply without a description shows the approval text and the approval code joined
            // by a space.
            result.ResponseDisplay = result.ResponseDescription ?? (result.ApprovalResponseText + " " + result.ApprovalCode);

            // This transaction is the original one that a later refund or void names.
            result.OriginalMerchantId = result.MerchantId;
            result.OriginalTransactionNumber = result.TransactionId;
            result.OriginalBatchNumber = command.BatchNumber;
            // A fourteen-character stamp splits into its first eight characters as the date and
            // its last six as the time; any other length leaves both unset.
            if (result.TransactionDateTime != null && result.TransactionDateTime.Length == 14)
            {
                result.OriginalTransactionDate = result.TransactionDateTime.Substring(0, 8);
                result.OriginalTransactionTime = result.TransactionDateTime.Substring(8);
            }
            int sequenceNumber;
            // A reference number that is not an integer gives 0, which BuildCommand treats as
            // absent and leaves out of a later command.
            result.OriginalTransactionSn = int.TryParse(result.TransactionReferenceNumber, out sequenceNumber) ? sequenceNumber : 0;

            return result;
        }

        /// <summary>
        /// APPROVED when the processor approved the whole amount, APPROVED PARTIAL for less,
        /// DECLINED and REFERRAL as the processor answered; any other reply gives its description.
        /// </summary>
        private static string ApprovalResponseText(EdgeLinkResult result, CommandBuilderResult command)
        {
            switch (result.Status)
            {
                case EdgeLinkResponseCode.Success:
                case EdgeLinkResponseCode.Approval:
                case EdgeLinkResponseCode.OfflineApproved:
                    // A success code can still come with a declined result code, and the decline
                    // is checked before the amounts.
                    if (result.ResultStatus == EECResultCode.Declined)
                    {
                        return "DECLINED";
                    }
                    decimal total;
                    // With TotalAmount "50.00" and 30 approved this gives APPROVED PARTIAL; a
                    // total that does not parse counts as fully approved.
                    return decimal.TryParse(command.TotalAmount, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out total) && result.ApprovedAmount < total
                        ? "APPROVED PARTIAL" : "APPROVED";
                case EdgeLinkResponseCode.PartialApproval:
                    return "APPROVED PARTIAL";
                case EdgeLinkResponseCode.Decline:
                case EdgeLinkResponseCode.AutoDecline:
                case EdgeLinkResponseCode.OfflineDeclined:
                    return "DECLINED";
                case EdgeLinkResponseCode.Call:
                    return "REFERRAL";
                default:
                    // The description may be null, and then Do sets the Stop status and a display
                    // built from the approval code alone.
                    return result.ResponseDescription;
            }
        }

        /// <summary>
        /// The command's parameters that have a value, each quoted as one "/NAME:value" argument.
        /// </summary>
        private static string BuildCommand(CommandBuilderResult command)
        {
            // The list's order is the order the arguments go out in; TOKENIZE is always "1" or "0"
            // and so always sent, while ORIGINALTRANSACTIONSN is null for 0 and dropped.
            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("TRANSACTIONTYPE", command.CommandName),
                new KeyValuePair<string, string>("AMOUNT", command.Amount),
                new KeyValuePair<string, string>("SUBTOTALAMOUNT", command.SubTotalAmount),
                new KeyValuePair<string, string>("TAXAMOUNT", command.TaxAmount),
                new KeyValuePair<string, string>("TIPAMOUNT", command.TipAmount),
                new KeyValuePair<string, string>("TOTALAMOUNT", command.TotalAmount),
                new KeyValuePair<string, string>("MID", command.MerchantId),
                new KeyValuePair<string, string>("EDGEWEBID", command.EdgeLinkRequest?.EdgeWebID),
                new KeyValuePair<string, string>("AUTHKEY", command.EdgeLinkRequest?.AuthKey),
                new KeyValuePair<string, string>("TERMINALID", command.TerminalId),
                new KeyValuePair<string, string>("TRANSACTIONNUMBER", command.TransactionNumber),
                new KeyValuePair<string, string>("BATCHNUMBER", command.BatchNumber),
                new KeyValuePair<string, string>("ORIGINALMID", command.OriginalMerchantId),
                new KeyValuePair<string, string>("ORIGINALTRANSACTIONNUMBER", command.OriginalTransactionNumber),
                new KeyValuePair<string, string>("ORIGINALTRANSACTIONDATE", command.OriginalTransactionDate),
                new KeyValuePair<string, string>("ORIGINALBATCHNUMBER", command.OriginalBatchNumber),
                new KeyValuePair<string, string>("ORIGINALTRANSACTIONSN", command.OriginalTransactionSn == 0 ? null : command.OriginalTransactionSn.ToString()),
                new KeyValuePair<string, string>("DEPENDENTRETURN", command.DependentReturn),
                new KeyValuePair<string, string>("TOKENIZE", command.UseTokenization ? "1" : "0"),
                new KeyValuePair<string, string>("ECOMMERCETYPE", command.EcommerceType),
                new KeyValuePair<string, string>("EDCTYPE", command.EdcType),
                new KeyValuePair<string, string>("MANAGEDPAYERDATA", command.ManagedPayerData),
                new KeyValuePair<string, string>("TRACK2", command.TrackTwo)
            };

            // Null or empty values are skipped, and each kept pair becomes one quoted argument, so
            // a SALE command of "10.00" starts "/TRANSACTIONTYPE:SALE" "/AMOUNT:10.00", each in
            // double quotes and separated by a space.
            return string.Join(" ", parameters
                .Where(parameter => !string.IsNullOrEmpty(parameter.Value))
                .Select(parameter => "\"/" + parameter.Key + ":" + parameter.Value + "\""));
        }
    }
}
