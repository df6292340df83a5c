/*
 * Window for adding a tip to an earlier card sale. The cashier enters a transaction number, the
 * card's last four digits and a tip. Process validates the input, looks up the sale by number and
 * digits, and asks for confirmation of the new total in TipConfirmationView. It then asks the
 * application controller to adjust the tip and shows the approval code in green or a declined
 * label in red. Any failed check or decline shows a warning box and leaves the entered values in
 * place for correction.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using CyraVel.Activities.Views.Models;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums.Eft;

namespace CyraVel.Activities.Views
{
    public partial class TipsView
    {
        /// <summary>
        /// Holds the entered sale, card and tip, and the approval of the adjustment.
        /// </summary>
        private readonly TipsViewModel viewModel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // Focus starts on the transaction number, the first field that validation checks.
            TransactionNumberTextBox.Focus();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (!IsValidInput())
                return;

            // The sale is found as the tip adjustment finds it, and the cashier confirms its new
            // amount before the terminal is asked to adjust it.
            var transactionNumber = int.Parse(viewModel.TransactionNumber);
            // Parse cannot fail here, because IsValidInput has just accepted the same strings with
            // TryParse, which uses the same default styles and current culture.
            var tipAmount = decimal.Parse(viewModel.TipAmount);
            // The lookup is keyed by both the transaction number and the last four digits; a null
            // result means no matching sale, and nothing is adjusted.
            var sale = ApplicationController.GetInstance().GetActivityFactory().BuildTipTransactionQueryActivity(transactionNumber, viewModel.AccountLastFour).Execute();
            if (sale == null)
            {
                ShowMessage(Properties.Resources.InvalidTipTransactionWarningMessageText, Properties.Resources.InvalidTipTransactionCaptionText);
                return;
            }

            // The confirmation shows the authorized amount and that amount plus the tip; for 40.00
            // authorized and a 6.00 tip, it shows 46.00.
            var confirmation = new TipConfirmationView(new TipConfirmationViewModel { OriginalSaleAmount = sale.AuthorizedAmount, AdjustedSaleAmount = sale.AuthorizedAmount + tipAmount }) { Owner = this };
            // ShowDialog returns a nullable bool, so closing the confirmation without a button
            // (null) cancels just as Cancel (false) does.
            if (confirmation.ShowDialog() != true)
                return;

            // The adjustment is sent with the same number and digits used for the lookup, and with
            // the tip alone rather than the new total.
            var adjusted = ApplicationController.GetInstance().AdjustTip(transactionNumber, viewModel.AccountLastFour, tipAmount);
            if (adjusted.Status == EftResultStatus.OK)
            {
                viewModel.ApprovalCode = adjusted.ApprovalCode;
                viewModel.ApprovalTextColor = Brushes.Green;
                return;
            }
            // Any status other than OK is treated as a decline, and the result's response text is
            // shown with it.
            viewModel.ApprovalCode = Properties.Resources.TipDeclinedResponseLabelViewText;
            viewModel.ApprovalTextColor = Brushes.Red;
            ShowMessage(adjusted.ResponseText, Properties.Resources.TipsAdjustWarningCaptionText);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            viewModel.Clear();
            // Resetting the fields is left to the view model; focus returns to the transaction
            // number box for the next entry.
            TransactionNumberTextBox.Focus();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsValidInput() {
            int transactionNumber;
            // The transaction number must be a positive whole number, so "0" and "-5" are refused.
            if (!int.TryParse(viewModel.TransactionNumber, out transactionNumber) || transactionNumber <= 0)
            {
                ShowMessage(Properties.Resources.InvalidTipTransactionNumberWarningMessageText, Properties.Resources.InvalidTipTransactionCaptionText);
                return false;
            }
            int lastFour;
            // This must be exactly four characters, all digits; NumberStyles.None rules out signs,
            // spaces and separators, so "0042" passes while " 042", "+042" and "12.3" fail.
            if (viewModel.AccountLastFour == null || viewModel.AccountLastFour.Length != 4 || !int.TryParse(viewModel.AccountLastFour, NumberStyles.None, CultureInfo.InvariantCulture, out lastFour))
            {
                ShowMessage(Properties.Resources.InvalidTipAccountLastFourWarningMessageText, Properties.Resources.InvalidTipTransactionCaptionText);
                return false;
            }
            decimal tipAmount;
            // The tip is parsed in the current culture, so the decimal separator the cashier types
            // must match the machine's settings.
            if (!decimal.TryParse(viewModel.TipAmount, out tipAmount))
            {
                ShowMessage(Properties.Resources.InvalidTipAmountWarningMessageText, Properties.Resources.InvalidTipAmountCaptionText);
                return false;
            }
            // Zero and negative tips get their own message, separate from text that cannot be
            // parsed.
            if (tipAmount <= 0)
            {
                ShowMessage(Properties.Resources.NegativeOrZeroTipAmountWarningMessageText, Properties.Resources.InvalidTipAmountCaptionText);
                return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Guid? GetTenderEntryId(CyraVelEntity entity) {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowMessage(string message, string caption) {
            // The window is set as the owner, so the warning stays in front of it and blocks it
            // until dismissed.
            MessageBox.Show(this, message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }


        public ITenderEntryRepository TenderEntryRepository
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            get
            { return null; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public ITipsPaymentsRepository TipsPaymentsRepository
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return null; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipsView()
        {
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipsView(TipsViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
