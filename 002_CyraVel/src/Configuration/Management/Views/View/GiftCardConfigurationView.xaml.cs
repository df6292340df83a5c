using System.Windows;
using System.Windows.Input;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;
using CyraVel.Activities.Support.Keyboard;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for GiftCardConfigurationView.xaml
    /// </summary>
    public partial class GiftCardConfigurationView : Window
    {
        /// <summary>
        /// The save and validation calls cast DataContext to this view model type.
        /// </summary>
        public GiftCardConfigurationView()
        {
            InitializeComponent();
            DataContext = new GiftCardConfigurationViewModel();
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            // Failed validation keeps the window open and skips the save.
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
        /// Digit filtering is delegated to the shared keyboard helper.
        /// </summary>
        private void DigitsOnlyTextBox(object sender, TextCompositionEventArgs args)
        {
            OnScreenKeyboardBase.DigitsOnlyTextBox(sender, args);
        }
    }
}
