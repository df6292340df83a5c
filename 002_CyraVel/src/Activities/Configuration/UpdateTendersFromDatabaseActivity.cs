using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Configuration
{
    /// <summary>
    /// Loads all tenders and card records, links each to its partner by tender id, applies the
    /// per-tender rules and publishes the list to the configuration, each tender with the settings
    /// configured for its id.
    /// </summary>
    public class UpdateTendersFromDatabaseActivity : IVoidActivity
    {
        public void Execute()
        {
            var tenders = TenderRepository.All().Select(Convert).ToList();
            var cards = TenderRepository.GetCardEntities().Select(Convert).ToList();

            // Links run in both directions, so either side can reach the other; a tender with no
            // card gets a null CreditCard.
            tenders.ForEach(t => t.CreditCard = cards.FirstOrDefault(c => c.TenderId == t.TenderId));
            cards.ForEach(c => c.EftTender = tenders.FirstOrDefault(t => t.TenderId == c.TenderId));

            var configured = CyraVelConfiguration.Tenders.ToList();
            tenders.ForEach(t => KeepSettings(t, configured.FirstOrDefault(c => c.TenderId == t.TenderId)));

            // Has to follow the linking, since the callback reads CreditCard and EftTender.
            tenders.ForEach(Callback);

            CyraVelConfiguration.Tenders = new LinkedList<Tender>(tenders);
        }

        private static Tender Convert(TenderEntity tenderEntity)
        {
            return Refract.Create<TenderEntity, Tender>(tenderEntity);
        }

        /// <summary>
        /// Gives the tender the POS name, block, card groups, merchant and payment type configured
        /// for it; a tender not configured yet is named after its description.
        /// </summary>
        private static void KeepSettings(Tender tender, Tender configured)
        {
            if (configured == null)
            {
                tender.Name = tender.Description;
                return;
            }

            tender.Name = configured.Name;
            tender.Block = configured.Block;
            tender.CardGroup = configured.CardGroup;
            tender.MerchantId = configured.MerchantId;
            tender.PaymentType = configured.PaymentType;
        }

        private static void Callback(Tender tender)
        {
            // Tenders with method "LC" and tenders with no linked card are skipped.
            if (tender.Method != "LC" && tender.CreditCard != null)
            {
                // Copies the bank number and pushes the tender's transaction code onto the linked
                // EFT tender.
                if (tender.CreditCard.TLOG == 1)
                {
                    tender.CardGroup = tender.CreditCard.BankNumber;

                    tender.EftTender.Code = tender.Code;

                }

                if (tender.CreditCard.IsEftDevice && tender.CreditCard.SupportsEft)
                {
                    tender.EftTender.Code = tender.Code;
                }
            }
        }

        public ITenderRepository TenderRepository { get; set; }
    }
}
