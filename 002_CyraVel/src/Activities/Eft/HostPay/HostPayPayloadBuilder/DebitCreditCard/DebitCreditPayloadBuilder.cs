/*
 * Adds no parameters of its own, so its payload holds only the token, the work order id and the
 * base builder's common parameters.
 */
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.DebitCreditCard
{
    class DebitCreditPayloadBuilder : HostPayPayloadBuilder
    {
        protected override HostPayPayloadParameter[] BuildChildParameters()
        {
            return new HostPayPayloadParameter[0];
        }
    }
}
