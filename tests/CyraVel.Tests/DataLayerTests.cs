/*
 * Exercises the repositories directly against a new store database, and the offline queue, which
 * keeps its own file in the test folder. Rows are written either through an entity's Save or with
 * raw SQL. They are then read back through the repository queries: by order, tender entry, code,
 * lookup code, command, customer and status. The connection settings are static, so the class runs
 * in the non-parallel store database collection.
 */
using System;
using System.IO;
using System.Linq;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using Xunit;

namespace CyraVel.Tests
{
    [Collection("Store database")]
    public class DataLayerTests : FreshStoreDatabase
    {
        [Fact]
        public void CyraVelRecord_SavedThenFoundByOrderIdAndTenderEntryId()
        {
            var tenderEntryId = Guid.NewGuid();
            // The record fills every key the lookups below search by: order 42, the tender entry
            // id, last four 1234 and request type Sale.
            var record = new CyraVelEntity { OrderId = 42, RmsTenderEntryId = tenderEntryId, AccountLastFour = "1234", RequestedAmount = 12.5m, RequestType = RequestType.Sale };
            record.Save();

            var repository = new CyraVelRepository();
            var byOrder = repository.ByOrderId(42);
            Assert.Equal(record.Id, byOrder.Id);
            Assert.Equal(12.5m, byOrder.RequestedAmount);
            Assert.Equal("1234", byOrder.AccountLastFour);
            Assert.Equal(tenderEntryId, repository.ByRmsTenderEntryId(tenderEntryId).RmsTenderEntryId);
            // The three-key lookup needs the account's last four as well as the tender entry and
            // the request type.
            Assert.Equal(record.Id, repository.ByRmsTenderEntryIdAndRequestType(tenderEntryId, RequestType.Sale, "1234").Id);
            // MaxOrderId is 42 because this is the only record in this test's database.
            Assert.Equal(42, repository.MaxOrderId());
            // The criteria filters on the request type as an int. When no row matches, Get returns
            // null rather than throwing.
            Assert.Equal(record.Id, repository.Get(new CyraVelCriteria { RequestType = { Equals = (int)RequestType.Sale } }).Id);
            Assert.Null(repository.Get(new CyraVelCriteria { RequestType = { Equals = (int)RequestType.Return } }));
        }

        [Fact]
        public void CyraVelRecord_SeveralForOneTenderEntry_ResolvedToTheLowestOrderId()
        {
            var tenderEntryId = Guid.NewGuid();
            new CyraVelEntity { OrderId = 8, RmsTenderEntryId = tenderEntryId }.Save();
            new CyraVelEntity { OrderId = 5, RmsTenderEntryId = tenderEntryId }.Save();

            // Saved as 8 and then 5, the lookup must return 5, so ties on the tender entry go to
            // the lowest order id, not to the first row saved.
            Assert.Equal(5, new CyraVelRepository().ByRmsTenderEntryId(tenderEntryId).OrderId);
        }

        [Fact]
        public void Tenders_ListedInDisplayOrder_AndDuplicateCodeFound()
        {
            // The rows are inserted out of display order, so the listing below shows that All
            // sorts by DisplayOrder.
            Execute("INSERT INTO Tender (Description, Code, DisplayOrder) VALUES ('Visa', 'VI', 2), ('Cash', 'CA', 1), ('Gift', 'GC', 3)");
            var repository = new TenderRepository();

            Assert.Equal(new[] { "Cash", "Visa", "Gift" }, repository.All().Select(tender => tender.Description));
            var visa = repository.ByCode("VI");
            // CodeAlreadyExists ignores the row whose id is passed. A tender keeping its own code
            // is no clash, but taking Cash's code is.
            Assert.False(repository.CodeAlreadyExists(visa.Id, "VI"));
            Assert.True(repository.CodeAlreadyExists(visa.Id, "CA"));

            // Making room at 1 shifts the tenders at or after it up by one: Cash 1→2, Visa 2→3,
            // Gift 3→4.
            repository.CreateSpotForUpdatedDisplayOrder(1);
            Assert.Equal(new[] { "Cash2", "Visa3", "Gift4" }, repository.All().Select(tender => tender.Description + tender.DisplayOrder));
        }

        [Fact]
        public void Item_FoundByLookupCode_InactiveLeftOutOfActiveLookup()
        {
            Execute("INSERT INTO Item (LookupCode, Description, Price, Type, Active) VALUES ('TIP', 'Tip', 0, 5, 0)");
            var repository = new ItemRepository();

            var item = repository.ByLookupCode("TIP");
            Assert.Equal("Tip", item.Description);
            // Active 0 in the table shows as Inactive true on the model.
            Assert.True(item.Inactive);
            Assert.Null(repository.ActiveByLookupCode("TIP"));
            // Id 0 is used for a new item, so the stored TIP counts as a clash. Passing the item's
            // own id leaves it out.
            Assert.True(repository.LookupCodeAlreadyExists(0, "TIP"));
            Assert.False(repository.LookupCodeAlreadyExists(item.Id, "TIP"));
        }

