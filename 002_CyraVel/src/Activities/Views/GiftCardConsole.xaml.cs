/*
 * A gift card console window in which the cashier checks a card's balance, cashes it out, reloads
 * it or issues a new one, each through the supplied GiftCardConsoleViewModel. Cash-out, reload and
 * issue first open the GiftCardAction dialog through ConfirmAction. That step copies the confirmed
 * amount into the console's view model before the view model call runs. The view model becomes the
 * DataContext only when the window loads, which is also where reload visibility is set from
 * configuration. Issuing a card shows the new balance, prints a barcode slip and closes the
 * console with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Windows.Threading;
using CyraVel.Activities.Views.Models;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums.Views.GiftCard;
using CyraVel.Configuration;
using FirstFloor.ModernUI.Windows.Controls;
using RetailHero.POS.Core.Shared;
using TrackSoftwareService.UI.Controls;
using CyraVel.Activities.TSTracing;
using System.Windows.Interop;

using CyraVel.Activities.Support;


namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for GiftCardConsole.xaml
    /// </summary>
    public partial class GiftCardConsole : Window
    {
        private GiftCardConsoleViewModel viewModel { get; set; }

        public GiftCardConsole()
        {
            this.InitializeComponent();
        }
        public GiftCardConsole(GiftCardConsoleViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
        }

        #region private event handlers

        private void CheckBalanceButton_Click(object sender, RoutedEventArgs e)
        {
            var trace = new TSMethodTracer();
            try
            {
                RetrieveCardBalanceResponse response = null;
                // The lookup runs on a pool thread, but Wait blocks the UI thread until it
                // finishes, so the window does not respond in the meantime. Wait rethrows any
                // failure of the task as an AggregateException, which the catch below reports.
                Task.Factory.StartNew(() =>
                {
                    response= viewModel.RetrieveBalance();
                }).Wait();
                // A null response ends the click with no message.
                if (response != null)
                {

                    Dispatcher.Invoke(() =>
                    {
                        // "N" formats with group separators and two decimals in the current
                        // culture, so a balance of 1234.5 shows as R1,234.50 in an English
                        // culture.
                        ShowMessage(string.Format("Your Card Balance is R{0}.", response.Balance.ToString("N")));
                    });
                }
            }
            catch(Exception ex)
            {
                Dispatcher.Invoke(() =>
                {
                    ShowMessage(ex.Message);
                });

            }
            

        }

        private void CashOutButton_Click(object sender, RoutedEventArgs e)
        {
            // The cashier pays the customer the card's whole balance in cash.
            if (ConfirmAction(GiftCardActionType.CashOut) && viewModel.CashOut())
            {
                // The message appears only when the cashier confirmed and CashOut returned true,
                // and it shows the view model's CashoutAmount.
                ShowMessage(string.Format(Properties.Resources.GiftCardDisplayCashOutAmountFormattedMessageText, viewModel.CashoutAmount));
            }
        }
        private void ReLoadButton_Click(object sender, RoutedEventArgs e)
        {
            if (ConfirmAction(GiftCardActionType.ReLoad))
            {
                viewModel.ReLoad();
            }
        }

        private void IssueNewButton_Click(object sender, RoutedEventArgs e)
        {
            var trace = new TSMethodTracer();
            if (!ConfirmAction(GiftCardActionType.IssueNew))
            {
                return;
            }
            // A null response ends the click with no message and no slip, and the console stays
            // open.
            var response = viewModel.IssueGiftCard();
            if (response == null)
            {
                return;
            }
            // The balance that is shown and printed comes from the view model's
            // CardBalanceResponse, read after the issue call, and not from the issue response
            // itself.
            var balanceResponse = viewModel.CardBalanceResponse;

            Dispatcher.Invoke(() =>
            {
                
                    ShowMessage(string.Format("Card Issued Succesfully.\nCard Balance R{0}.", balanceResponse.Balance.ToString("N")));
               

            });
            // The barcode encodes the new account number, and the slip text pairs that number with
            // the balance. The slip is printed on the printer named in the view model's settings.
            var barcode = Barcode.Generate(response.AccountNumber);
            new BarcodePrintService(viewModel.Settings).Print($"{response.AccountNumber} \n Gift Amount \t {balanceResponse.Balance.ToString("N")}", barcode, viewModel.Settings.PrinterName);
            // Setting DialogResult closes the console with true, but only after the slip has been
            // sent to the printer.
            this.DialogResult = true;
        }

        private void ModernWindow_Loaded_1(object sender, RoutedEventArgs e)
        {

            // Reloads are offered where the settings allow them.
            DataContext = viewModel;
            // The configuration flag is read on each load, and the reload button is collapsed when
            // the flag is false.
            viewModel.ReloadButtonVisibility = CyraVelConfiguration.GiftCardReloadActionEnabled ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion

        #region private methods
        /// <summary>
        /// The cashier confirms the action in the gift card action dialog, with its amount where it
        /// takes one; false when cancelled.
        /// </summary>
        private bool ConfirmAction(GiftCardActionType giftCardActionType)
        {
            // SetGiftCardActionType prepares the action dialog's view model for this action type,
            // including whether an amount is asked for.
            var actionViewModel = new GiftCardActionViewModel().SetGiftCardActionType(giftCardActionType);
            // The console is made the owner, so the dialog stays above it. Any result other than
            // an explicit true, whether from Cancel or from closing the window, counts as
            // declined.
            if (new GiftCardAction(actionViewModel) { Owner = this }.ShowDialog() != true)
            {
                return false;
            }
            // The amount is copied only after acceptance, so a declined dialog leaves the
            // console's amount as it was.
            viewModel.Amount = actionViewModel.Amount;
            return true;
        }

        private void ShowMessage(string message)
        {
            // Every console message is an OK-only box captioned with the console's caption text.
            ModernDialog.ShowMessage(message, Properties.Resources.GiftCardConsoleCaptionText, MessageBoxButton.OK);
        }

        private RetrieveCardBalanceResponse getBalance()
        {
            viewModel.GiftCardReference = "SOMECARD";
            viewModel.Mode = viewModel.GiftCardBalanceVisibility = Visibility.Visible;
            return viewModel.RetrieveBalance();
        }

        #endregion
    }
}
