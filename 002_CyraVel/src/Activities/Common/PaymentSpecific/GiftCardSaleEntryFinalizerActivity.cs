using CyraVel.Activities.Common.BuildTender;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Common.PaymentSpecific
{
    /// <summary>
    /// Puts the finished amount of a gift card redemption on its request as the amount tendered,
    /// and asks the gift card service to redeem it.
    /// </summary>
    public class GiftCardSaleEntryFinalizerActivity
    {
        public EftRequest EftRequest { get; set; }

        public void Execute()
        {
            EftRequest.TenderedAmount = EftRequest.RequestedAmounts[RequestedAmountType.TransactionAmount].GetValueOrDefault();
            EftRequest.RequestType = RequestType.GiftRedeem;
        }
    }
}
