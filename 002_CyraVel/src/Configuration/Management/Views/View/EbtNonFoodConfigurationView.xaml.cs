/*
 * Settings window whose Save and Close asks the view model to validate, saves only on success and
 * then closes; Cancel closes without saving.
 */
using System.Windows;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for EbtNonFoodConfigurationView.xaml
    /// </summary>
    public partial class EbtNonFoodConfigurationView : Window
    {
        public EbtNonFoodConfigurationView()
        {
            InitializeComponent();
            DataContext = new EbtNonFoodConfigurationViewModel();
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            // On failed validation nothing is saved and the window stays open with the entries
            // still in place.
            if (((EbtNonFoodConfigurationViewModel)DataContext).ValidateInput() == false)
                return;

            ((EbtNonFoodConfigurationViewModel)DataContext).UpdateConfiguration();
            Window.GetWindow(this).Close();
        }

        public void CancelClick(object sender, RoutedEventArgs args)
        {
            Window.GetWindow(this).Close();
        }
    }
}
