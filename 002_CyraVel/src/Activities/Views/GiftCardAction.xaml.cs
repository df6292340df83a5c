/*
 * A confirmation dialog for one gift card action. It shows the view model's caption, message and
 * amount, and ends with a dialog result of true when accepted. The same view model carries the
 * input and the output. When the amount entry is shown, the parsed amount is written back to
 * Amount before the dialog closes, so a caller reads Amount only after ShowDialog returns true.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CyraVel.Activities.Views.Models;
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
        public GiftCardAction(GiftCardActionViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
            DataContext = viewModel;

            CaptionLabel.Content = viewModel.Caption;
            MessageTextBlock.Text = viewModel.Message;
            // The amount is shown with plain decimal ToString in the current culture, so 25
            // appears as "25" with no currency symbol.
            AmountTextBox.Text = viewModel.Amount.ToString();
        }
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Where the action takes an amount, it must be a positive amount; the cashier is told
        /// otherwise and the dialog stays open.
        /// </summary>
        private void AcceptButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (viewModel.AmountEntryVisibility == Visibility.Visible)
            {
                decimal amount;
                // The parse uses the current culture's currency style, so a currency symbol and
                // group separators are accepted. For example, "R1,250.00" parses to 1250 in a
                // culture whose symbol is R. Zero and negative amounts fail the same way
                // unparseable text does.
                if (!decimal.TryParse(AmountTextBox.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out amount) || amount <= 0)
                {
                    // A blank or whitespace entry gets the empty-entry text; any other rejected
                    // entry gets the valid-entry text. Both are shown in the dialog's own message
                    // area rather than in a separate box.
                    MessageTextBlock.Text = string.IsNullOrWhiteSpace(AmountTextBox.Text) ? Properties.Resources.GiftActionEmptyEntryText : Properties.Resources.GiftActionValidEntryText;
                    AmountTextBox.Focus();
                    return;
                }
                viewModel.Amount = amount;
            }
            DialogResult = true;
        }

    }
}
