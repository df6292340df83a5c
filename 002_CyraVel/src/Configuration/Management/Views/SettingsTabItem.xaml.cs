using CyraVel.Activities.Configuration;
using CyraVel.Configuration.Management.Views.Enums;
using CyraVel.Configuration.Management.Views.EventArgs;
using CyraVel.Configuration.Management.Views.Helpers;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.Data.RMS.Repositories;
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

            EnableGiftCheckbox.IsChecked = CyraVelConfiguration.GiftCardsEnabled;
            IndependentReturnsCheckbox.IsChecked = !CyraVelConfiguration.DependentOnly;
            PromptOnScreenManualEntryCheckbox.IsChecked = CyraVelConfiguration.PromptOnscreenManualEntry;
            IndependentReturnsCheckbox.IsEnabled = PromptOnScreenManualEntryCheckbox.IsEnabled = CyraVelConfiguration.GiftCardsEnabled;
            EnableMerchantCheckbox.IsChecked = CyraVelConfiguration.EnableDualMerchant;
            EnableOnScreenSigCaptureCheckbox.IsChecked = CyraVelConfiguration.EnableOnScreenSignatureCatpure;
            TipLineTextBox.Text = CyraVelConfiguration.TipLine;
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
            RaiseBooleanSettingChangedEvent(EnableGiftCheckbox, SettingChangedEventType.GiftCardsEnabled);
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
            RaiseBooleanSettingChangedEvent(EnableGiftCheckbox, SettingChangedEventType.GiftCardsEnabled);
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

            RaiseBooleanSettingChangedEvent(IndependentReturnsCheckbox, SettingChangedEventType.GiftCardsEnabled);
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

            RaiseBooleanSettingChangedEvent(IndependentReturnsCheckbox, SettingChangedEventType.GiftCardsEnabled);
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
            // Both buttons set the configuration password, which the settings file keeps as its hash.
            var passwordWindow = new ConfigurationPasswordView();

            passwordWindow.ShowDialog();

            // Password is null when the dialog was cancelled, so cancelling leaves the stored pass
            // code unchanged.
            if (passwordWindow.Password != null)
                CyraVelConfiguration.SetPassword(passwordWindow.Password);
        }

        /// <summary>
        /// ConfigurationPasswordButton_Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void ConfigurationPasswordButton_Click(object sender, RoutedEventArgs e)
        {
            var passwordWindow = new ConfigurationPasswordView();

            passwordWindow.ShowDialog();

            if (passwordWindow.Password != null)
                CyraVelConfiguration.SetPassword(passwordWindow.Password);
        }

        /// <summary>
        /// ValidateInput
        /// </summary>
        /// <returns>True on Validate</returns>
        public bool ValidateInput()
        {
            // The tip line is a line number, or empty for none.
            int tipLine;
            if (TipLineTextBox.Text.Length > 0 && !int.TryParse(TipLineTextBox.Text, out tipLine))
            {
                TipLineTextBox.Focus();
                MessageBox.Show(Properties.Resources.TipLineInvalidInputWarningText);
                return false;
            }
            return true;
        }

        /// <summary>
        /// UpdateConfiguration
        /// </summary>
        public void UpdateConfiguration()
        {
            CyraVelConfiguration.GiftCardsEnabled = EnableGiftCheckbox.IsChecked == true;
            CyraVelConfiguration.DependentOnly = IndependentReturnsCheckbox.IsChecked != true;
            CyraVelConfiguration.PromptOnscreenManualEntry = PromptOnScreenManualEntryCheckbox.IsChecked == true;
            CyraVelConfiguration.EnableDualMerchant = EnableMerchantCheckbox.IsChecked == true;
            CyraVelConfiguration.EnableOnScreenSignatureCatpure = EnableOnScreenSigCaptureCheckbox.IsChecked == true;
            CyraVelConfiguration.TipLine = TipLineTextBox.Text;

            // The POS gets the gift card button while gift cards are enabled, and the tip item and
            // the tips button once a tip line is set.
            if (CyraVelConfiguration.GiftCardsEnabled)
                CreateCustomButton(Properties.Resources.GiftCardButtonCaptionValue, Properties.Resources.GiftCardButtonCommandValue, Properties.Resources.GiftCardButtonDescriptionValue);

            if (!string.IsNullOrEmpty(CyraVelConfiguration.TipLine))
            {
                new CreateTipItemActivity { ItemRepository = new ItemRepository() }.Execute();
                CreateCustomButton(Properties.Resources.TipsButtonDescriptionValue, Properties.Resources.TipsCustomButtonCommandValue, Properties.Resources.TipsButtonDescriptionValue);
            }
        }

        /// <summary>
        /// Creates the POS custom button with the command, unless there is one already.
        /// </summary>
        internal static void CreateCustomButton(string caption, string command, string description)
        {
            var repository = new CustomButtonsRepository();
            if (repository.ByCommand(command.ToLower()) != null)
                return;

            new CreateCustomButtonActivity { Caption = caption, Command = command, Description = description, CustomButtonsRepository = repository }.Execute();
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

            switch (settingChangedEventType)
            {
                // Only the gift type raises an event, with the configuration view as sender and
                // whether gift cards are enabled inside the arguments.
                case SettingChangedEventType.GiftCardsEnabled:
                    GiftCardsEnabledChangedEvent(ConfigurationView, new BooleanSettingChangedEventArgs(EnableGiftCheckbox.IsChecked == true, settingChangedEventType));
                    break;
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
