using System.Globalization;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// How the gift card service answered: approved when its response code is the approval code,
    /// declined for any other code, no response without a reply or a code.
    /// </summary>
    public class DetermineFenrodexResponseStatusActivity : IDetermineFenrodexResponseStatusActivity
    {
        public FenrodexGiftCardResponse GiftCardResponse { get; set; }

        public FenrodexResponseStatus Execute()
        {
            if (GiftCardResponse == null || GiftCardResponse.getResponseCode() == 0)
            {
                return FenrodexResponseStatus.NoResponse;
            }

            return GiftCardResponse.getResponseCode().ToString(CultureInfo.InvariantCulture) == Resources.FenrodexGiftCardApprovalResponseCodeValue
                ? FenrodexResponseStatus.Approved
                : FenrodexResponseStatus.Declined;
        }
    }
}
