using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Data.RMS.Models;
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
            // Matches only gift card items (created as electronic items), so an item number
            // belonging to an ordinary item updates nothing.
            ItemRepository.UpdateEntity(e => (e.ItemType == (int)ItemType.Electronic) && (e.Id == _giftCardItem.ItemId), update => _giftCardItem.SynchronizeEntity(update));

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
