/*
 * Replays what the settings window's tabs save, then reloads the configuration and checks the
 * values read back, on the sample store. The tender test first empties both the configured tender
 * list and the store's Tender table, so every later Single and First sees only the rows it adds.
 * The password test clears OverridePasswordHash in finally, so later tests start without it.
 */
using System.IO;
using System.Linq;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using CyraVel.DataAccess;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// What the settings window's tabs call, without the window, on the sample store.
    /// </summary>
    [Collection("Settings files")]
    public class SettingsWindowTests : SampleStore
    {
        [Fact]
        public void TenderMappedToACardGroup_ReadBackFromTheSettingsFileAndDatabase_TheTenderChecksFindIt()
        {
            // As the Tenders tab saves a new tender: its row in the store database, then its
            // settings; and an edited one through the save tender activity. The sample's own
            // tender rows make way for these.
            CyraVelConfiguration.Tenders.Clear();
            using (var connection = Repository.OpenConnection())
            {
                Repository.Execute(connection, "DELETE FROM Tender", null);
            }
            // The cache update after this save brings the GiftCertificate row into the configured
            // tenders, where the lookup below finds it.
            new TenderEntity { Description = "GiftCertificate", Code = "GC", Method = "LC" }.Save();
            CyraVelActivityCache.Update();
            var tender = new Tender { Description = "PA501", Code = "PA", Type = TenderType.StoreAccount, Method = "LC", Name = "PA501", CardGroup = "VISA,MC" };
            var tenderEntity = tender.SynchronizeEntity(new TenderEntity());
            tenderEntity.Save();
            // RecordId is read only after Save, which assigns the new row's id that the tender
            // keeps.
            tender.TenderId = (int)tenderEntity.RecordId;
            CyraVelConfiguration.Tenders.AddLast(tender);
            var giftCertificate = CyraVelConfiguration.Tenders.First(configured => configured.Name == "GiftCertificate");
            giftCertificate.Block = true;
            giftCertificate.Type = TenderType.GiftCard;
            new SaveTenderActivity { Tender = giftCertificate, TenderRepository = new TenderRepository() }.Execute();
            Assert.True(CyraVelConfiguration.SaveConfiguration());

            // Clearing the list and loading again makes the following asserts read the settings
            // file rather than what was just built in memory.
            CyraVelConfiguration.Tenders.Clear();
            Assert.True(CyraVelConfiguration.LoadConfiguration());
            Assert.Equal("VISA,MC", CyraVelConfiguration.StoreAccountTenders.Single().CardGroup);
            CyraVelActivityCache.Update();

            var storeAccount = Assert.Single(CyraVelConfiguration.StoreAccountTenders);
            Assert.Equal(new object[] { "PA501", "PA", false, "VISA,MC" }, new object[] { storeAccount.Name, storeAccount.Code, storeAccount.Block, storeAccount.CardGroup });
            // The gift card type reaches the Tender row through SaveTenderActivity and comes back
            // as the row's AdditionalDetailType.
            Assert.Equal(TenderType.GiftCard, new TenderRepository().ByCode("GC").AdditionalDetailType);
            // The blocked gift certificate is filtered out, leaving only the unblocked PA501.
            Assert.Equal(new[] { "PA501" }, plugIn.FilterBlockedTenders(sale.Transaction).Select(entry => entry.Name));
            Assert.True(plugIn.IsStoreAccount(sale.Transaction));
        }

        [Fact]
        public void ConfigurationPassword_SetAndCheckedAfterALoad_KeptAsItsHash()
        {
            try
            {
                Assert.True(CyraVelConfiguration.SetPassword("Op3nSesame"));
                // With the in-memory hash cleared, the checks after the load can only pass on the
                // hash read from the file.
                CyraVelConfiguration.OverridePasswordHash = null;
                Assert.True(CyraVelConfiguration.LoadConfiguration());

                Assert.True(CyraVelConfiguration.PasswordIsValid());
                Assert.True(CyraVelConfiguration.CheckOverridePassword("Op3nSesame"));
                // The check is case-sensitive.
                Assert.False(CyraVelConfiguration.CheckOverridePassword("op3nsesame"));
                Assert.DoesNotContain("Op3nSesame", File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "CyraVel.xml")));
            }
            finally
            {
                CyraVelConfiguration.OverridePasswordHash = null;
            }
        }
    }
}
