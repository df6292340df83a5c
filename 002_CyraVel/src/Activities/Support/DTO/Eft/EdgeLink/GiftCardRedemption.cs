namespace CyraVel.Activities.Support.DTO.Eft.EdgeLink
{
    /// <summary>
    /// The part of an EdgeLink payment paid by gift card.
    /// </summary>
    public class GiftCardRedemption
    {
        public decimal PaidAmount { get; set; }
    }
}
