/*
 * A dialog in which the cashier keys a gift card account number into the view model's
 * GiftCardAccountNumber. Authorize closes it with a true result only when the view model reports
 * the number as valid. Clear empties the number and puts focus back in the entry box. Cancel
 * closes the dialog without setting a result, so ShowDialog returns false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CyraVel.Activities.Views.Models;
using FirstFloor.ModernUI.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;


namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for ManualGiftCardView.xaml
    /// </summary>
    public partial class ManualGiftCardView : Window
    {
        private ManualGiftViewModel viewModel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManualGiftCardView()
        {
            this.InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManualGiftCardView(ManualGiftViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
            DataContext = viewModel;
            

        }
        #region private event handlers

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // The number is cleared in the view model rather than in the text box, and focus
            // returns to the box for the next entry.
            viewModel.GiftCardAccountNumber = string.Empty;
            GiftCardAccountTextBox.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Close without a DialogResult makes ShowDialog return false, the same result the
            // caller gets when the window is closed from its title bar.
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AuthorizeButton_Click_1(object sender, RoutedEventArgs e)
        {
            // A number of a gift card's form closes the entry with it; otherwise the cashier is
            // told and keys it again.
            if (!ValidateGiftCardNumber())
            {
                ModernDialog.ShowMessage(Properties.Resources.GiftCardInvalidCardNumberText, viewModel.Title, MessageBoxButton.OK);
                GiftCardAccountTextBox.Focus();
                return;
            }
            DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateGiftCardNumber()
        {
            // The validity rule lives entirely in the view model's GiftCardAccountNumberIsValid.
            return viewModel.GiftCardAccountNumberIsValid;
        }
        #endregion
    }
}
