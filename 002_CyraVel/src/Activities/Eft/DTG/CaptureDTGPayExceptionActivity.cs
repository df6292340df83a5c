using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration.Logging;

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
        /// Runs the configured activity; an exception, such as a stored amount that is not a
        /// number, is logged and gives a declined answer with its message.
        /// </summary>
        public CreditRawResponse Execute()
        {
            try
            {
                return DTGActivity.Execute();
            }
            catch (Exception ex)
            {
                ex.Log(nameof(CaptureDTGPayExceptionActivity));
                return new CreditRawResponse { ResponseCode = ((int)DTGResponseCode.Decline).ToString(), ResponseDescription = ex.Message };
            }
        }
        #endregion
    }
}
