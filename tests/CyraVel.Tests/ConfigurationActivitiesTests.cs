/*
 * Checks the configuration activities against a new store database for each test. Each test seeds
 * rows with raw SQL through the base class's Execute, runs one activity with a new repository, and
 * then reads back both the database and the static configuration the activity publishes to. The
 * connection string and that configuration are static, so the class belongs to the store database
 * collection, which runs without parallelization. xUnit builds a new instance for each test, and
 * the base constructor makes a new folder each time, so no test sees another's rows.
 */
using System.Linq;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;
using Xunit;

namespace CyraVel.Tests
{
    [Collection("Store database")]
    public class ConfigurationActivitiesTests : FreshStoreDatabase
    {
        [Fact]
        public void Tenders_LoadedIntoConfiguration_CardTendersLinkedToTheirCard()
        {
            // Visa is the one row with method CC and detail type 1, so it should get a card. Cash,
            // with method LC, should not.
            Execute("INSERT INTO Tender (Description, Code, AdditionalDetailType, DisplayOrder, Method) VALUES ('Cash', 'CA', 0, 1, 'LC'), ('Visa', 'VI', 1, 2, 'CC')");

            new UpdateTendersFromDatabaseActivity { TenderRepository = new TenderRepository() }.Execute();

            Assert.Equal(new[] { "Cash", "Visa" }, CyraVelConfiguration.Tenders.Select(tender => tender.Description));
            Assert.Null(CyraVelConfiguration.Tenders.First.Value.CreditCard);
            var visa = CyraVelConfiguration.Tenders.Last.Value;
            // The card's EftTender points back to the tender it was built from, so its description
            // is the tender's own.
            Assert.Equal(new object[] { "VI", TenderType.Credit, "Visa" }, new object[] { visa.CreditCard.Code, visa.CreditCard.Type, visa.CreditCard.EftTender.Description });

            // A tender of another method with no card record is published too, with no card.
            Execute("INSERT INTO Tender (Description, Code, AdditionalDetailType, DisplayOrder, Method) VALUES ('Check', 'CK', 0, 3, 'CK')");
            // Running the activity a second time replaces the published list instead of appending
            // to it. The list holds three tenders, not five.
            new UpdateTendersFromDatabaseActivity { TenderRepository = new TenderRepository() }.Execute();
            Assert.Equal(new[] { "Cash", "Visa", "Check" }, CyraVelConfiguration.Tenders.Select(tender => tender.Description));
            Assert.Null(CyraVelConfiguration.Tenders.Last.Value.CreditCard);
        }

        [Fact]
        public void Tender_Saved_AndReloadedIntoConfiguration()
        {
            // Both rows start with method LC, so after the save the edited Check row is the one
            // credit tender, which the CreditTenders check relies on.
            Execute("INSERT INTO Tender (Description, Code, DisplayOrder, Method) VALUES ('Cash', 'CA', 1, 'LC'), ('Check', 'CK', 2, 'LC')");
            var repository = new TenderRepository();
            // The DTO is built from the stored Check row. Its description, type and method are
            // then changed before the save.
            var tender = new Tender(repository.ByCode("CK"));
            tender.Description = "Visa";
            tender.Type = TenderType.Credit;
            tender.Method = "CC";

            new SaveTenderActivity { Tender = tender, TenderRepository = repository }.Execute();

            var saved = repository.ByCode("CK");
            // The type is stored as AdditionalDetailType. The Cash row must read as before, so the
            // save touches only the edited tender.
            Assert.Equal(new object[] { "Visa", TenderType.Credit, "CC", "Cash" }, new object[] { saved.Description, saved.AdditionalDetailType, saved.Method, repository.ByCode("CA").Description });
            // The save republishes the configuration, so the new credit tender shows without
            // running UpdateTendersFromDatabaseActivity.
            Assert.Equal("Visa", CyraVelConfiguration.CreditTenders.Single().CreditCard.Description);
        }

        [Fact]
        public void GiftCardItem_Saved_OrdinaryItemWithTheSameIdLeftAlone()
        {
            var giftCard = new GiftCard { ItemLookupCode = "GC25", Description = "Gift card" };
            // SynchronizeEntity(null) is called before the first save. The test then expects the
            // activity's save to leave GC25 holding the edited description.
            giftCard.SynchronizeEntity(null);
            Execute("INSERT INTO Item (LookupCode, Description) VALUES ('PEN', 'Pen')");
            var items = new ItemRepository();

            giftCard.Description = "Gift card 25";
            new SaveGiftCardItemActivity { GiftCardItem = giftCard, ItemRepository = items }.Execute();
            // This gift card carries the Pen's id but the lookup code GC25, and the Pen row must
            // come through unchanged.
            new SaveGiftCardItemActivity { GiftCardItem = new GiftCard { ItemId = items.ByLookupCode("PEN").Id, ItemLookupCode = "GC25" }, ItemRepository = items }.Execute();

            Assert.Equal("Gift card 25", items.ByLookupCode("GC25").Description);
            Assert.Equal("Pen", items.ByLookupCode("PEN").Description);
        }

        [Fact]
        public void CustomButton_Created_ThenCaptionUpdated()
        {
            var repository = new CustomButtonsRepository();
            new CreateCustomButtonActivity { Caption = "Tips", Command = "EXEC CYRAVEL \"TIPS\"", Description = "Tip adjustment", CustomButtonsRepository = repository }.Execute();
            new UpdateCustomButtonCaptionActivity { Command = "EXEC CYRAVEL \"TIPS\"", NewCaption = "Adjust tips", CustomButtonsRepository = repository }.Execute();

            // The command is looked up in lower case after being stored in upper case, so
            // ByCommand matches it regardless of case.
            var button = repository.ByCommand("exec cyravel \"tips\"");
            Assert.Equal(new[] { "Adjust tips", "Tip adjustment" }, new[] { button.Caption, button.Description });
        }

        [Fact]
        public void TipItem_CreatedOnce_ActiveWithPriceEntered()
        {
            var activity = new CreateTipItemActivity { ItemRepository = new ItemRepository() };
            // Executing a second time must still leave a single item in the table, so a second run
            // creates no further tip item.
            activity.Execute();
            activity.Execute();

            var tip = new ItemRepository().All().Single();
            // The lookup code comes back padded with trailing spaces, and the comparison is exact.
            Assert.Equal(new object[] { "TIP        ", true, false }, new object[] { tip.ItemLookupCode, tip.PriceMustBeEntered, tip.Inactive });
        }

        [Fact]
        public void Platform_PointOfSaleByItsExactName_ElseManagement()
        {
            new SetCurrentPlatformActivity("Point Of Sale").Execute();
            Assert.Equal(PlatformType.POS, Platform.CurrentPlatform);
            // Only the exact, case-sensitive name selects POS. The same words in lower case fall
            // back to Management.
            new SetCurrentPlatformActivity("point of sale").Execute();
            Assert.Equal(PlatformType.Management, Platform.CurrentPlatform);
        }
    }
}
