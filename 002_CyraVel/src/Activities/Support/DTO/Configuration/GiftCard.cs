/*
 * Describes a configured gift card and links it to an item record in the RMS item table.
 * SynchronizeEntity either finds or creates the item by lookup code and writes its id back into
 * ItemId, or copies the card's lookup code, description and ItemId onto an item entity it is
 * given. ToListViewItem and GiftCods present the same lookup code, value, description and type in
 * the shapes other code needs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support.DTO.Configuration
{
    public class GiftCard
    {
        /// <summary>
        /// These are the same for every card: created items get the ItemValue data type and the
        /// Electronic item type.
        /// </summary>
        private readonly int itemDataTypeId = (int) ItemDataType.ItemValue;
        private readonly int itemTypeId = (int) ItemType.Electronic;
        private int itemId;
        private decimal value;
        private GiftCardType type;
        private string description;
        private string itemLookupCode;

        public int ItemId { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return itemId;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { itemId = value;
 }
        }

        public decimal Value { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return value;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.value = value;
 }
        }

        public GiftCardType Type { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return type;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { type = value;
 }
        }

        public string Description { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return description;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { description = value;
 }
        }

        public string ItemLookupCode { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return itemLookupCode;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { itemLookupCode = value;
 }
        }

        /// <summary>
        /// The gift items of the card: the item sold under the card's lookup code, of the card's
        /// type.
        /// </summary>
        public IEnumerable<GiftCod> GiftCods
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return new[] { new GiftCod { Type = type, OnSaleSku = itemLookupCode } };
 }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] ToListViewItem()
        {
            // Returns three columns in this order: lookup code, value formatted as currency in the
            // current culture (25 becomes $25.00 under en-US), and description.
            return new[] { itemLookupCode, $"{value:C}", description };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemEntity SynchronizeEntity(ItemEntity itemEntity)
        {
            // With no entity, the card is matched by lookup code against every stored item, all
            // loaded into one list.
            if (itemEntity == null)
            {
                var items = new ItemRepository().All().ToList();
                var hasData = items.Any(model => model.ItemLookupCode == this.ItemLookupCode);
                if (!hasData)
                {
                    // A new id is one past the highest stored id, or 1 when the table is empty;
                    // for stored ids 3 and 7, the new item gets 8.
                    var highItemId = 1;
                    if (items.Any())
                        highItemId = (from m in items select m.Id).Max() + 1;
                    // The card's Value is not stored on the item; PriceMustBeEntered is set, and
                    // the minimum and maximum amounts are fixed at 5.00 and 500.00.
                    var model = new ItemEntity()
                    {
                        ItemType = itemTypeId,
                        ItemDataTypeId = itemDataTypeId,
                        Id = highItemId,
                        ItemLookupCode = itemLookupCode,
                        PriceMustBeEntered = true,
                        Description = description,
                        FullName = $"GiftCard # {itemLookupCode}",
                        FunctionFlags1 = 0,
                        NegativeFlag = false,
                        OnFileFlag = false,
                        LastModified = default,
                        Required1 = false,
                        Required2 = false,
                        Required3 = false,
                        POSDefinedFlag1 = 0,
                        FiscalArea = 0,
                        FiscalGroup = 0,
                        Print1OnReceipt = true,
                        RecallItem = false,
                        MinimumAmount = 5.00m,
                        MaximumAmount = 500.00m
                    };
                    model.Save();
                    // The saved item's id becomes the card's ItemId, so later calls that pass an
                    // entity use it.
                    this.ItemId = model.Id;
                }
                else
                {
                    // When several items share the lookup code, the first match in the loaded
                    // order supplies the id.
                    this.ItemId = items.First(model => model.ItemLookupCode ==
                                                                              this.ItemLookupCode).Id;
                }
                // In this branch itemEntity is still null, so callers get null back and must read
                // the outcome from ItemId.
                return itemEntity;
            }

            // user from configuration has new data and must be updated.
            itemEntity.ItemLookupCode = itemLookupCode;
            itemEntity.Description = description;
            itemEntity.FullName = $"GiftCard # {itemLookupCode}";
            // The entity's id is replaced by ItemId, so ItemId must already hold the right item
            // id, for example from an earlier call with null.
            itemEntity.Id = itemId;
            itemEntity.PriceMustBeEntered = true;
            return itemEntity;
        }
    }
}
