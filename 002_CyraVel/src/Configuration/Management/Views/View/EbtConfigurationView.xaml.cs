/*
 * A user control, not a window, that sets its own view model and has no save or close handlers of
 * its own.
 */
using System.Windows;
using CyraVel.Configuration.Management.Views.ViewModel;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views.View
{
    /// <summary>
    /// Interaction logic for EbtConfigurationView.xaml
    /// </summary>
    public partial class EbtConfigurationView : UserControl
    {
        public EbtConfigurationView()
        {
            InitializeComponent();
            DataContext = new EbtConfigurationViewModel();
        }
    }
}
