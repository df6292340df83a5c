using CyraVel.Data.Enums;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay
{
    /// <summary>
    /// Execute always returns an empty string; only the properties carry data.
    /// </summary>
    public class HostPayReceiptBuilderActivity : IResultActivity<string>
    {
        private TenderType _tenderType;
        private HostPayPaymentResponse _hostPayPaymentResponse;

        public string Execute()
        {

            return "";
        }

        /** PROPERTIES **/
        public TenderType RequestTenderType
        {
            get
            {
                return _tenderType;
            }

            set
            {
                _tenderType = value;
            }
        }

        public HostPayPaymentResponse HostPayResult
        {
            get
            {
                return _hostPayPaymentResponse;
            }

            set
            {
                _hostPayPaymentResponse = value;
            }
        }
    }
}
