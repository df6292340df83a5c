using System;
using System.ComponentModel;

using CyraVel.Data;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Support.DTO.Configuration
{
    /// <summary>
    /// Transfer object for a configured payment tender. Any property added here must also be copied
    /// in both SynchronizeEntity and the entity constructor, or it will be lost in one direction.
    /// </summary>
    public class Tender
    {
        #region Properties
        public string Code { get; set; }
        public int TenderId { get; set; } 
        public TenderType Type { get; set; }
        public int DisplayOrder { get; set; }
        public string Description { get; set; }
        /// <summary>The payment method code; "LC" marks a tender that has no card.</summary>
        public string Method { get; set; }
        #endregion

        #region Settings
        /// <summary>The POS tender name the settings of this tender apply to.</summary>
        public string Name { get; set; }
        /// <summary>True hides the tender from the POS.</summary>
        public bool Block { get; set; }
        /// <summary>Comma-separated card groups (banks) the tender accepts.</summary>
        public string CardGroup { get; set; }
        public string MerchantId { get; set; }
        public PaymentType PaymentType { get; set; }
        #endregion

        #region Card
        /// <summary>The tender's card record, linked when the tenders are loaded from the database.</summary>
        public Tender CreditCard { get; set; }
        /// <summary>The card record's tender, linked when the tenders are loaded from the database.</summary>
        public Tender EftTender { get; set; }
        /// <summary>
        /// The card record's settings; the store's tender table has no columns for them.
        /// </summary>
        public int TLOG { get; set; }
        public string BankNumber { get; set; }
        public bool IsEftDevice { get; set; }
        public bool SupportsEft { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Overwrites all six fields on the given entity and returns that same instance, so the
        /// caller's tracked entity is updated in place. The entity must not be null.
        /// </summary>
        public TenderEntity SynchronizeEntity(TenderEntity tenderEntity)
        {
            tenderEntity.Code = Code;
            tenderEntity.Id = TenderId;
            tenderEntity.AdditionalDetailType = Type;
            tenderEntity.DisplayOrder = DisplayOrder;
            tenderEntity.Description = Description;
            tenderEntity.Method = Method;

            return tenderEntity;
        }
        #endregion

        #region Constructor
        public Tender()
        {
        }

        /// <summary>
        /// Mirror of SynchronizeEntity. Keep the two field lists identical so a round trip
        /// preserves every value.
        /// </summary>
        public Tender(TenderEntity tenderEntity)
        {
            Code = tenderEntity.Code;
            TenderId = tenderEntity.Id;
            Type = tenderEntity.AdditionalDetailType;
            DisplayOrder = tenderEntity.DisplayOrder;
            Description = tenderEntity.Description;
            Method = tenderEntity.Method;
        }
        #endregion
    }
}
