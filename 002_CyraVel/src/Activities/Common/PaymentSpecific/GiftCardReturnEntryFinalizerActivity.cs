using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Puts the amount of a gift card return on its request as the amount tendered, and asks the
    /// gift card service to put it back on the card as a merchandise return.
    /// </summary>
    public class GiftCardReturnEntryFinalizerActivity
    {
        public EftRequest EftRequest { get; set; }

        public void Execute()
        {
            EftRequest.TenderedAmount = EftRequest.RequestedAmounts[RequestedAmountType.TransactionAmount].GetValueOrDefault();
            EftRequest.RequestType = RequestType.GiftMerchandiseReturn;
        }
    }
}
