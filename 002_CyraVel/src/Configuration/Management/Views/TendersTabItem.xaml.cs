using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Configuration.Management.Lib;
using CyraVel.Configuration.Support;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.Data.Enums;
using CyraVel.DeviceAutomationControl.Host.Providers;
using System.Windows;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// Interaction logic for TendersTabItem.xaml
    /// </summary>
    public partial class TendersTabItem : UserControl, IUpdateConfiguration
    {
        #region Private Members
        private bool isNewTender;
        private bool hasChanges;
        #endregion

        #region Constructors
        public TendersTabItem()
        {
            InitializeComponent();
        }

        public TendersTabItem(ConfigurationView configurationView)
        {
            InitializeComponent();
            ConfigurationView = configurationView;
        }
        #endregion

        #region Properties
        public ConfigurationView ConfigurationView { get; set; }
        #endregion

        #region Event Handlers
        private void AddTenderButton_Click(object sender, RoutedEventArgs e)
        {
            TenderDetailGroupBox.IsEnabled = true;
            // Chained assignments run right to left, so StoreAccountRadioButton is set first and
            // CreditRadioButton last. If any of these radio buttons share a group, the one set
            // last stays checked and the others clear.
            CreditRadioButton.IsChecked =
            CreditOnlyRadioButton.IsChecked =
            DebitOnlyRadioButton.IsChecked =
            EnabledCheckBox.IsChecked =
            StoreAccountRadioButton.IsChecked =
            true;
            // These are cleared after the true assignments, so they end unchecked whatever group
            // they are in.
            GiftRadioButton.IsChecked =
            FoodStampRadioButton.IsChecked =
            CashBenefitRadioButton.IsChecked =
            false;

            TenderDetailGroupBox.IsEnabled = true;
            // The list and the remove button stay disabled while a new tender is entered, so the
            // selection cannot change under the detail view.
            RemoveTenderButton.IsEnabled =
            TenderListView.IsEnabled =
            false;
        }

        private void EditTenderButton_Click(object sender, RoutedEventArgs e)
        {

        }

        private void RemoveTenderButton_Click(object sender, RoutedEventArgs e)
        {

        }

        private void TenderListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void SaveTenderButton_Click(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region Public Methods
        public bool ValidateInput()
        {
            return true;
        }
        public void UpdateConfiguration()
        {

        }
        #endregion

        #region Private Methods
        private void SetTenderView()
        {
        }
        private void LoadTenders()
        {
        }
        private void ClearTenderView()
        {
        }
        private void UpdateTenderList()
        {
        }
        private bool ValidateTenderDetail()
        {
            return true;
        }
        private void SaveTenderDetail()
        {
        }
        private bool HasChangedHostControlButtons()
        {
            return true;
        }
        private bool HasValidHostControlButtons()
        {
            return true;
        }
        private void RevertTenderView()
        {
        }
        private void SetTenderView(TenderType tenderType)
        {
        }
        private TenderType GetSelectedIntfOption()
        {
            return default(TenderType);
        }
        #endregion
    }
}
