using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.ConfigItems.Database;
using CyraVel.Configuration.Management.Views;

namespace CyraVel.Configuration.Management.Views
{
    public partial class AdvancedTabItem : UserControl
    {
        public AdvancedTabItem()
        {
            InitializeComponent();
        }
        private ConfigurationView _configurationView;

        /// <summary>
        /// The configuration view is stored only through this constructor; the XAML one leaves it
        /// null.
        /// </summary>
        public AdvancedTabItem(ConfigurationView configurationView)
        {
            InitializeComponent();

            _configurationView = configurationView;

            // The Store and Forward box always starts empty, whatever is stored.
            StoreAndForwardTextBox.Text = "";
        }

        private void Btn_SaveVariables(object sender, RoutedEventArgs e)
        {
        }

        private void Btn_Test(object sender, RoutedEventArgs e)
        {
            return;
        }

        private void ExportConfiguration()
        {
        }

        private int test(string first, string second)
        {

            return 0;
        }
        
        /// <summary>
        /// The getter always returns null and the setter ignores its value, so use the stored field
        /// instead.
        /// </summary>
        public ConfigurationView ConfigurationView    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return null;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {}
        }
    }
}
