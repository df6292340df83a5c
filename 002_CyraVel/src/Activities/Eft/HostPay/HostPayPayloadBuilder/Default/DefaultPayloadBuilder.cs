/*
 * Contributes an empty parameter set, leaving only what the base builder always writes: the token,
 * the work order id and the common parameters.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.Default
{
    class DefaultPayloadBuilder : HostPayPayloadBuilder
    {
        protected override HostPayPayloadParameter[] BuildChildParameters()
        {
            return new HostPayPayloadParameter[0];
        }
    }
}
