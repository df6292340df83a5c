/*
 * Settings window that sets its own view model; Save and Close validates, saves only when valid,
 * then closes, and typed text is limited to digits.
 */
using System.Windows;
using System.Windows.Input;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for StoreAccountConfigurationView.xaml
    /// </summary>
    public partial class StoreAccountConfigurationView : Window
    {
        public StoreAccountConfigurationView()
        {
            InitializeComponent();
            DataContext = new StoreAccountConfigurationViewModel();
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            // A false result returns before the update, so nothing is saved and the window stays
            // open.
            if (((StoreAccountConfigurationViewModel)DataContext).ValidateInput() == false)
                return;

            ((StoreAccountConfigurationViewModel)DataContext).UpdateConfiguration();
            Window.GetWindow(this).Close();
        }

        public void CancelClick(object sender, RoutedEventArgs args)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Handled becomes true when the chunk holds any character outside 0-9: "12" goes in, "12 "
        /// with a space is refused whole.
        /// </summary>
        private void DigitsOnlyTextBox(object sender, TextCompositionEventArgs args)
        {
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            args.Handled = regex.IsMatch(args.Text);
        }
    }
}
