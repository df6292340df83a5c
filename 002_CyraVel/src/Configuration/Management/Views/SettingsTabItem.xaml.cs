using CyraVel.Configuration.Management.Views.Enums;
using CyraVel.Configuration.Management.Views.Helpers;
using CyraVel.Configuration.Views.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// SettingsTabItem
    /// </summary>
    public partial class SettingsTabItem : IUpdateConfiguration
    {
        /// <summary>
        /// Gift Card Event
        /// </summary>
        public event ConfigurationView.BooleanSettingChanged GiftCardsEnabledChangedEvent;
        private ConfigurationView _configView;

        /// <summary>
        /// SettingsTabItem
        /// </summary>
        public SettingsTabItem()
        {
            InitializeComponent();
            _configView = new ConfigurationView();
        }

        /// <summary>
        /// Configuration View Constructor
        /// </summary>
        /// <param name="configurationView">Configuration View</param>
        public SettingsTabItem(ConfigurationView configurationView)
            : this()
        {
            ConfigurationView = configurationView;
        }

        /// <summary>
        /// EnableGiftCheckbox_Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void EnableGiftCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            IndependentReturnsCheckbox.IsEnabled = true;
            PromptOnScreenManualEntryCheckbox.IsEnabled = true;
            // Enabling gift cards unlocks the dependent options and notifies listeners with the
            // checkbox.
            RaiseBooleanSettingChangedEvent(EnableGiftCheckbox, SettingChangedEventType.Gift);
        }

        /// <summary>
        /// EnableGiftCheckbox_Unchecked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void EnableGiftCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            IndependentReturnsCheckbox.IsEnabled = false;
            PromptOnScreenManualEntryCheckbox.IsEnabled = false;
            RaiseBooleanSettingChangedEvent(EnableGiftCheckbox, SettingChangedEventType.Gift);
        }

        /// <summary>
        /// IndependentReturnsCheckbox_Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argement</param>
        private void IndependantReturnsCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            // Keeps the returns option enabled only while gift cards are on; skipped if either
            // checkbox is indeterminate.
            if (EnableGiftCheckbox.IsChecked != null && IndependentReturnsCheckbox.IsChecked != null)
                IndependentReturnsCheckbox.IsEnabled = EnableGiftCheckbox.IsChecked.Value;

            RaiseBooleanSettingChangedEvent(IndependentReturnsCheckbox, SettingChangedEventType.Gift);
        }

        /// <summary>
        /// IndependentReturnsCheckbox_Unchecked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void IndependantReturnsCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (EnableGiftCheckbox.IsChecked != null && IndependentReturnsCheckbox.IsChecked != null)
                IndependentReturnsCheckbox.IsEnabled = EnableGiftCheckbox.IsChecked.Value;

            RaiseBooleanSettingChangedEvent(IndependentReturnsCheckbox, SettingChangedEventType.Gift);
        }

        /// <summary>
        /// MerchantEnableCheckbox_Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void MerchantEnableCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            // Passes the Merchant type, which the raiser does not dispatch, so no event reaches
            // listeners.
            RaiseBooleanSettingChangedEvent(EnableMerchantCheckbox, SettingChangedEventType.Merchant);
        }

        /// <summary>
        /// MerchantEnableCheckbox_Unchecked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void MerchantEnableCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            RaiseBooleanSettingChangedEvent(EnableMerchantCheckbox, SettingChangedEventType.Merchant);
        }

        /// <summary>
        /// EnableOnScreenSigCaptureCheckbox_Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void EnableOnScreenSigCaptureCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            // The OnScreenSigCapture type is likewise not dispatched by the raiser.
            RaiseBooleanSettingChangedEvent(EnableOnScreenSigCaptureCheckbox, SettingChangedEventType.OnScreenSigCapture);
        }

        /// <summary>
        /// EnableOnScreenSigCaptureCheckbox_Unchecked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void EnableOnScreenSigCaptureCheckbox_Unchecked(object sender, RoutedEventArgs e)
        {
            RaiseBooleanSettingChangedEvent(EnableOnScreenSigCaptureCheckbox, SettingChangedEventType.OnScreenSigCapture);
        }

        /// <summary>
        /// ConfigurationDeviceButton_Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void ConfigurationDeviceButton_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons store the result under the same "ConfigurationDevice.PassCode" key.
            var selectionWindow = new ConfigurationPasswordView();

            selectionWindow.ShowDialog();

            // Password is null when the dialog was cancelled, so cancelling leaves the stored pass
            // code unchanged.
            if (selectionWindow.Password != null)
                ConfigurationView.StoredSettings["ConfigurationDevice.PassCode"] = selectionWindow.Password;
        }

        /// <summary>
        /// ConfigurationPasswordButton_Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void ConfigurationPasswordButton_Click(object sender, RoutedEventArgs e)
        {
            var selectionWindow = new ConfigurationPasswordView();

            selectionWindow.ShowDialog();

            if (selectionWindow.Password != null)
                ConfigurationView.StoredSettings["ConfigurationDevice.PassCode"] = selectionWindow.Password;
        }

        /// <summary>
        /// ValidateInput
        /// </summary>
        /// <returns>True on Validate</returns>
        public bool ValidateInput()
        {
            return true;
        }

        /// <summary>
        /// UpdateConfiguration
        /// </summary>
        public void UpdateConfiguration()
        {
            // Throws FormatException on empty or non-numeric text and OverflowException on values
            // beyond Int32.
            _configView.TipLine = int.Parse(TipLineTextBox.Text);
        }

        private void GetDemoLicenseDate()
        {
        }

        /// <summary>
        /// RaiseBooleanSettingChangedEvent
        /// </summary>
        /// <param name="settingCheckBox">Setting Check Box</param>
        /// <param name="settingChangedEventType">Setting Changed Event Type</param>
        public void RaiseBooleanSettingChangedEvent(CheckBox settingCheckBox, SettingChangedEventType settingChangedEventType)
        {
            // Does nothing when nobody is subscribed to the gift card event.
            if (GiftCardsEnabledChangedEvent == null) return;

            var baseEventArgs = new BaseEventArgs(settingCheckBox);

            switch (settingChangedEventType)
            {
                // Only the Gift type raises an event, with the configuration view as sender and
                // the checkbox inside the arguments.
                case SettingChangedEventType.Gift: GiftCardsEnabledChangedEvent(ConfigurationView, baseEventArgs); break;
            }
        }

        /// <summary>
        /// ConfigurationView
        /// </summary>
        public ConfigurationView ConfigurationView
        {
            get
            {
                return _configView;
            }

            set
            {
                _configView = value;
                // Registers this tab under the "Settings" section, which must exist in the
                // collection.
                _configView.SectionsCollection["Settings"].SectionTabItem = this;
            }
        }
    }
}
