/*
 * Base of the HostPay payload builders. Execute fills a HostPayPayload with the account token and
 * work order id, joins the subclass's parameters with five common ones, and returns the generated
 * request text. Subclasses supply only BuildChildParameters. Callers must set EftRequest, Amount,
 * HostPayOrderId and HostPayAccountToken before Execute, since each is read there.
 */
using System;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder
{
    abstract class HostPayPayloadBuilder : IResultActivity<string>
    {
        private EftRequest _eftRequest;
        private decimal _amount;
        private string _hostPayOrderId;
        private string _hostPayAccountToken;

        public virtual string Execute()
        {
            var payload = new HostPayPayload();
            payload.HostPayAccountToken = _hostPayAccountToken;
            payload.HostPayWorkOrderId  = _hostPayOrderId;

            var requestTypeParameter = new HostPayPayloadParameter("RequestType", "Authorization");
            // Written with the invariant culture, so 12.50 is "12.50" whatever the machine's
            // decimal separator.
            var amountParameter      = new HostPayPayloadParameter("AuthorizationAmount", Convert.ToString(_amount, System.Globalization.CultureInfo.InvariantCulture));

            var realTimeTransactionParameter = new HostPayPayloadParameter("RealTimeTransaction", "True");
            var realTerminalNumberParameter  = new HostPayPayloadParameter("TerminalID", "View In PaymentAPI");
            // EftRequest must be set before Execute, or this line throws. The terminal type is
            // written as its enum name.
            var terminalTypeParameter        = new HostPayPayloadParameter("TerminalType", _eftRequest.TerminalType.ToString());

            // The child parameters are copied first and the common ones after them. For example,
            // SNAP without a postal code gives 4 child parameters plus 5 common ones: 9 entries,
            // with the SNAP ones at 0 to 3 and the common ones at 4 to 8.
            var parameters = BuildChildParameters();
            var additionalParameters = new HostPayPayloadParameter[] {requestTypeParameter, amountParameter, realTimeTransactionParameter, realTerminalNumberParameter, terminalTypeParameter};

            var hostPayParameters = new HostPayPayloadParameter[parameters.Length + additionalParameters.Length];
            Array.Copy(parameters, 0, hostPayParameters, 0, parameters.Length);
            Array.Copy(additionalParameters, 0, hostPayParameters, parameters.Length, additionalParameters.Length);
            payload.Parameters = hostPayParameters;

            return payload.Generate();
        }

        protected abstract HostPayPayloadParameter[] BuildChildParameters();

        public decimal Amount
        {
            get
            {
                return _amount;
            }

            set
            {
                _amount = value; 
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

        public string HostPayAccountToken
        {
            get
            {
                return _hostPayAccountToken;
            }

            set
            {
                _hostPayAccountToken = value; 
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
    }
}
