using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Data.RMS;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Configuration
{
    /// <summary>
    /// Writes the edited gift-card DTO back onto its item row, then refreshes the shared activity
    /// cache so other activities see the new values.
    /// </summary>
    public class SaveGiftCardItemActivity : IVoidActivity
    {
        private GiftCard _giftCardItem;

        public void Execute()
        {
            // Matches only rows flagged as gift cards, so an item number belonging to an ordinary
            // item updates nothing.
            ItemRepository.UpdateEntity(e => (e.IsGiftCard == true) && (e.Itemnr == _giftCardItem.ItemNumber), update =>
            {
                update.IsSoldable = _giftCardItem.IsSoldable;
                update.GiftCardSalesItem = _giftCardItem.ItemType;
                update.Material = _giftCardItem.Material;
                update.TillItemDesc = _giftCardItem.TillItemDescription;
                update.CAProhibit = _giftCardItem.CAProhibit;
                update.CAAgeProhibit = _giftCardItem.CAAgeProhibit;
            });

            // Runs after the update so the cache reloads the saved values rather than the old
            // ones.
            CyraVel.Activities.Properties.CyraVelActivityCache.Update();
        }

        public GiftCard GiftCardItem
        {
            get
            {
                return _giftCardItem;
            }

            set
            {
                _giftCardItem = value;
            }
        }

        public IItemRepository ItemRepository { get; set; }
    }
}
