using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.DTG
{
    public class DefaultDTGPayActivity : IDTGActivity, IResultActivity<CreditRawResponse>
    {
        #region IResultActivity<CreditRawResponse> Members

        /// <summary>
        /// For a payment type the payment service takes no replay of: declined.
        /// </summary>
        public CreditRawResponse Execute()
        {
            return new CreditRawResponse { ResponseCode = ((int)DTGResponseCode.Decline).ToString(), ResponseDescription = "The payment service takes no replay of this payment type." };
        }
        #endregion
    }
}
