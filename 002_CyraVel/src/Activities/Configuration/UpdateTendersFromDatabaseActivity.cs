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
    /// per-tender rules and publishes the list to the configuration.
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

            // Has to follow the linking, since the callback reads CreditCard and EftTender.
            tenders.ForEach(Callback);

            CyraVelConfiguration.Tenders = new LinkedList<Tender>(tenders);
        }

        private static Tender Convert(TenderEntity tenderEntity)
        {
            return Refract.Create<TenderEntity, Tender>(tenderEntity);
        }

        private static void Callback(Tender tender)
        {
            // Tenders with method "LC" are skipped; every other tender is expected to have a
            // linked card.
            if (tender.Method != "LC")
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
