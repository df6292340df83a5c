using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CyraVel.Activities.Views.Models;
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
            

        }
        #region private event handlers

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing goes through the view model, then focus returns to the account box for the
            // next entry.
            viewModel.GiftCardAccount = string.Empty;
            viewModel.GiftCardPIN = string.Empty;
            GiftCardAccountTextBox.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AuthorizeButton_Click_1(object sender, RoutedEventArgs e)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateGiftCardNumber()
        {
            return true;
        }
        #endregion
    }
}
