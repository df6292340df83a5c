using RetailHero.TrackSoftwareService.Model.ResponseModel;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Configuration.Host;
using CyraVel.Configuration.Support;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.TransactionControl.Host.Providers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// Interaction logic for StoreAndForwardTabItem.xaml
    /// </summary>
    public partial class StoreAndForwardTabItem : UserControl, IUpdateConfiguration
    {
        #region Constructors  
        /// <summary>
        /// This constructor leaves ConfigurationView null.
        /// </summary>
        public StoreAndForwardTabItem()
        {
            InitializeComponent();
        }

        public StoreAndForwardTabItem(ConfigurationView configurationView)
        {
            InitializeComponent();
            ConfigurationView = configurationView;
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is null unless it is passed to the constructor or set afterwards.
        /// </summary>
        public ConfigurationView ConfigurationView { get; set; }
        #endregion

        #region Event Handlers
        private void EnableOfflineDecisioningCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The cast treats IsChecked as plain true or false. If the check box were three-state,
            // a null value would throw here. The value is read from
            // StoreAndForwardDisableEnabledCheckBox, not from the sender.
            var _enabled = (bool)StoreAndForwardDisableEnabledCheckBox.IsChecked;

            // One chained assignment gives every offline-rule control the same state. This
            // overrides what the per-check-box handlers set. For example, InvalidBinTextBox
            // becomes enabled even while bin validation is unchecked.
            StoreAndForwardCaptureSigCheckBox.IsEnabled =
                StoreAndForwardActionComboBox.IsEnabled =
                EnableLargeStoreAndForwardCheckBox.IsEnabled =
                LargeStoreAndForwardMinimumAmountTextBox.IsEnabled =
                LargeStoreAndForwardActionComboBox.IsEnabled =
                RetryCountUpDownControl.IsEnabled =
                RequestTimeoutTextBox.IsEnabled =
                EnableStoreAndForwardBinValidationCheckBox.IsEnabled =
                InvalidBinTextBox.IsEnabled =
                OfflineDatabasePathTextBox.IsEnabled =
                EmailOfflineDeclineNotificationsCheckBox.IsEnabled =
                _enabled;
        }
        /// <summary>
        /// This handler and the Unchecked handler below must toggle the same three controls, or
        /// their states drift apart.
        /// </summary>
        private void StoreAndForwardDisableEnabledCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardAutoProcessCheckBox.IsEnabled =
            RetryAuthorizationsButton.IsEnabled =
                AvailableTendersTextBlock.IsEnabled = true;
        }
        private void StoreAndForwardDisableEnabledCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardAutoProcessCheckBox.IsEnabled =
            RetryAuthorizationsButton.IsEnabled =
                AvailableTendersTextBlock.IsEnabled = false;
        }
        private void StoreAndForwardCaptureSigCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardActionComboBox.IsEnabled = true;
        }
        private void StoreAndForwardCaptureSigCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardActionComboBox.IsEnabled = false;
        }
        private void EnableLargeStoreAndForwardCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            LargeStoreAndForwardMinimumAmountTextBox.IsEnabled =
            LargeStoreAndForwardActionComboBox.IsEnabled = true;
        }
        private void EnableLargeStoreAndForwardCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            LargeStoreAndForwardMinimumAmountTextBox.IsEnabled =
                LargeStoreAndForwardActionComboBox.IsEnabled = false;
        }
        /// <summary>
        /// AvailableTendersTextBlock is also toggled by the enable and disable handlers, so
        /// whichever event fires last decides its state.
        /// </summary>
        private void StoreAndForwardAutoProcessCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            AvailableTendersTextBlock.IsEnabled = true;
        }
        private void StoreAndForwardAutoProcessCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            AvailableTendersTextBlock.IsEnabled = false;
        }
        private void EnableStoreAndForwardBinValidationCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            InvalidBinTextBox.IsEnabled = true;
        }
        private void EnableStoreAndForwardBinValidationCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            InvalidBinTextBox.IsEnabled = false;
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
        private LinkedList<object> GetAvailableTenders()
        {
            return null;
        }

        private bool GetAutoProcessEnabled()
        {
            return true;
        }

        private void SetControlStates()
        {
        }
        #endregion
    }
}
