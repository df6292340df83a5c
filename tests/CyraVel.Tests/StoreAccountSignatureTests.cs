/*
 * Runs the signature activities for a store account tender, and the store account activity,
 * against the sample store, with the customer's signature coming from a PIN pad served in process.
 * The constructor starts the pad on a free port, points the "rcm" service at its address and sets
 * PhysicalDeviceType.Ingenico. The explicit Dispose sets HostPay back, disposes the pad and then
 * calls the class's other Dispose, undoing those steps in reverse. Each test then checks what
 * reached the database or the printed receipt.
 */
using System;
using System.IO;
using System.Linq;
using CyraVel.Activities.DeviceInteraction.Ingenico.Actions;
using CyraVel.Activities.Hooks.Helpers;
using CyraVel.Activities.Struec.StoreAccount;
using Device = CyraVel.Activities.Support.DTO.Configuration.Device;
using CyraVel.Activities.Support.DTO.Hooks.Helpers;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;
using CyraVel.DataAccess;
using RcmService;
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using PosHost;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// Store account, work order and layaway signatures, as far as their activities load here (the
    /// two activities that the start runs hold a WPF message view): the customer signs on the PIN
    /// pad stand-in serving in process on a free port.
    /// </summary>
    [Collection("Settings files")]
    public class StoreAccountSignatureTests : SampleStore, IDisposable
    {
        private readonly PinPad pad;

        public StoreAccountSignatureTests()
        {
            pad = new PinPad(FreePort(), "4111111111111111 1230 JANE DOE");
            pad.Start();
            Store.SetService("rcm", pad.Address);
            CyraVelConfiguration.PhysicalDeviceType = PhysicalDeviceType.Ingenico;
        }

        void IDisposable.Dispose()
        {
            CyraVelConfiguration.PhysicalDeviceType = PhysicalDeviceType.HostPay;
            pad.Dispose();
            Dispose();
        }

        [Fact]
        public void StoreAccountSignature_FromThePadIsRecordedAndPrinted()
        {
            var account = new TenderEntry { Name = "Account", Amount = 19.00m };
            sale.Transaction.TenderEntryCollection.Clear();
            sale.Transaction.TenderEntryCollection.Add(account);
            // With no signature, the empty-signature activity still reports OK and returns no
            // signatures.
            var empty = new HandleEmptySignatureActivity().Execute();
            Assert.Equal(EftResultStatus.OK, empty.Status);
            Assert.Empty(empty.Signatures);

            byte[] signature = null;
            var signatureView = new SignatureRequestActivity(new Device());
            // The handler is attached before Execute because it is the only place the pad's
            // signature bytes are captured; without it, signature stays null.
            signatureView.signRequestCompleted += (sender, e) => signature = e.signature;
            signatureView.Execute();
            // The returned row's Id is how the stored signature is found again below.
            var row = new StoreAccountSignatureActivity(new StoreAccountSignatureCommand(signature, "Store Account 7001", sale.Transaction)).Execute();
            var result = new HandleSignatureEntryActivity(sale.Transaction, signature, account).Execute();

            Assert.Equal(EftResultStatus.OK, result.Status);
            Assert.Same(signature, result.Signatures.Single());
            var recorded = new CyraVelRepository().All().Single(entity => entity.Id == row.Id);
            Assert.Equal(signature, recorded.Signature);
            Assert.Equal("Store Account 7001", recorded.Service);
            // 1001 is the sample sale's transaction number.
            Assert.Equal(1001, recorded.TransactionNumber);

            sale.Record();
            Assert.True(plugIn.PrintReceipt(sale.Transaction));
            // The signature is written as a single file under the test folder's Signatures
            // directory, and the receipt text names that file's path.
            var signatureFile = Directory.GetFiles(Path.Combine(folder, "Signatures")).Single();
            var printed = File.ReadAllText(Path.Combine(folder, "O.P.O.S. Printer.txt"));
            Assert.Contains("Account 19.00", printed);
            Assert.Contains("Signature: " + signatureFile, printed);
            // After printing, the hook data's BitMapVariable is left null.
            Assert.Null(HookDataIntermediary.Instance.BitMapVariable);
        }

        [Fact]
        public void StoreAccount_IsOpenedForANewTagAndUpdatedForAKnownOne()
        {
            // Each call returns 1. The second call reuses tag 7001 with a new phone, so it updates
            // that account instead of opening another. That leaves two rows, and the first one,
            // ordered by tag, holds the later phone.
            Assert.Equal(1, new StoreAccountActivity(new StoreAccountCommand("1 Main St", "(555)1234567", "7001")).Execute());
            Assert.Equal(1, new StoreAccountActivity(new StoreAccountCommand("1 Main St", "(555)7654321", "7001")).Execute());
            Assert.Equal(1, new StoreAccountActivity(new StoreAccountCommand("2 High St", "(555)1112222", "7002")).Execute());

            var accounts = Repository.Query("SELECT Tag, Phone FROM StoreAccount ORDER BY Tag").ToList();
            Assert.Equal(2, accounts.Count);
            Assert.Equal("(555)7654321", (string)accounts[0].Phone);
        }
    }
}
