using Newtonsoft.Json;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// ProcessHostPayResponse and Execute both return null as shown.
    /// </summary>
    public class HostPayInteractionActivity : IResultActivity<HostPayPaymentResponse>
    {
        private string _hostPayOrderId;
        private string _hostPayCommand;

        public HostPayPaymentResponse Execute()
        {
            return null;
        }

        public HostPayPaymentResponse ProcessHostPayResponse(string jsonResponse)
        {
            return null;
        }

        private HostPayTransactionResponse DeserializeHostPayJsonResponse(string jsonResponse)
        {
            return null;
        }

        private bool IsAuthorizationCommand(HostPayTransactionResponse hostPayTransactionResponse)
        {
            return true;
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
