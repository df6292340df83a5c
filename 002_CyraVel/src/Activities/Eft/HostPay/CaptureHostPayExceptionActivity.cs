using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Wraps another host pay activity; Execute always returns null.
    /// </summary>
    public class CaptureHostPayExceptionActivity : IHostPayActivity, IResultActivity<HostPayPaymentResponse>
    {
        private IHostPayActivity _hostPayActivity;

        public HostPayPaymentResponse Execute()
        {
            return null;
        }

        public IHostPayActivity HostPayActivity
        {
            get
            {
                return _hostPayActivity;
            }

            set
            {
                _hostPayActivity = value;
            }
        }
    }
}
