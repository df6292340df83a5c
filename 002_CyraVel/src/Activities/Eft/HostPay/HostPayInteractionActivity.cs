using Newtonsoft.Json;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Views;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Reads the HostPay web API's reply to a request. The API answers an authorization itself, or
    /// asks for the HostPay page, where the customer's card is entered.
    /// </summary>
    public class HostPayInteractionActivity : IResultActivity<HostPayPaymentResponse>
    {
        private string _hostPayOrderId;
        private string _hostPayCommand;

        /// <summary>
        /// The HostPay page at HostPayCommand for the customer's card (Views/WebBrowser), which
        /// gives the payment's reply; a page closed without one leaves the transaction not possible.
        /// </summary>
        public HostPayPaymentResponse Execute()
        {
            var page = new WebBrowser { paymentTransactionURL = _hostPayCommand, HostPayOrderId = _hostPayOrderId, IsTestMode = !IsProductionAccount() };
            if (page.ShowDialog() == true)
            {
                return page.GetHostPaymentResponse();
            }

            return new HostPayPaymentResponse
            {
                ResponseCode = HostPayResponseCode.TransactionNotPossible,
                ResponseCodeText = "The HostPay page closed without a payment.",
                OrderId = _hostPayOrderId
            };
        }

        /// <summary>
        /// A reply with an error message is refused; an authorization carries its outcome;
        /// otherwise the payment is made on the HostPay page the reply names.
        /// </summary>
        public HostPayPaymentResponse ProcessHostPayResponse(string jsonResponse)
        {
            var hostPayTransactionResponse = DeserializeHostPayJsonResponse(jsonResponse);
            if (!string.IsNullOrEmpty(hostPayTransactionResponse.ErrorMessage))
            {
                return new HostPayPaymentResponse
                {
                    ResponseCode = HostPayResponseCode.IllegalTransactionRequest,
                    ResponseCodeText = hostPayTransactionResponse.ErrorMessage,
                    OrderId = _hostPayOrderId,
                    RawResponse = jsonResponse
                };
            }

            if (IsAuthorizationCommand(hostPayTransactionResponse))
            {
                var hostPayPaymentResponse = JsonConvert.DeserializeObject<HostPayPaymentResponse>(jsonResponse);
                hostPayPaymentResponse.RawResponse = jsonResponse;
                return hostPayPaymentResponse;
            }

            _hostPayCommand = hostPayTransactionResponse.ActionUrl;
            return Execute();
        }

        private HostPayTransactionResponse DeserializeHostPayJsonResponse(string jsonResponse)
        {
            return JsonConvert.DeserializeObject<HostPayTransactionResponse>(jsonResponse);
        }

        /// <summary>
        /// An authorization the API has run names no page to show.
        /// </summary>
        private bool IsAuthorizationCommand(HostPayTransactionResponse hostPayTransactionResponse)
        {
            return string.IsNullOrEmpty(hostPayTransactionResponse.ActionUrl);
        }

        protected bool IsProductionAccount()
        {
            return true;
        }

        public string HostPayCommand
        {
            get
            {
                return _hostPayCommand;
            }

            set
            {
                _hostPayCommand = value;
            }
        }

        public string HostPayOrderId
        {
            get
            {
                return _hostPayOrderId;
            }

            set
            {
                _hostPayOrderId = value;
            }
        }
    }
}
