using System.Net;
using System.Text.RegularExpressions;
using CyraVel.Activities.Eft.Fenrodex.Processors;
using CyraVel.Activities.Eft.Fenrodex.Processors.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Fenrodex.Handlers
{
    /// <summary>
    /// Takes the passed in EftRequest object and executes the Fenrodex activity
    /// to process the request and send a response.
    /// </summary>
    public class HandleFenrodexRequestActivity : IEftResultActivity
    {
        #region EftResultActivity Members

        /// <summary>
        /// Gets or sets the eft request.
        /// </summary>
        /// <value>
        /// The eft request.
        /// </value>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>An fenrodex result activity</returns>
        public EftResult Execute()
        {
            return BuildEftResult(Run());
        }

        /// <summary>
        /// The gift action of the request's payment type runs with its failures caught, and the
        /// cashier is told how it ended, in the service's words; the gift service's result.
        /// </summary>
        public FenrodexResult Run()
        {
            var fenrodexResult = new CaptureExceptionActivity { FenrodexActivity = FenrodexActivityFactory.Create(EftRequest) }.Execute();
            fenrodexResult.ResponseCodeText = ExtractMessageFromResponseHtml(fenrodexResult.ResponseCodeText);
            new NotifyCashierOfGiftCardResultActivity { EftRequest = EftRequest, FenrodexResult = fenrodexResult }.Execute();
            return fenrodexResult;
        }

        /// <summary>
        /// Maps the processor-specific FenrodexResult onto the generic EftResult that callers of this
        /// handler consume.
        /// </summary>
        private EftResult BuildEftResult(FenrodexResult fenrodexResult)
        {
            var eftResult = new EftResult
            {
                RequestLookupId = EftRequest.LookupId,
                TenderedAmount = EftRequest.TenderedAmount,
                ApprovedAmount = fenrodexResult.ApprovedAmount,
                RemainingBalance = fenrodexResult.RemainingBalance,
                ReferenceId = fenrodexResult.ReferenceId,
                ResponseText = fenrodexResult.ResponseCodeText,
                CardAccountNumber = fenrodexResult.CardData?.AccountLastFour,
                TransactionEntryKey = fenrodexResult.TransactionEntryKey,
                TransactionEntryGuid = fenrodexResult.TransactionEntryGuid,
                Status = EftResultStatus.Stop
            };

            if (fenrodexResult.ResponseStatus == FenrodexResponseStatus.Approved)
            {
                // A redemption the card covers only in part is a part approval; the rest of the
                // sale is left to the other tenders.
                eftResult.Status = EftRequest.PaymentType == PaymentType.GiftRedeem && fenrodexResult.ApprovedAmount < EftRequest.TenderedAmount
                    ? EftResultStatus.Partial
                    : EftResultStatus.OK;
                eftResult.CardReceipt = new FenrodexReceiptBuilderActivity { FenrodexResult = fenrodexResult, AccountLastFour = fenrodexResult.CardData?.AccountLastFour }.Execute();
            }

            return eftResult;
        }

        /// <summary>
        /// Takes the raw response body, which may be HTML, and returns only the message text shown
        /// to the user.
        /// </summary>
        private string ExtractMessageFromResponseHtml(string responseContent)
        {
            if (responseContent == null || !responseContent.Contains("<"))
            {
                return responseContent;
            }

            // The page's head (its title) is not part of the message; the tags of the rest go and
            // its white space is collapsed.
            var text = Regex.Replace(responseContent, @"<head[\s\S]*?</head>|<script[\s\S]*?</script>|<style[\s\S]*?</style>", " ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", " ");
            return Regex.Replace(WebUtility.HtmlDecode(text), @"\s+", " ").Trim();
        }

        #endregion
    }
}
