/*
 * Round-trips plug-in settings through the CyraVel.xml file. The first test seeds the file with
 * only a database server value, sets a range of settings, saves, resets them, loads, and checks
 * that each value came back. It also checks that the tender is listed under store account tenders
 * and not credit tenders, that secrets don't appear as plain text, and that the database value
 * survives the save. The second test checks the override password is kept as a hash. Both share
 * the "Settings files" collection because CyraVelConfiguration is static.
 */
using System.Collections.Generic;
using System.IO;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using Xunit;

namespace CyraVel.Tests
{
    [Collection("Settings files")]
    public class PluginSettingsTests
    {
        [Fact]
        public void SavedSettings_ComeBackInAFreshLoad_SecretsEncrypted_DatabaseSettingsKept()
        {
            using (var file = new SettingsFileBackup("CyraVel.xml"))
            {
                // Seeds the file with only a database section, so the test can show the save keeps
                // settings the plug-in doesn't set itself.
                File.WriteAllText(file.FilePath, "<Configuration><Database><Type><Server>dbvalue</Server></Type></Database></Configuration>");
                CyraVelConfiguration.RetryCount = 3;
                CyraVelConfiguration.LargeSnFMinimum = 250.5m;
                CyraVelConfiguration.StoreAndForwardAction = StoreAndForwardBehavior.Reject;
                CyraVelConfiguration.SmtpPassword = "mailpass";
                CyraVelConfiguration.XpressLinkAuthKey2 = "authkey";
                CyraVelConfiguration.OverridePasswordHash = "1234";
                CyraVelConfiguration.Tenders = new LinkedList<Tender>(new[] { new Tender { Name = "PA501", Type = TenderType.StoreAccount, Block = true, CardGroup = "A,B", MerchantId = "M1", PaymentType = PaymentType.Sale } });
                CyraVelConfiguration.GiftCards = new LinkedList<GiftCard>(new[] { new GiftCard { ItemId = 7, Value = 25m, Type = GiftCardType.Reload, Description = "Gift", ItemLookupCode = "GC25" } });
                Assert.True(CyraVelConfiguration.SaveConfiguration());

                // Each value is reset to something different, so a loaded value can't pass just by
                // being left over from before the save.
                CyraVelConfiguration.RetryCount = 0;
                CyraVelConfiguration.LargeSnFMinimum = null;
                CyraVelConfiguration.StoreAndForwardAction = StoreAndForwardBehavior.Ask;
                CyraVelConfiguration.SmtpPassword = CyraVelConfiguration.XpressLinkAuthKey2 = CyraVelConfiguration.OverridePasswordHash = null;
                CyraVelConfiguration.Tenders = new LinkedList<Tender>();
                CyraVelConfiguration.GiftCards = new LinkedList<GiftCard>();
                Assert.True(CyraVelConfiguration.LoadConfiguration());

                // CheckOverridePassword("1234") passing after the load shows the stored hash
                // survived the round trip.
                Assert.Equal(new object[] { 3, 250.5m, StoreAndForwardBehavior.Reject, "mailpass", "authkey", true },
                    new object[] { CyraVelConfiguration.RetryCount, CyraVelConfiguration.LargeSnFMinimum, CyraVelConfiguration.StoreAndForwardAction,
                        CyraVelConfiguration.SmtpPassword, CyraVelConfiguration.XpressLinkAuthKey2, CyraVelConfiguration.CheckOverridePassword("1234") });
                Tender tender = Assert.Single(CyraVelConfiguration.StoreAccountTenders);
                Assert.Equal(new object[] { "PA501", true, "A,B", "M1", PaymentType.Sale }, new object[] { tender.Name, tender.Block, tender.CardGroup, tender.MerchantId, tender.PaymentType });
                Assert.Empty(CyraVelConfiguration.CreditTenders);
                GiftCard giftCard = Assert.Single(CyraVelConfiguration.GiftCards);
                Assert.Equal(new object[] { 7, 25m, GiftCardType.Reload, "Gift", "GC25" }, new object[] { giftCard.ItemId, giftCard.Value, giftCard.Type, giftCard.Description, giftCard.ItemLookupCode });

                string saved = File.ReadAllText(file.FilePath);
                Assert.Contains("dbvalue", saved);
                // The secrets loaded back correctly, yet their plain text is not in the saved
                // file.
                Assert.DoesNotContain("mailpass", saved);
                Assert.DoesNotContain("authkey", saved);
            }
        }

        [Fact]
        public void OverridePassword_RightOnePasses_WrongOneAndNoneFail_KeptAsHash()
        {
            CyraVelConfiguration.OverridePasswordHash = "1234";
            Assert.True(CyraVelConfiguration.CheckOverridePassword("1234"));
            Assert.False(CyraVelConfiguration.CheckOverridePassword("4321"));
            // The setter stores a hash of the text it is given, not the text itself.
            Assert.NotEqual("1234", CyraVelConfiguration.OverridePasswordHash);

            CyraVelConfiguration.OverridePasswordHash = null;
            // With no hash set, the password is not valid and not even an empty string passes.
            Assert.False(CyraVelConfiguration.PasswordIsValid());
            Assert.False(CyraVelConfiguration.CheckOverridePassword(""));
        }
    }
}
