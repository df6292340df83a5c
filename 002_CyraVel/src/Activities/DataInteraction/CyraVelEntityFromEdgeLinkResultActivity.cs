using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.Enums;
using CyraVel.Data.Logging;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds a CyraVelEntity from an EdgeLink result; AccountReportResult must not be null.
    /// </summary>
    public class CyraVelEntityFromEdgeLinkResultActivity
    {
        /// <summary>
        /// Maps by numeric value, so both enums must keep matching numbers.
        /// </summary>
        private ReportCode ConvertEdgeLinkReportCode(DaxReportCode code)
        {
            // Convert from one enum to the other by matching the numeric value:
            var isInt = int.TryParse(code.ToString("D"), out var parsedCode);

            return isInt ? (ReportCode)parsedCode : ReportCode.Success;
        }

        /// <summary>
        /// With an auth result the requested amount is returned; otherwise the market data extras
        /// are summed, for example 1 + 0 + 0.80 + 0 + 0 gives 1.80.
        /// </summary>
        private decimal CalcLocalAuthReportAmount(decimal requestedAmount)
        {
            // 2020.25 changes
            if (EdgeLinkResult.AuthResult != null)
            {
                return requestedAmount;
            }

            var ra = EdgeLinkResult.MarketDataRequest.TipAmount;

            ra += EdgeLinkResult.MarketDataRequest.DiscountAmount;
            ra += EdgeLinkResult.MarketDataRequest.SalesTaxAmount;
            ra += EdgeLinkResult.MarketDataRequest.ShippingAmount;
            ra += EdgeLinkResult.MarketDataRequest.DutyAmount;

            return ra;
        }

        /// <summary>
        /// An auth result wins, then a zero report amount means a balance request, otherwise
        /// credit/debit.
        /// </summary>
        private RequestType PrimaryTypeForProcessor()
        {
            if (EdgeLinkResult.AuthResult != null)
            {
                return RequestType.AuthorizationRequest;
            }

            var ra = EdgeLinkResult.AccountReportResult.ReportTransactionAmount;

            if (ra == 0)
            {
                return RequestType.BalanceRequest;
            }

            return RequestType.CreditDebitRequest;
        }

        public CyraVelEntity Execute()
        {
            var isLocalAuth = EdgeLinkResult.AuthResult != null;
            // For local auth a null requested amount becomes 0.
            var reportAmount = !isLocalAuth ? EdgeLinkResult.AccountReportResult.ReportTransactionAmount : CalcLocalAuthReportAmount(EdgeLinkResult.MarketDataRequest.TransactionAmount.GetValueOrDefault());
            var transactionNumber = EdgeLinkResult.AccountReportResult.DaxTransactionNumber;
            var accountNumber = EdgeLinkResult.AccountReportResult.AccountNumberKey;
            var dateTime = EdgeLinkResult.AccountReportResult.BankTransactionTimeStampLocal;
            var processorRequestType = PrimaryTypeForProcessor();
            var secondaryType = new SecondaryTypeForCardTypeMapper().SecondaryTypeForCardType(EdgeLinkResult.CardType);
            var authTrxId = EdgeLinkResult.AuthResult?.TransactionId;

            var data = new CyraVelEntity
            {
                ReportAmount = reportAmount,
                DaxTransactionNumber = transactionNumber,
                DateOfOrigin = dateTime.GetValueOrDefault(),
                AccountNumberKey = accountNumber,
                RequestProcessorType = (int) processorRequestType,
                RequestType = (int) secondaryType,
                ProcessorTrxId = EdgeLinkResult.AccountReportResult.ProcessorTransactionId,
                ProcessorTrxTimeStamp = EdgeLinkResult.AccountReportResult.TransactionTimeStampOriginal,
                ProcessorTrxTerminalId = EdgeLinkResult.AccountReportResult.TerminalIdentification,
                ReportCode = ConvertEdgeLinkReportCode(EdgeLinkResult.AccountReportResult.ReportCode),
                AuthTrxId = authTrxId
            };

            // Logging the element of interest - AVS
            Logger.LogMessage($"SPE FromEdgeLinkResultActivity - AVS Response - " + EdgeLinkResult.AVSResponseCode, Severity.Info);
            
            // AVS Response
            data.AVSResponse = EdgeLinkResult.AVSResponseCode;

            // For emv swipes
            if (processorRequestType != RequestType.BalanceRequest && RequestTypeUtils.IsEmvSwipe((int)processorRequestType))
            {
                // Pin result track and card data are copied only for non-balance requests that
                // count as EMV swipes.
                data.RequestTrack2 = EdgeLinkResult.PinPadResult?.PinResult?.Track2Info;
                data.RequestCardData = EdgeLinkResult.PinPadResult?.PinResult?.CardData;
            }

            // Balance inquiry for HostPay
            if (processorRequestType == RequestType.BalanceRequest && EdgeLinkResult.RemainingBalance != null)
            {
                // Balance fields are set only when a remaining balance came back.
                if (RequestTypeUtils.IsEmvSwipe(data.CardType))
                {
                    // This should be set when an EDC device was used - from IngenicoSelection
                    data.SetForEmvBalanceInquiry(
                        EdgeLinkResult.PinPadResult?.PinResult?.Track2Info,
                        EdgeLinkResult.PinPadResult?.PinResult?.CardData,
                        EdgeLinkResult.PinPadResult?.Track2Ksn,
                        EdgeLinkResult.PinPadResult?.PinKcv);
                }
                else
                { 
                    // This should only be set when an EDC device was used - from IngenicoSelection
                    data.SetForBalanceInquiry(
                        EdgeLinkResult.PinPadResult?.Track2Kcv,
                        EdgeLinkResult.PinPadResult?.Track2Ksn,
                        EdgeLinkResult.PinPadResult?.PinKcv);
                }
            }

            return data;
        }

        public EdgeLinkResult EdgeLinkResult { get; set; }
    }
}
