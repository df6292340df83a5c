using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.HostPay;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.Enums;
using CyraVel.Data.Logging;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds a CyraVelEntity from a HostPay payment response, set through HostPayResult before
    /// Execute is called.
    /// </summary>
    public class CyraVelEntityFromHostPayResultActivity
    {
        /// <summary>
        /// HostPayResult must be set; the result is also stored in UpdatedCyraVelEntity.
        /// </summary>
        public CyraVelEntity Execute()
        {
            // A non-null AuthTransaction marks a local authorization, which changes both the
            // report amount and the primary request type.
            var isLocalAuth = HostPayResult.AuthTransaction != null;
            // For local auth the amount is the sum of the market data extras, not the reported
            // transaction amount.
            var reportAmount = !isLocalAuth ? HostPayResult.GetReportTransactionAmount() : CalcLocalAuthReportAmount(HostPayResult);
            var transactionNumber = HostPayResult.GetDaxTransactionNumber();
            var accountNumber = HostPayResult.GetApprovedPaidByAccountIfExists();
            // Convert.ToDateTime returns DateTime.MinValue for a null StatusTime and throws on
            // text it cannot parse.
            var dateTime = Convert.ToDateTime(HostPayResult.StatusTime);
            var processorRequestType = PrimaryTypeForProcessor();
            var secondaryType = new SecondaryTypeForCardTypeMapper().SecondaryTypeForCardType(HostPayResult.CardType);
            var aid = HostPayResult.ApplicationIdentification;
            // These auth fields stay null when there is no AuthTransaction.
            var authTrxId = HostPayResult.AuthTransaction?.TransactionId;
            var AuthTrxTimeStamp = HostPayResult.AuthTransaction?.TimeStamp;
            var secureHashKey = HostPayResult.AuthTransaction?.SecureHashKey;
            var secureHashTime = HostPayResult.AuthTransaction?.Timestamp;
            var token = HostPayResult.Token;

            var data = new CyraVelEntity
            {
                ReportAmount = reportAmount,
                DaxTransactionNumber = transactionNumber,
                DateOfOrigin = dateTime,
                AccountNumberKey = accountNumber,
                RequestProcessorType = (int)processorRequestType,
                RequestType = (int)secondaryType,
                ApplicationId = aid,
                CertificateId = HostPayResult.CertificateIdentification,
                MerchantId = HostPayResult.MerchantIdentification,
                ProcessorTrxId = HostPayResult.ProcessorTransactionId,
                ProcessorTrxTimeStamp = HostPayResult.StatusTime,
                ProcessorTrxCreditKey = HostPayResult.CreditCardKey,
                ProcessorTrxDebitKey = HostPayResult.DebitCardKey,
                ProcessorTrxTerminalId = HostPayResult.TerminalIdentification,
                EncHostPayToken = token,
                ReportCode = ConvertEdgeLinkReportCode(HostPayResult.ReportCode),
                AuthTrxId = authTrxId,
                AuthTrxTimeStamp = AuthTrxTimeStamp,
                SecureHashKey = secureHashKey,
                SecureHashTime = secureHashTime
            };

            // For emv swipes get the track2 and data from the AID and AMI tags returned from online auth and put them into the response.
            // Then we can use that in void decisions
            if(PrimaryTypeForProcessor() == RequestType.CreditDebitRequest &&
                IngenicoEmvHelper.IsEmvSwipe(HostPayResult.MerchantReferenceCode)) 
            {
                // Only credit/debit requests with an EMV swipe reference code get track and card
                // data copied in.
                Logger.LogMessage($"Getting IngenicoEMV data from during local Authorization for HostPay Submit Response", Severity.Info);

                string track = IngenicoEmvHelper.GetTrackFromIngenicoEmvResponse(HostPayResult.CardType, aid);
                string cardData = IngenicoEmvHelper.GetCardDataFromIngenicoEmvResponse(HostPayResult.CardType, aid);

                // Need to replace the tags, Edgelink does same thing.
                track = CyraVel.Activities.Support.Utility.GeneralUtil.ReplaceEmvChars(track);
                // Both strings pass through the same character replacement before being stored.
                cardData = CyraVel.Activities.Support.Utility.GeneralUtil.ReplaceEmvChars(cardData);

                // The same values are written to the request and response fields.
                data.RequestTrack2 = track;
                data.RequestCardData = cardData;
                data.ResponseTrack2 = track;
                data.ResponseCardData = cardData;
            }

            // Stored before returning so callers can read the entity back from the activity.
            UpdatedCyraVelEntity = data;
            return data;
        }

        /// <summary>
        /// Maps by numeric value, so both enums must keep matching numbers; ToString("D") of an
        /// enum always parses as an integer here.
        /// </summary>
        private ReportCode ConvertEdgeLinkReportCode(DaxReportCode code)
        {
            // Convert from one enum to the other by matching the numeric value:
            var isInt = int.TryParse(code.ToString("D"), out var parsedCode);

            return isInt ? (ReportCode)parsedCode : ReportCode.Success;
        }

        /// <summary>
        /// Sum of tip, discount, sales tax, shipping and duty; for example 2 + 0 + 1.50 + 0 + 0
        /// gives 3.50. MarketData must not be null.
        /// </summary>
        private decimal CalcLocalAuthReportAmount(HostPayPaymentResponse response)
        {
            var ra = 0m;

            ra += response.MarketData.TipAmount;
            ra += response.MarketData.DiscountAmount;
            ra += response.MarketData.SalesTaxAmount;
            ra += response.MarketData.ShippingAmount;
            ra += response.MarketData.DutyAmount;

            return ra;
        }

        /// <summary>
        /// Checks run in order: an auth transaction wins, then a zero amount means a balance
        /// request, otherwise credit/debit.
        /// </summary>
        private RequestType PrimaryTypeForProcessor()
        {
            if(HostPayResult.AuthTransaction != null)
            {
                return RequestType.AuthorizationRequest;
            }

            if(HostPayResult.GetReportTransactionAmount() == 0)
            {
                return RequestType.BalanceRequest;
            }

            return RequestType.CreditDebitRequest;
        }

        public CyraVelEntity UpdatedCyraVelEntity { get; set; }
        public HostPayPaymentResponse HostPayResult { get; set; }
    }
}
