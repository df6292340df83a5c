using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;


namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Always returns null.
    /// </summary>
    public class DefaultHostPayActivity : IHostPayActivity, IResultActivity<HostPayPaymentResponse>
    {
        public HostPayPaymentResponse Execute()
        {
            return null;
        }
    }
}
