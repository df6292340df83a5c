using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Requests;
using CyraVel.Activities.Support.DTO.DTG.Responses;

namespace CyraVel.Activities.Eft.DTG
{
    public class CaptureDTGPayExceptionActivity : IDTGActivity, IResultActivity<CreditRawResponse>
    {
        #region Properties

        private IDTGActivity _dtgActivity;
        public IDTGActivity DTGActivity
        {
            get
            {
                return _dtgActivity;
            }
            set
            {
                _dtgActivity = value;
            }
        }

        #endregion
                
        #region IResultActivity<CreditRawResponse> Members

        /// <summary>
        /// Casts the configured activity to DTGActivity; a different IDTGActivity gives null and
        /// throws here. Always returns null.
        /// </summary>
        public CreditRawResponse Execute()
        {
            SendCommand((DTGActivity as DTGActivity).CommandBuilder + "CaptureDTGPayExceptionActivity");
            return null;
        }
        #endregion
       
        private void SendCommand(string command)
        {
        }
    }
}
