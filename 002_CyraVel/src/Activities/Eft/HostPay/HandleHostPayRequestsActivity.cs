using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Eft.Helpers;

using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Runs a benefit card authorization against the hosted service, retrying, and turns the final
    /// reply into the request's result; an approved payment is recorded as a CyraVel row.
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
            // The payload takes its token from EftRequest.HostPayAccountToken and its terminal type
            // from EftRequest.TerminalType.
            EftRequest.HostPayAccountToken = CreateHostPayAccountToken(EftRequest);
            EftRequest.TerminalType = GetTerminalType();
            HostPayActivity hostPayActivity = (HostPayActivity)HostPayActivityFactory.Create(EftRequest);

            // At most 5 attempts. Success ends the loop. A code of "29" also ends it at once,
            // because after the decrement the count is never 5. Any other failure retries until
            // the count reaches 0.
            int numberOfRetries = 5;
            HostPayPaymentResponse hostPayPaymentResponse = null;
            while (numberOfRetries > 0)
            {
                hostPayPaymentResponse = new CaptureHostPayExceptionActivity { HostPayActivity = hostPayActivity }.Execute();

                // Each attempt is recorded along with the retry count it started with, from 5 down
                // to 1.
                if (CyraVel.Processor.API.Support.ExceptionProvider.IsRegistered)
                {
                    var jsonRequest = @"Params: {""numberOfRetries"":""" + numberOfRetries + @"""}";
                    var exRequest = HostPayExceptionRequest.Create(hostPayPaymentResponse, hostPayActivity.Payload, jsonRequest);
                    CyraVel.Processor.API.Support.ExceptionProvider.RegisterGuidSaveEx(exRequest);
                }

                numberOfRetries--;

                // An exception on the way is captured as a reply, so IsSuccessful is read without a
                // check.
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
            return CreateEftResult(hostPayPaymentResponse);
        }

        /// <summary>
        /// Success fills the full result, with the card receipt, and records the payment. A busy
        /// reply that is not a balance inquiry becomes Retry. Anything else becomes Stop. Retry and
        /// Stop carry only the response text.
        /// </summary>
        private EftResult CreateEftResult(HostPayPaymentResponse hostPayPaymentResponse)
        {
            EftResult eftResult = CreateEftResult();
            eftResult.ResponseText = hostPayPaymentResponse.ResponseCodeText;
            if (hostPayPaymentResponse.IsSuccessful)
            {
                eftResult.Status = EftResultStatus.OK;
                eftResult.ApprovalCode = hostPayPaymentResponse.BankApprovalCode;
                eftResult.ReferenceId = hostPayPaymentResponse.ReferenceId;
                eftResult.ApprovedAmount = hostPayPaymentResponse.AuthorizedAmount;
                eftResult.RemainingBalance = hostPayPaymentResponse.HostPayBalanceAmount;
                eftResult.CardAccountNumber = hostPayPaymentResponse.Span;
                eftResult.CardReceipt = new HostPayReceiptBuilderActivity { RequestTenderType = EftRequest.TenderType, HostPayResult = hostPayPaymentResponse }.Execute();
                new CyraVelEntityFromHostPayResultActivity { HostPayResult = hostPayPaymentResponse, EftRequest = EftRequest }.Execute().Save();
            }
            else if (hostPayPaymentResponse.IsBusy && !hostPayPaymentResponse.IsBalanceInquiry)
            {
                eftResult.Status = EftResultStatus.Retry;
            }
            else
            {
                eftResult.Status = EftResultStatus.Stop;
            }

            return eftResult;
        }

        /// <summary>
        /// Base result shared by all outcomes, for the request's amount. The status starts as OK,
        /// and the callers overwrite it.
        /// </summary>
        protected EftResult CreateEftResult()
        {
            return new EftResult()
            {
                RequestLookupId = EftRequest.LookupId,
                TenderedAmount = EftRequest.TenderedAmount,
                Status = EftResultStatus.OK
            };
        }
        
        /// <summary>
        /// The token the request carries, else its SP2 token decrypted, else the merchant token the
        /// settings hold.
        /// </summary>
        private string CreateHostPayAccountToken(EftRequest eftRequest)
        {
            if (string.IsNullOrEmpty(eftRequest.EncryptedSP2Token))
            {
                return eftRequest.HostPayAccountToken ?? CyraVelConfiguration.HostPayMerchantToken;
            }

            DecryptSP2TokenActivity decryptSP2TokenActivity = new DecryptSP2TokenActivity();

            decryptSP2TokenActivity.EncryptedSP2Token = eftRequest.EncryptedSP2Token;
            return decryptSP2TokenActivity.Execute();
        }

        /// <summary>
        /// Every physical device type the settings name maps to HostPay, including the default
        /// branch.
        /// </summary>
        private TerminalType GetTerminalType()
        {
            switch (CyraVelConfiguration.PhysicalDeviceType)
            {
                case PhysicalDeviceType.HostPay:
                    return TerminalType.HostPay;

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
