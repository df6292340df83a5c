using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Requests;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.USBComm.Dravalio;
using CyraVel.Activities.Support.SAPI;

namespace CyraVel.Activities.Eft.DTG
{
    public class DefaultDTGPayActivity : IDTGActivity, IResultActivity<CreditRawResponse>
    {
        #region IResultActivity<CreditRawResponse> Members

        /// <summary>
        /// Placeholder activity; always returns null.
        /// </summary>
        public CreditRawResponse Execute()
        {
            return null;
        }
        #endregion
    }
}
