using System;

using SeldaNo.Hardware.Legacy.Enums;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Eft.Helpers;

using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Managers;
using CyraVel.Data.RMS.Models;

using CyraVel.Logging.Support;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Runs a benefit card authorization against the hosted service, retrying, and turns the final
    /// reply into a transaction record.
    /// </summary>
    public class HandleHostPayRequestsActivity : IEftResultActivity
    {
        EftRequest _eftRequest;
        private bool _isSplitTender = true;

        /// <summary>
        /// EftRequest must be set first; its PaymentType must be one the factory maps, or the
        /// lookup throws.
        /// </summary>
        public EftResult Execute()
        {
            // The decrypted token is not used further in this method; the payload takes its token
            // from EftRequest.HostPayAccountToken.
            string hostPayAccountToken    = CreateHostPayAccountToken(EftRequest);
            HostPayActivity hostPayResult = (HostPayActivity)HostPayActivityFactory.Create(EftRequest);

            // At most 5 attempts. Success ends the loop. A code of "29" also ends it at once,
            // because after the decrement the count is never 5. Any other failure retries until
            // the count reaches 0.
            int numberOfRetries = 5;
            HostPayPaymentResponse hostPayPaymentResponse = null;
            while (numberOfRetries > 0)
            {
                hostPayPaymentResponse = hostPayResult.Execute();

                // Each attempt is recorded along with the retry count it started with, from 5 down
                // to 1.
                if (CyraVel.Processor.API.Support.ExceptionProvider.IsRegistered)
                {
                    var jsonRequest = @"Params: {""numberOfRetries"":""" + numberOfRetries + @"""}";
                    var exRequest = HostPayExceptionRequest.Create(hostPayPaymentResponse, hostPayResult.CommandBuilder, jsonRequest);
                    CyraVel.Processor.API.Support.ExceptionProvider.RegisterGuidSaveEx(exRequest);
                }

                numberOfRetries--;

                // Execute must not return null here; IsSuccessful is read without a check.
                if (hostPayPaymentResponse.IsSuccessful)
                {
                    break;
                }
                else if (hostPayPaymentResponse.HostPayCode == "29" && numberOfRetries != 5)
                {
                    break;
                }
            }

            // Only the reply from the last attempt is mapped; earlier replies are discarded.
            return CreateCyraVelEntity(hostPayPaymentResponse);
        }

        /// <summary>
        /// Success fills the full record. A busy reply that is not a balance inquiry becomes Busy.
        /// Anything else becomes Failed. Busy and Failed carry only the code, order id, time, trace
        /// id and response text.
        /// </summary>
        private EftResult CreateCyraVelEntity(HostPayPaymentResponse hostPayPaymentResponse)
        {
            CyraVelEntity cyraVelEntity;
            if (hostPayPaymentResponse.IsSuccessful)
            {
                cyraVelEntity = CreateCyraVelEntity();
                cyraVelEntity.EftStatus = EftResultStatus.OK;
                cyraVelEntity.HostPayOrderID = hostPayPaymentResponse.HostPayOrderId;
                cyraVelEntity.EftAccountLastFour = hostPayPaymentResponse.HostPayLastFour;
                cyraVelEntity.EftAccountToken = hostPayPaymentResponse.HostPayAccountToken;
                cyraVelEntity.EftAuthCode = hostPayPaymentResponse.HostPayAuthCode;
                cyraVelEntity.HostPayAuthenticationCaptured = hostPayPaymentResponse.AuthenticationCaptured;
                cyraVelEntity.HostPayCashBackAmount = hostPayPaymentResponse.HostPayCashbackAmount;
                cyraVelEntity.EftResponseCode = hostPayPaymentResponse.HostPayCode;
                cyraVelEntity.EftSequenceNumber = hostPayPaymentResponse.HostPaySequenceNumber;
                cyraVelEntity.EftTicketNumber = hostPayPaymentResponse.HostPayTicketNumber;
                cyraVelEntity.EftTransactionDate = hostPayPaymentResponse.HostPayReceivedTimeStamp;
                cyraVelEntity.ReceiptEditable = hostPayPaymentResponse.ReceiptEditable;
                cyraVelEntity.EftSystemTraceId = EftRequest.TransactionId;
                cyraVelEntity.HostPayBalanceAmount = hostPayPaymentResponse.HostPayBalanceAmount;
                cyraVelEntity.HostPayReceipt = hostPayPaymentResponse.HostPayReceipt;
                cyraVelEntity.HostPayTransactionAmount = hostPayPaymentResponse.HostPayTransactionAmount;
                cyraVelEntity.HostPayStoreNumber = hostPayPaymentResponse.HostPayStoreNumber;

                cyraVelEntity.HostPayResponseText = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.ERSHostPayResponseText = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.ERSGeneralErrorMessage = hostPayPaymentResponse.HostPayResponseText;
            }
            else if (hostPayPaymentResponse.IsBusy && !hostPayPaymentResponse.IsBalanceInquiry)
            {
                cyraVelEntity = CreateCyraVelEntity();
                cyraVelEntity.EftStatus = EftResultStatus.Retry;
                cyraVelEntity.EftResponseCode = hostPayPaymentResponse.HostPayCode;
                cyraVelEntity.HostPayOrderID = hostPayPaymentResponse.HostPayOrderId;
                cyraVelEntity.EftTransactionDate = hostPayPaymentResponse.HostPayReceivedTimeStamp;
                cyraVelEntity.EftSystemTraceId = EftRequest.TransactionId;
                cyraVelEntity.EftTransactionType = EftTransactionType.ChipReaderGetCardInformation;

                cyraVelEntity.ERSHostPayResponseText = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.ERSGeneralErrorMessage = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.CustomPromptMessage = hostPayPaymentResponse.HostPayResponseText;
            }
            else
            {
                cyraVelEntity = CreateCyraVelEntity();
                cyraVelEntity.EftStatus = EftResultStatus.Stop;
                cyraVelEntity.EftResponseCode = hostPayPaymentResponse.HostPayCode;
                cyraVelEntity.HostPayOrderID = hostPayPaymentResponse.HostPayOrderId;  // (Issue #3655) Returning additional host pay data to IRS for XML logging.
                cyraVelEntity.EftTransactionDate = hostPayPaymentResponse.HostPayReceivedTimeStamp;
                cyraVelEntity.EftSystemTraceId = EftRequest.TransactionId;
                cyraVelEntity.EftTransactionType = EftTransactionType.ChipReaderGetCardInformation;

                cyraVelEntity.ERSHostPayResponseText = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.ERSGeneralErrorMessage = hostPayPaymentResponse.HostPayResponseText;
                cyraVelEntity.CustomPromptMessage = hostPayPaymentResponse.HostPayResponseText;
            }

            return cyraVelEntity;
        }

        /// <summary>
        /// Base record shared by all outcomes. The transaction id is reused as the attempt id,
        /// trace id and both local order ids. The status starts as Ok, and the callers overwrite
        /// it.
        /// </summary>
        protected CyraVelEntity CreateCyraVelEntity()
        {
            return new CyraVelEntity()
            {
                CyraVelResponseCode = "-1",
                PlugInTransactionAttemptId = EftRequest.TransactionId,
                EftTransactionType = EftTransactionType.EftAccountInformation,
                EftTransactionAmount = EftRequest.TenderedAmount,
                EftTransactionDate = DateTime.Now,
                EftSystemTraceId = EftRequest.TransactionId,
                HostPayLocalOrderId = EftRequest.TransactionId,
                CardEaseLocalOrderId = EftRequest.TransactionId,
                EftTerminalType = (EftTerminalType)(int)TerminalType.HostPay,
                EftCardType = CreditDebitEbtCardType.NotSet,
                EftStatus = EftResultStatus.OK,
                EftCaptureStatus = EftCaptureStatus.Captured
            };
        }
        
        private string CreateHostPayAccountToken(EftRequest eftRequest)
        {
            DecryptSP2TokenActivity decryptSP2TokenActivity = new DecryptSP2TokenActivity();

            decryptSP2TokenActivity.EncryptedSP2Token = eftRequest.EncryptedSP2Token;
            return decryptSP2TokenActivity.Execute();
        }

        /// <summary>
        /// Every communication type maps to HostPay, including the default branch.
        /// </summary>
        private TerminalType GetTerminalType()
        {
            switch (EftRequest.TerminalCommunicationType)
            {
                case TerminalCommunicationType.HostPay:
                    return TerminalType.HostPay;

                case TerminalCommunicationType.CardEaseDirect:
                default:
                    return TerminalType.HostPay;

            }
        }


        public EftRequest EftRequest
        {
            get
            {
                return _eftRequest;
            }

            set
            {
                _eftRequest = value;
            }
        }

        /// <summary>
        /// Set to true at creation and not read in this class.
        /// </summary>
        private bool IsSplitTender
        {
            get
            {
                return _isSplitTender;
            }

            set
            {
                _isSplitTender = value;
            }
        }
    }
}
