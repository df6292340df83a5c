/*
 * Settings window for one physical device family: the constructor builds the view model from it,
 * Save and Close stores and closes, Cancel closes unsaved.
 */
using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration.Management.Views.ViewModel;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for ConfigurationView.xaml
    /// </summary>
    public partial class ConfigurationView : Window
    {
        /// <summary>
        /// Private, so code outside the class must pass a device family and so get a view model.
        /// </summary>
        private ConfigurationView()
        {
            InitializeComponent();
        }

        public ConfigurationView(PhysicalDeviceType physicalDeviceCategory)
        {
            InitializeComponent();

            DataContext = new ConfigurationViewModel(physicalDeviceCategory);
        }

        public void SaveAndCloseClick(object sender, RoutedEventArgs args)
        {
            ((ConfigurationViewModel)DataContext).SaveConfiguration();
            // Reached only if SaveConfiguration returns; an exception from it leaves the window
            // open.
            Window.GetWindow(this).Close();
        }

        public void CancelClick(object sender, RoutedEventArgs args)
        {
            Window.GetWindow(this).Close();
        }
    }
}
