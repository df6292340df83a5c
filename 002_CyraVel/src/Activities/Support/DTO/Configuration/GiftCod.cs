using CyraVel.Activities.Support.Enums.Configuration;

namespace CyraVel.Activities.Support.DTO.Configuration
{
    /// <summary>
    /// A gift item of a configured gift card: the lookup code it is sold under and what selling it
    /// does to the card.
    /// </summary>
    public class GiftCod
    {
        public GiftCardType Type { get; set; }
        public string OnSaleSku { get; set; }
    }
}
