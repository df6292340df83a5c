/*
 * Sends a ready-made HostPay request payload to the web API and turns the JSON reply into a
 * payment response through HostPayInteractionActivity. That activity may instead open the HostPay
 * page for card entry. HostPayActivityFactory creates this activity with the order id and sets
 * Payload, and only then may Execute run.
 */
using Newtonsoft.Json;

using CyraVel.Activities.Support;
using CyraVel.Activities.Eft.HostPay.HostPayAPI;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay
{
    public class HostPayActivity : IHostPayActivity, IResultActivity<HostPayPaymentResponse>
    {
        private string _hostPayOrderId;
        private string _payload;

        public HostPayActivity(string hostPayOrderId)
        {
            _hostPayOrderId = hostPayOrderId;
        }

        /// <summary>
        /// Payload must hold the request text built by a payload builder before this runs.
        /// </summary>
        public HostPayPaymentResponse Execute()
        {
            var jsonResponse = HostPayWebServiceApiSender.SendHostPayApiRequest(_payload);
            // The order id is passed on so that replies built locally, such as an error reply or a
            // page closed without a payment, still carry the order they belong to.
            return new HostPayInteractionActivity { HostPayOrderId = _hostPayOrderId }.ProcessHostPayResponse(jsonResponse);
        }

        public string Payload
        {
            get
            {
                return _payload;
            }

            set
            {
                _payload = value;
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
