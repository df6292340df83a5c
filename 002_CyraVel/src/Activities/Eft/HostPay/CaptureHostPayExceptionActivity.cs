using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Wraps another host pay activity: an exception it throws, such as an API that can't be
    /// reached, is logged and becomes a reply recommending that the request be sent again.
    /// </summary>
    public class CaptureHostPayExceptionActivity : IHostPayActivity, IResultActivity<HostPayPaymentResponse>
    {
        private IHostPayActivity _hostPayActivity;

        public HostPayPaymentResponse Execute()
        {
            try
            {
                return ((IResultActivity<HostPayPaymentResponse>)_hostPayActivity).Execute();
            }
            catch (Exception ex)
            {
                ex.Log(nameof(CaptureHostPayExceptionActivity));
                return new HostPayPaymentResponse
                {
                    ResponseCode = HostPayResponseCode.TransactionServerError,
                    ResponseCodeText = ex.Message,
                    RetryRecommended = true
                };
            }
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
