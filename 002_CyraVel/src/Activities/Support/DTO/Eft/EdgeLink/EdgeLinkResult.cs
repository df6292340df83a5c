/*
 * Parses a tilde-delimited EdgeLink reply into an EdgeLinkResult. Create reads a status code from
 * the first part and returns early for statuses other than success or the two offline ones.
 * Otherwise it finds the part holding the literal "result" marker. The part after that marker is a
 * fixed-layout block of 35 four-digit lengths followed, from offset 668, by the values back to
 * back, each routed by its slot index to a property. The next two parts give an account or
 * transaction id and a balance, chosen by the command text from the CommandBuilderResult and then
 * overwritten for online replies.
 */
using System;
using System.Globalization;
using System.Linq;

using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;

namespace CyraVel.Activities.Support.DTO.Eft.EdgeLink
{
    /// <summary>
    /// Create fills only the status, description, result-block fields, account id, transaction id
    /// and balance; every other property keeps its default until a caller sets it.
    /// </summary>
    public class EdgeLinkResult
    {
        public EdgeLinkResponseCode Status { get; set; }
        public EdgeLinkProcessedTransactionType ActionType { get; set; }

        public string ApprovalCode { get; set; }
        public string AvsResult { get; set; }
        public bool Swiped { get; set; }
        public string Clerk { get; set; }
        public string XCAccountId { get; set; }
        public string XCTransactionId { get; set; }
        public string AccountNumber { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        public EdgeLinkAccountType AccountType { get; set; }
        public decimal Amount { get; set; }
        public decimal ApprovedAmount { get; set; }
        public decimal TipAmount { get; set; }
        public string Description { get; set; }
        public byte[] Signature { get; set; }
        public string Name { get; set; }
        public int SelectedManagedPayerDataId { get; set; }
        public decimal Balance { get; set; }
        public string CardHolderName { get; set; }
        public string ApplicationIdentifier { get; set; }
        public string ApplicationPreferredName { get; set; }
        public string AuthorizationResponseCode { get; set; }
        public string EntryLegend { get; set; }
        public string EntryMethod { get; set; }
        public string TerminalVerificationResults { get; set; }
        public string ApplicationCryptoProgram { get; set; }
        public string ApplicationTransactionCounter { get; set; }
        public string TransactionStatusInformation { get; set; }
        public string TransactionReferenceNumber { get; set; }
        public string ValidationCode { get; set; }
        public string MerchantId { get; set; }
        public string TransactionId { get; set; }
        public string TransactionDateTime { get; set; }

        public EECEntryType EntryType { get; set; }
        public EECResultCode ResultStatus { get; set; }

        public bool NoSignatureRequired { get; set; }
        public string ResponseDescription { get; set; }

        // the command the reply answers, and the original transaction a dependent command refers to
        public string CommandName { get; set; }
        public string CardType { get; set; }
        public string Expiration { get; set; }
        public string SubTotalAmount { get; set; }
        public string OriginalMerchantId { get; set; }
        public string OriginalTransactionNumber { get; set; }
        public string OriginalTransactionDate { get; set; }
        public string OriginalTransactionTime { get; set; }
        public string OriginalBatchNumber { get; set; }
        public int OriginalTransactionSn { get; set; }

        // the outcome as the EdgeLink exchange reads it from the reply
        /// <summary>
        /// APPROVED, DECLINED, APPROVED PARTIAL or REFERRAL; a command not sent yet reads REFERRAL.
        /// </summary>
        public string ApprovalResponseText { get; set; }
        public EftResultStatus AuthorisationStatus { get; set; }
        public RequestType RequestType { get; set; }
        public string ResponseDisplay { get; set; }
        /// <summary>
        /// The raw reply; null until a command has been exchanged.
        /// </summary>
        public string XML { get; set; }
        public EftRequest OriginalRequest { get; set; }
        /// <summary>
        /// Initialised so a new result starts with a non-null redemption; the setter can still
        /// replace it, including with null.
        /// </summary>
        public GiftCardRedemption GiftCardRedemption { get; set; } = new GiftCardRedemption();
        public string CardReceipt { get; set; }

        /// <summary>
        /// The processor's id of the transaction, which a later refund or void names.
        /// </summary>
        public string ReferenceId => TransactionId;

        /// <summary>
        /// Like ReferenceId, a read-only alias with no storage of its own, so it always reflects
        /// AccountNumber.
        /// </summary>
        public string CardAccountNumber => AccountNumber;

        /// <summary>
        /// Needs a non-null rawResults, and a non-null Command whenever the status passes the early
        /// return. Too few parts throws IndexOutOfRangeException, and malformed numbers throw
        /// FormatException.
        /// </summary>
        public static EdgeLinkResult Create(string rawResults, CommandBuilderResult commandBuilderResult)
        {
            var edgeLinkResult = new EdgeLinkResult();

            // Split keeps empty entries, so positions stay fixed: "0~x~~y" gives ["0","x","","y"],
            // and an empty part still occupies its index.
            var rawResultsParts = rawResults.Split('~');

            // Convert.ToInt32 throws on a non-numeric first part. A number with no matching enum
            // member still casts, then takes the early return because it equals none of the three
            // accepted statuses.
            edgeLinkResult.Status = (EdgeLinkResponseCode)Convert.ToInt32(rawResultsParts[0]);

            // A reply neither successful nor offline skips all field parsing; only the last
            // delimited part is kept as the description.
            if(edgeLinkResult.Status != EdgeLinkResponseCode.Success && edgeLinkResult.Status != EdgeLinkResponseCode.OfflineApproved && edgeLinkResult.Status != EdgeLinkResponseCode.OfflineDeclined)
            {
                edgeLinkResult.ResponseDescription = rawResultsParts.Last();

                return edgeLinkResult;
            }

            // Zero also means "not found", so a marker at position 0 is treated as absent and the
            // result block is skipped. The reads at +2 and +3 further down still run and then use
            // parts 2 and 3.
            var resultIndex = 0;
            for (int i = 0; i < rawResultsParts.Length; i++)
            {
                if(rawResultsParts[i].Equals("result") == true)
                {
                    resultIndex = i;

                    break;
                }
            }

            var offlineFlag = false;

            // Value data begins after the fixed-width header, whose first 140 characters are the
            // 35 four-digit lengths, so the first field starts at offset 668 in the same part.
            var dataOffset = 668; // Total Character Length of EFT Extended Entry Data (EEED) Header

            // Reading the part after the marker throws if the marker is the last part. An empty or
            // whitespace block is skipped, leaving every block field at its default.
            if (resultIndex > 0 && string.IsNullOrWhiteSpace(rawResultsParts[resultIndex+1]) == false)
            {
                #region EEED - EFT Extended Entry Data
                // All 35 slots are read and consumed even when a slot has no case below, so
                // dataOffset stays in step for the slots after it.
                for (int i = 0; i < 35; i++)
                {
                    // Slot i's length sits at characters 4i to 4i+3, so slot 2's length is
                    // characters 8 to 11.
                    var characterLength = Convert.ToInt32(rawResultsParts[resultIndex + 1].Substring(i * 4, 4));

                    // Substring throws when the block is shorter than the declared lengths. A
                    // declared length of 0 yields an empty string.
                    var data = rawResultsParts[resultIndex + 1].Substring(dataOffset, characterLength);

                    switch (i)
                    {
                        case (int)EECResult.AccountNumberIndex:
                            edgeLinkResult.AccountNumber = data;
                            break;
                        case (int)EECResult.ExpirationDateIndex:
                            // Needs at least four characters in MMYY order. "0927" gives month 9
                            // and year 27, kept as two digits with no century added.
                            edgeLinkResult.ExpirationMonth = Convert.ToInt32(data.Substring(0, 2));
                            edgeLinkResult.ExpirationYear = Convert.ToInt32(data.Substring(2, 2));
                            break;
                        case (int)EECResult.ApprovalCodeIndex:
                            edgeLinkResult.ApprovalCode = data;
                            break;
                        case (int)EECResult.AccountTypeIndex:
                            // Any code other than these two leaves AccountType at the enum's
                            // default value.
                            switch (data)
                            {
                                case "8":
                                    edgeLinkResult.AccountType = EdgeLinkAccountType.Visa;
                                    break;
                                case "9":
                                    edgeLinkResult.AccountType = EdgeLinkAccountType.MasterCard;
                                    break;
                                default:
                                    // Unknown account type
                                    break;
                            }
                            break;
                        case (int)EECResult.EntryLegendIndex:
                            edgeLinkResult.EntryLegend = data;
                            break;
                        case (int)EECResult.EntryMethodIndex:
                            edgeLinkResult.EntryMethod = data;
                            break;
                        case (int)EECResult.CardHolderNameIndex:
                            edgeLinkResult.CardHolderName = data;
                            break;
                        case (int)EECResult.TerminalVerificationResultsIndex:
                            edgeLinkResult.TerminalVerificationResults = data;
                            break;
                        case (int)EECResult.ApplicationIdentifierIndex:
                            edgeLinkResult.ApplicationIdentifier = data;
                            break;
                        case (int)EECResult.AvsOrCvvResultIndex:
                            edgeLinkResult.AvsResult = data;
                            break;
                        case (int)EECResult.AuthorizationResponseCodeIndex:
                            edgeLinkResult.AuthorizationResponseCode = data;
                            break;
                        case (int)EECResult.ApproveAmountIndex:
                            // The invariant culture reads "12.50" as twelve and a half whatever
                            // the machine's locale.
                            edgeLinkResult.ApprovedAmount = Convert.ToDecimal(data, CultureInfo.InvariantCulture);
                            break;
                        case (int)EECResult.ApplicationPreferredNameIndex:
                            edgeLinkResult.ApplicationPreferredName = data;
                            break;
                        case (int)EECResult.ApplicationCryptoProgramIndex:
                            edgeLinkResult.ApplicationCryptoProgram = data;
                            break;
                        case (int)EECResult.ApplicatonTransactionCounterIndex:
                            edgeLinkResult.ApplicationTransactionCounter = data;
                            break;
                        case (int)EECResult.TransactionStatusInformationIndex:
                            edgeLinkResult.TransactionStatusInformation = data;
                            break;
                        case (int)EECResult.TransactionReferenceNumberIndex:
                            edgeLinkResult.TransactionReferenceNumber = data;
                            break;
                        case (int)EECResult.ValidationCodeIndex:
                            edgeLinkResult.ValidationCode = data;
                            break;
                        case (int)EECResult.MerchantIdIndex:
                            edgeLinkResult.MerchantId = data;
                            break;
                        case (int)EECResult.TransactionIdIndex:
                            edgeLinkResult.TransactionId = data;
                            break;
                        case (int)EECResult.TransactionDateTimeIndex:
                            edgeLinkResult.TransactionDateTime = data;
                            break;
                        case (int)EECResult.EntryTypeIndex:
                            // Convert.ToByte accepts only 0 to 255, and the cast does not check
                            // that the value is a defined EECEntryType member.
                            edgeLinkResult.EntryType = (EECEntryType)(Convert.ToByte(data));
                            break;
                        case (int)EECResult.XCTransactionIdIndex:
                            edgeLinkResult.XCTransactionId = data;
                            break;
                        case (int)EECResult.ResultIndex:
                            edgeLinkResult.ResultStatus = (EECResultCode)(Convert.ToByte(data));
                            break;
                        case (int)EECResult.OfflineFlagIndex:
                            // Only an exact, case-sensitive "Y" sets the flag; "y", "N" or an
                            // empty value leave it false.
                            offlineFlag = data.Equals("Y") == true ? true : false;
                            break;
                        default:
                            break;
                    }

                    // Moves past this value so the next slot starts where it ends. With lengths 16
                    // and 4, slot 0 covers offsets 668 to 683 and slot 1 starts at 684.
                    dataOffset += characterLength;
                }
                #endregion
            }

            // The test matches the text anywhere in the command, so any command containing "svpp"
            // takes this branch. Here the part two after the marker is the account id and the next
            // part is the balance, with empty meaning zero.
            if (commandBuilderResult.Command.Contains("svpp") == true || commandBuilderResult.Command.Contains("fsvpp") == true)
            {
                edgeLinkResult.XCAccountId = rawResultsParts[resultIndex + 2];
                edgeLinkResult.Balance = string.IsNullOrWhiteSpace(rawResultsParts[resultIndex + 3]) == false ? Convert.ToDecimal(rawResultsParts[resultIndex + 3], CultureInfo.InvariantCulture) : 0.00M;
            }
            else
            {
                // For other commands the same part becomes the transaction id, replacing any value
                // taken from the result block's transaction-id slot, and the balance is zeroed.
                edgeLinkResult.XCTransactionId = rawResultsParts[resultIndex + 2];
                edgeLinkResult.Balance = 0.00M;
            }
            
            // Runs only when no offline sign appears in the status, the block's result code or the
            // offline flag. It then sets the account id and balance from the same parts whatever
            // the command, so for an online command without "svpp" part +2 ends up in both
            // XCTransactionId and XCAccountId.
            if (edgeLinkResult.Status != EdgeLinkResponseCode.OfflineApproved && edgeLinkResult.Status != EdgeLinkResponseCode.OfflineDeclined && edgeLinkResult.ResultStatus != EECResultCode.OfflineApproved && offlineFlag == false) // For Offline Processing
            {
                #region XCNAPI - Online Results
                // XCACCOUNTID - Returns the encrypted account number
                edgeLinkResult.XCAccountId = rawResultsParts[resultIndex + 2];

                // EXTRA FIELD - Returns the card balance used for EBT and stored value cards
                edgeLinkResult.Balance = string.IsNullOrWhiteSpace(rawResultsParts[resultIndex + 3]) == false ? Convert.ToDecimal(rawResultsParts[resultIndex + 3], CultureInfo.InvariantCulture) : 0.00M;
                #endregion
            }

            return edgeLinkResult;
        }
    }
}
