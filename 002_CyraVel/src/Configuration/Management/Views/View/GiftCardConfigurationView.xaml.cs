/*
 * Settings window that sets its own view model; Save and Close validates, saves only when valid,
 * then closes, and typed text is limited to ASCII digits.
 */
using System.Windows;
using System.Windows.Input;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for GiftCardConfigurationView.xaml
    /// </summary>
    public partial class GiftCardConfigurationView : Window
    {
        public GiftCardConfigurationView()
        {
            InitializeComponent();
            DataContext = new GiftCardConfigurationViewModel();
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            // A false result returns before the update, so nothing is saved and the window stays
            // open.
            if (((GiftCardConfigurationViewModel)DataContext).ValidateInput() == false)
                return;

            ((GiftCardConfigurationViewModel)DataContext).UpdateConfiguration();
            Window.GetWindow(this).Close();
        }

        public void CancelClick(object sender, RoutedEventArgs args)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Rejects any text chunk containing a character outside 0-9.
        /// </summary>
        private void DigitsOnlyTextBox(object sender, TextCompositionEventArgs args)
        {
            // "100" passes; "1.5" matches on the dot and is refused whole, so no decimal point can
            // be typed here.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            args.Handled = regex.IsMatch(args.Text);
        }
    }
}
