using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.Enums;


namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Stands for a request HostPay does not take: its reply is that the transaction is not
    /// possible.
    /// </summary>
    public class DefaultHostPayActivity : IHostPayActivity, IResultActivity<HostPayPaymentResponse>
    {
        public HostPayPaymentResponse Execute()
        {
            return new HostPayPaymentResponse { ResponseCode = HostPayResponseCode.TransactionNotPossible };
        }
    }
}