        [Fact]
        public void TipData_FoundByTenderEntryAndTransaction()
        {
            var tenderEntryId = Guid.NewGuid();
            // The tender entry id is stored as upper-case text, and the Guid lookup below must
            // still find it.
            Execute("INSERT INTO TipsPayments (TransactionEntryId, TransactionNumber, RMSTenderEntryId, Status) VALUES (3, 77, @tenderEntryId, 1)", new { tenderEntryId = tenderEntryId.ToString().ToUpperInvariant() });
            // A tender entry for the same transaction 77, found below by transaction number
            // together with the last four.
            Execute("INSERT INTO TenderEntry (TransactionNumber, TenderID, Description, Amount, AccountNumberLastFour) VALUES (77, 2, 'Visa', 20, '4321')");

            var tip = new TipsPaymentsRepository().ByRmsTenderEntryId(tenderEntryId);
            Assert.Equal(3, tip.TransactionEntryId);
            Assert.Equal(tenderEntryId, tip.RmsTenderEntryId);
            Assert.Single(new TipsPaymentsRepository().ByTransactionNumber(77));
            Assert.Equal(20m, new TenderEntryRepository().ByTransactionNumberAndAccountLastFour(77, "4321").Amount);
        }

        [Fact]
        public void Configuration_ReadThroughStoredProcedure()
        {
            // The repository reads the configuration through a stored procedure, and the store
            // name it expects is the one in the database built from the table scripts.
            Assert.Equal("Store", new ConfigurationRepository().Get().StoreName);
        }

        [Fact]
        public void CustomButton_CreatedThenFoundByCommand()
        {
            var repository = new CustomButtonsRepository();
            repository.CreateNewCustomButton(new CustomButtonsByPassCriteria { Caption = "Tips", Command = "EXEC CYRAVEL \"TIPS\"", Description = "Tips" });

            var button = repository.ByCommand("exec cyravel \"tips\"");
            Assert.Equal("Tips", button.Caption);
            // The first button made through CreateNewCustomButton is given number 1.
            Assert.Equal(1, button.Number);

            new CustomButtonsEntity { Caption = "Gift", Command = "exec cyravel \"gift\"", Style = 2 }.Save();
            // A button saved straight through its entity is found by command in the same way, with
            // its style kept.
            Assert.Equal(2, repository.ByCommand("exec cyravel \"gift\"").Style);
        }

        [Fact]
        public void CardsOnFile_ListedByCustomer()
        {
            Execute("INSERT INTO ManagedPayerData (CustomerId, Last4, FirstDigit) VALUES (7, '1111', '4'), (7, '2222', '5'), (8, '3333', '4')");

            var cards = new ManagedPayerDataRepository().ByCustomerId(7).ToList();
            // Customer 8's card must be left out, and the two cards of customer 7 keep their
            // insert order.
            Assert.Equal(new[] { "1111", "2222" }, cards.Select(card => card.AccountLastFour));
            // The card with first digit 4 is reported as Visa.
            Assert.Equal(PayerDataAccountType.Visa, cards[0].AccountType);
        }

        [Fact]
        public void OfflineQueue_CountsResetsAndClears()
        {
            // The queue file lives in the test folder, so it is deleted with that folder when the
            // test ends.
            var repository = new StoreAndForwardRepository(Path.Combine(folder, "Offline.db"));
            repository.Insert(new StoreAndForwardEntity { CyraVelEntityId = 1, Status = StoreAndForwardStatus.Pending });
            repository.Insert(new StoreAndForwardEntity { CyraVelEntityId = 2, Status = StoreAndForwardStatus.Error });
            repository.Insert(new StoreAndForwardEntity { CyraVelEntityId = 3, Status = StoreAndForwardStatus.Processed });

            // Pending and Error both count as unprocessed, which is 2 of the 3 rows.
            Assert.Equal(2, repository.CountUnProcessed());
            Assert.Equal(2, repository.ByStatus(StoreAndForwardStatus.Error).Single().CyraVelEntityId);
            repository.ResetErrorsToPending();
            // After the reset, the Error row is Pending too, which makes two pending rows.
            Assert.Equal(2, repository.CountByStatus(StoreAndForwardStatus.Pending));
            repository.ClearProcessedRecords();
            // Clearing drops only the Processed row, entity 3, which leaves the two rows that were
            // reset or already pending.
            Assert.Equal(2, repository.Count());
            Assert.False(repository.ExistsForCyraVelEntityId(3));
        }
    }
}
