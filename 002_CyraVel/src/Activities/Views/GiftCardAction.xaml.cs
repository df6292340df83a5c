using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CyraVel.Activities.Views.Models;
using CyraVel.Activities.Views.ViewModels;
using System.Windows.Threading;
using FirstFloor.ModernUI.Windows.Controls;

namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for GiftCardAction.xaml
    /// </summary>
    public partial class GiftCardAction : Window
    {
        private GiftCardActionViewModel viewModel;

        public GiftCardAction()
        {
            this.InitializeComponent();
        }
        public GiftCardAction(GiftCardActionViewModel messageViewModel)
        {
            this.viewModel = messageViewModel;
            this.InitializeComponent();

            // InitializeComponent must run first so the named controls exist. The values are
            // copied once, so later changes on the view model do not reach the controls. The
            // amount uses the current culture's default number format.
            CaptionLabel.Content = messageViewModel.Caption;
            MessageTextBlock.Text = messageViewModel.Message;
            AmountTextBox.Text = messageViewModel.Amont.ToString();
        }
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void AcceptButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

    }
}
