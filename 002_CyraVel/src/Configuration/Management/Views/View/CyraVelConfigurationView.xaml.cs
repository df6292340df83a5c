/*
 * Settings window that sets its own view model; Save and Close pushes edits through
 * UpdateConfiguration with no input check first, then closes, and Cancel just closes.
 */
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for CyraVelConfigurationView.xaml
    /// </summary>
    public partial class CyraVelConfigurationView : Window
    {
        public CyraVelConfigurationView()
        {
            InitializeComponent();
            DataContext = new CyraVelConfigurationViewModel();
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            ((CyraVelConfigurationViewModel)DataContext).UpdateConfiguration();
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
            // For example "42" has no match and is let through, while "4a" matches on "a" and the
            // whole chunk is refused; [0-9] also refuses non-ASCII digits.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            args.Handled = regex.IsMatch(args.Text);
        }
    }
}
