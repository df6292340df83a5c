using System.Linq;
using Newtonsoft.Json;

namespace CyraVel.Activities.Support.DTO
{
    /// <summary>
    /// A request to the HostPay web API: the merchant's account token, the work order it is for
    /// and its labelled parameters.
    /// </summary>
    public sealed class HostPayPayload
    {
        public string HostPayAccountToken { get; set; }

        public string HostPayWorkOrderId { get; set; }

        public HostPayPayloadParameter[] Parameters { get; set; }

        /// <summary>
        /// The payload as the API takes it: a JSON object with the account token, the work order id
        /// and the parameters by label, in their order.
        /// </summary>
        public string Generate()
        {
            return JsonConvert.SerializeObject(new
            {
                accountToken = HostPayAccountToken,
                workOrderId = HostPayWorkOrderId,
                parameters = Parameters.ToDictionary(parameter => parameter.ParameterLabel, parameter => parameter.Value)
            });
        }
    }
}
