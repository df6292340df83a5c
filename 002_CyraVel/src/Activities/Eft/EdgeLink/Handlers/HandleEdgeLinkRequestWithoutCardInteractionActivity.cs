/*
 * Runs an EdgeLink request for the current EftRequest through a handler from the activity factory
 * and turns its EdgeLink result into an EftResult. Execute hands its own EftRequest to the
 * handler, runs it, and then passes the result to HandleExecutionResult, which writes the outcome
 * back onto that same request object. The returned status is read from the request's
 * LastRequest.Result as just set. After the call the request carries either the processor's
 * original-transaction details on approval or cleared ones on a stop.
 */
using CyraVel.Activities.Eft.EdgeLink.Processors;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums.Eft;

namespace CyraVel.Activities.Eft.EdgeLink.Handlers
{
    public class HandleEdgeLinkRequestWithoutCardInteractionActivity : IEftResultActivity
    {
        public EftResult Execute()
        {
            var activity = ApplicationController.GetInstance().GetActivityFactory().BuildHandleEdgeLinkRequestActivity();
            // The handler gets this same request instance, so EftRequest must be set before
            // Execute; HandleExecutionResult later writes into it.
            activity.EftRequest = this.EftRequest;
            var result = activity.Execute();
            // Refract.Create builds the EftResult from the EdgeLink result; ResponseText and
            // Status are then set explicitly on top of whatever it produced.
            var eftResult = Refract.Create<EdgeLinkResult, EftResult>(result);
            eftResult.ResponseText = result.ResponseDisplay;
            // Status is read back from the request after HandleExecutionResult has updated it: OK
            // for an approval, Stop otherwise.
            eftResult.Status = HandleExecutionResult(result).LastRequest.Result;
            return eftResult;
        }
        /// <summary>
        /// Decides the outcome from the exact, case-sensitive ApprovalResponseText and records it
        /// on this.EftRequest, which it returns. An approval copies the processor's
        /// original-transaction references, codes, card type and display text onto the request, the
        /// same fields the return and void command builders read; a stop clears them.
        /// </summary>
        private EftRequest HandleExecutionResult(EdgeLinkResult edgeLinkResult)
        {
            if(edgeLinkResult.OriginalRequest.PaymentType == Data.Enums.PaymentType.Sale)
            { 
                // Example: a sale answered "APPROVED" ends with Result OK and the processor's
                // batch, transaction number, date, time and approval code on the request.
                if (edgeLinkResult.ApprovalResponseText == "APPROVED")
                {
                    this.EftRequest.LastRequest.Result = EftResultStatus.OK;
                    this.EftRequest.OriginalTransactionSequenceNumber = edgeLinkResult.OriginalTransactionSn;
                    this.EftRequest.OriginalMerchantId = edgeLinkResult.OriginalMerchantId;
                    this.EftRequest.OriginalTransactionNo = edgeLinkResult.OriginalTransactionNumber;
                    this.EftRequest.OriginalTransactionDate = edgeLinkResult.OriginalTransactionDate;
                    this.EftRequest.OriginalBatchNo = edgeLinkResult.OriginalBatchNumber;
                    this.EftRequest.OriginalTransactionTime = edgeLinkResult.OriginalTransactionTime;
                    this.EftRequest.ResponseCode = edgeLinkResult.AuthorizationResponseCode;                
                    this.EftRequest.ResponseText = edgeLinkResult.ResponseDisplay;
                    this.EftRequest.AuthorizationCode = edgeLinkResult.ApprovalCode;
                    this.EftRequest.CardIssuer = edgeLinkResult.CardType;
                    this.EftRequest.DisplayMessage = edgeLinkResult.ResponseDisplay;
                    this.EftRequest.TenderedAmount = this.EftRequest.TenderedAmount;
                    return this.EftRequest;
                }
                // A declined, partially approved or referred sale stops; the original-transaction
                // data is wiped and TenderedAmount reset to 0.00, so nothing from it is carried
                // forward.
                if (edgeLinkResult.ApprovalResponseText == "DECLINED" ||
                    edgeLinkResult.ApprovalResponseText == "APPROVED PARTIAL" ||
                    edgeLinkResult.ApprovalResponseText == "REFERRAL")
                {
                    this.EftRequest.LastRequest.Result = EftResultStatus.Stop;
                    this.EftRequest.OriginalTransactionSequenceNumber = 0;
                    this.EftRequest.OriginalMerchantId = null;
                    this.EftRequest.OriginalTransactionNo = null;
                    this.EftRequest.OriginalTransactionDate = null;
                    this.EftRequest.OriginalBatchNo = null;
                    this.EftRequest.ResponseCode = null;
                    this.EftRequest.ResponseText = null;
                    this.EftRequest.AuthorizationCode = null;
                    this.EftRequest.CardIssuer = null;
                    this.EftRequest.DisplayMessage = null;
                    this.EftRequest.TenderedAmount = 0.00m;
                    return this.EftRequest;
                }
                // Any other text on a sale, including null or empty, also stops, but only
                // OriginalTransactionTime is cleared; the other fields keep whatever they held
                // before.
                this.EftRequest.LastRequest.Result = EftResultStatus.Stop;
                this.EftRequest.OriginalTransactionTime = null;
                return this.EftRequest;
            }

            // For every payment type other than Sale, anything but exactly "APPROVED" (for example
            // "APPROVED PARTIAL" or null) stops and clears the request in the same way as a
            // declined sale.
            if (edgeLinkResult.ApprovalResponseText != "APPROVED")
            {
                this.EftRequest.LastRequest.Result = EftResultStatus.Stop;
                this.EftRequest.OriginalTransactionSequenceNumber = 0;
                this.EftRequest.OriginalMerchantId = null;
                this.EftRequest.OriginalTransactionNo = null;
                this.EftRequest.OriginalTransactionDate = null;
                this.EftRequest.OriginalBatchNo = null;
                this.EftRequest.ResponseCode = null;
                this.EftRequest.ResponseText = null;
                this.EftRequest.AuthorizationCode = null;
                this.EftRequest.CardIssuer = null;
                this.EftRequest.DisplayMessage = null;
                this.EftRequest.TenderedAmount = 0.00m;
                return this.EftRequest;
            }

            // Approved non-sale requests record the same fields as an approved sale.
            this.EftRequest.LastRequest.Result = EftResultStatus.OK;
            this.EftRequest.OriginalTransactionSequenceNumber = edgeLinkResult.OriginalTransactionSn;
            this.EftRequest.OriginalMerchantId = edgeLinkResult.OriginalMerchantId;
            this.EftRequest.OriginalTransactionNo = edgeLinkResult.OriginalTransactionNumber;
            this.EftRequest.OriginalTransactionDate = edgeLinkResult.OriginalTransactionDate;
            this.EftRequest.OriginalBatchNo = edgeLinkResult.OriginalBatchNumber;
            this.EftRequest.OriginalTransactionTime = edgeLinkResult.OriginalTransactionTime;  
            this.EftRequest.ResponseCode = edgeLinkResult.AuthorizationResponseCode;            
            this.EftRequest.ResponseText = edgeLinkResult.ResponseDisplay;
            this.EftRequest.AuthorizationCode = edgeLinkResult.ApprovalCode;
            this.EftRequest.CardIssuer = edgeLinkResult.CardType;
            this.EftRequest.DisplayMessage = edgeLinkResult.ResponseDisplay;
            this.EftRequest.TenderedAmount = this.EftRequest.TenderedAmount;
            return this.EftRequest;
        }

        /// <summary>
        /// Shared with the handler and changed in place by HandleExecutionResult, which
        /// dereferences it and its LastRequest, so neither may be null.
        /// </summary>
        public EftRequest EftRequest { get; set; }
    }
}
