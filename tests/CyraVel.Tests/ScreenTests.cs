/*
 * Drives the view models and activities behind the checkout screens and the custom-button commands
 * on the sample store, and checks what they return or raise. The card test tenders a sale first,
 * so that the stored card and the payment row it inspects exist. It then walks a pick and a
 * removal through the same activities the picker's choice leads to. The command test treats a
 * TypeLoadException as the sign that a command got as far as the code that would open its window.
 */
using System;
using System.IO;
using System.Linq;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Activities.Views.Models;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;
using PosHost;
using Xunit;
using ManagementResources = CyraVel.Configuration.Management.Properties.Resources;

namespace CyraVel.Tests
{
    /// <summary>
    /// What the checkout screens and the custom-button commands call, without a window: WPF does
    /// not run here, so a screen's own lines end where its window would open.
    /// </summary>
    [Collection("Settings files")]
    public class ScreenTests : SampleStore
    {
        [Fact]
        public void CardOnFilePicker_ListsTheCustomersCardsChoosesAndRemovesOne()
        {
            // Tendering this swiped sale leaves the single stored card that the picker built with
            // 7 lists below; a picker built with 8 finds none.
            var cardSale = Sale.Read(Path.Combine(sample, "cardonfile.txt"));
            cardSale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            plugIn.TenderTransaction(cardSale.Transaction);

            var picker = new ManagedPayerDataPickerViewModel(7);
            var row = picker.ManagedPayerData.Single();
            Assert.Equal(new[] { "0004", "0129" }, new[] { row.AccountLastFour, row.AccountExpiration });
            Assert.Equal(0, new ManagedPayerDataPickerViewModel(8).ManagedPayerDataRecordCount);

            picker.SelectManagedPayerDataRecord(row);
            Assert.True(picker.EntryIsSelected);
            var card = picker.SelectedManagedPayerData;
            // The chosen card's Id equals the ManagedPayerDataId on the payment row of transaction
            // 1005, which ties the card to the payment that stored it.
            Assert.Equal(card.Id, new CyraVelRepository().All().Single(payment => payment.TransactionNumber == 1005).ManagedPayerDataId);

            // Deleting only sets SelectionAction to Delete, and nothing is removed until the two
            // activities run. After them the picker for 7 is empty and the payment row's card link
            // reads 0.
            picker.DeleteManagedPayerDataRecord(row);
            Assert.Equal(ManagedPayerDataSelectionAction.Delete, picker.SelectionAction);
            new UpdateCyraVelDataActivity(picker.SelectedManagedPayerData.Id).Execute();
            Assert.True(new RemoveManagedPayerDataActivity(picker.SelectedManagedPayerData.Id).Execute());
            // A new picker reads the cards again after the removal.
            Assert.Empty(new ManagedPayerDataPickerViewModel(7).ManagedPayerData);
            Assert.Equal(0, new CyraVelRepository().All().Single(payment => payment.TransactionNumber == 1005).ManagedPayerDataId);
        }

        [Fact]
        public void CustomButtonCommands_OfTheCreatedButtonsReachTheirScreens()
        {
            var buttons = new CustomButtonsRepository();
            new CreateCustomButtonActivity
            {
                Caption = ManagementResources.ManagedPayerDataCustomButtonCaptionValue,
                Command = ManagementResources.ManagedPayerDataCustomButtonCommandValue,
                Description = ManagementResources.ManagedPayerDataCustomButtonDescriptionValue,
                CustomButtonsRepository = buttons
            }.Execute();

            // An unrecognised command returns false and throws nothing.
            Assert.False(plugIn.CustomButtonCommand("EXEC CYRAVEL \"UNKNOWN\"", sale.Transaction));
            // A command of the plug-in's reaches the method that opens its window, which WPF's
            // absence keeps from loading here.
            Assert.IsType<TypeLoadException>(Record.Exception(() => { plugIn.CustomButtonCommand(buttons.All().Single().Command, sale.Transaction); }));
            // The store-and-forward, tips and gift card commands are checked the same way as the
            // created button's command.
            Assert.IsType<TypeLoadException>(Record.Exception(() => { plugIn.CustomButtonCommand(ApplicationController.StoreAndForwardProcessingCommand, sale.Transaction); }));
            Assert.IsType<TypeLoadException>(Record.Exception(() => { plugIn.CustomButtonCommand(ManagementResources.TipsCustomButtonCommandValue, sale.Transaction); }));
            Assert.IsType<TypeLoadException>(Record.Exception(() => { plugIn.CustomButtonCommand(ManagementResources.GiftCardButtonCommandValue, sale.Transaction); }));
        }

        [Fact]
        public void ManualGiftCardEntry_TakesOnlyAGiftCardNumber()
        {
            var entry = new ManualGiftViewModel();
            Assert.False(entry.GiftCardAccountNumberIsValid);
            entry.GiftCardAccountNumber = "6035000000000001";
            Assert.True(entry.GiftCardAccountNumberIsValid);
            // Each of these is rejected: empty, twelve digits, the valid number with spaces, and
            // the valid number with a trailing letter.
            foreach (var number in new[] { "", "603500000001", "6035 0000 0000 0001", "6035000000000001X" })
            {
                entry.GiftCardAccountNumber = number;
                // The number is passed as the assert's message, so a failure names the input.
                Assert.False(entry.GiftCardAccountNumberIsValid, number);
            }
        }
    }
}
