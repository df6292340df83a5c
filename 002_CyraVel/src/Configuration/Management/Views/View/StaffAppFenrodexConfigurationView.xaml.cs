/*
 * Settings window that sets its own view model; Save and Close updates and closes with no
 * validation step, Cancel closes, and typed text is limited to digits.
 */
using System.Windows;
using System.Windows.Input;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;
using CyraVel.Activities.Support.Enums.Configuration;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for StaffAppFenrodexConfigurationView.xaml
    /// </summary>
    public partial class StaffAppFenrodexConfigurationView : Window
    {
        public StaffAppFenrodexConfigurationView()
        {
            InitializeComponent();
            DataContext = new StaffAppFenrodexConfigurationViewModel();
        }

        /// <summary>
        /// No ValidateInput call here, so the update runs on every click before the close.
        /// </summary>
        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            ((StaffAppFenrodexConfigurationViewModel)DataContext).UpdateConfiguration();
            Window.GetWindow(this).Close();
        }

        public void CancelClick(object sender, RoutedEventArgs args)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Handled becomes true when the chunk holds any character outside 0-9: "7" goes in, while
        /// "7-" is refused whole.
        /// </summary>
        private void DigitsOnlyTextBox(object sender, TextCompositionEventArgs args)
        {
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            args.Handled = regex.IsMatch(args.Text);
        }
    }
}
