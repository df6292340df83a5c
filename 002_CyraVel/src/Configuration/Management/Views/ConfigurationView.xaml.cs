using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CyraVel.Configuration.Management.Views.EventArgs;
using CyraVel.Configuration.Views.Interfaces;


namespace CyraVel.Configuration.Management.Views
{
    public partial class ConfigurationView : Window ,IUpdateConfiguration
    {
        /// <summary>
        /// A tab's report of a changed setting.
        /// </summary>
        public delegate void BooleanSettingChanged(object sender, BooleanSettingChangedEventArgs e);

        /// <summary>
        /// A section of the settings, with the tab that shows it.
        /// </summary>
        public class ConfigurationSection
        {
            public UserControl SectionTabItem { get; set; }
        }

        /// <summary>
        /// The sections the tabs register in, by name, when they are handed this window.
        /// </summary>
        public Dictionary<string, ConfigurationSection> SectionsCollection { get; } =
            new[] { "Settings", "Misc30024", "Help", "System" }.ToDictionary(name => name, name => new ConfigurationSection());

        public ConfigurationView()
        {
            InitializeComponent();

            // The tabs the XAML made are handed this window, which hosts them.
            SettingsTabItem.ConfigurationView = this;
            TendersTabItem.ConfigurationView = this;
            GiftCardTabItem.ConfigurationView = this;
            EdgeLinkTabItem.ConfigurationView = this;
            MiscTabItem.ConfigurationView = this;
            StoreAndForwardTabItem.ConfigurationView = this;
            AdvancedTabItem.ConfigurationView = this;
            HelpTabItem.ConfigurationView = this;
            PhysicalDeviceTabItem.ConfigurationView = this;

            SettingsTabItem.GiftCardsEnabledChangedEvent += SettingChanged;
            SetTabVisibility(CyraVelConfiguration.GiftCardsEnabled);
        }

        private void Btn_Save(object sender, RoutedEventArgs e)
        {
            // Nothing is written unless every tab validates; a failed tab shows its own message
            // and Save stops there.
            if(!ValidateInput())
                return;

            // Credentials and gift card settings are written to the configuration before the
            // settings tab is updated.
            UpdateConfiguration(); //ReadFromUI and save configuration
            
            var storePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store.db");

            // The condition is always true, so the settings tab update runs whether or not
            // store.db exists.
            if (File.Exists(storePath) || true)
            {
                this.SettingsTabItem.UpdateConfiguration();
            }

            // Then every tab's settings are written to the settings file.
            MessageBox.Show(CyraVelConfiguration.SaveConfiguration()
                ? Properties.Resources.ConfigurationSavedSuccessInformationText
                : Properties.Resources.ConfigurationSaveFailWarningText);
        }
        private void Btn_Exit(object sender, RoutedEventArgs e)
        {
            // Closes the window without saving pending edits; the POS that opened it goes on.
            Close();
        }
        
        public bool ValidateInput()
        {
            // Both tab validations are evaluated before the gift card check, so an invalid
            // credential stops Save even when gift cards are off.
            bool valid = EdgeLinkTabItem.ValidateInput() && SettingsTabItem.ValidateInput()
                && TendersTabItem.ValidateInput() && MiscTabItem.ValidateInput()
                && StoreAndForwardTabItem.ValidateInput() && PhysicalDeviceTabItem.ValidateInput();

            // The gift card tab is validated while gift cards are enabled.
            if (GiftCardTabItem.GiftCardEnabled)
            {
                valid = valid && GiftCardTabItem.ValidateInput();
            }

            return valid;
        }

        public bool VerifyHostPaytokenForManualPOS()
        {
            return true;
        }

        /// <summary>
        /// Reads every tab but the settings tab, which Save reads after them, into the settings.
        /// </summary>
        public void UpdateConfiguration()
        {
            EdgeLinkTabItem.UpdateConfiguration();

            GiftCardTabItem.UpdateConfiguration();

            TendersTabItem.UpdateConfiguration();
            MiscTabItem.UpdateConfiguration();
            StoreAndForwardTabItem.UpdateConfiguration();
            PhysicalDeviceTabItem.UpdateConfiguration();
        }
        
        /// <summary>
        /// Only GiftCardsEnabled events are acted on; other setting types are ignored.
        /// </summary>
        private void SettingChanged(object sender, BooleanSettingChangedEventArgs e)
        {
            switch(e.SettingType)
            {
                case Enums.SettingChangedEventType.GiftCardsEnabled:
                    SetTabVisibility(e.Setting);
                    break;
            }
        }

        /// <summary>
        /// Shows the gift card tab, and validates it on Save, only while gift cards are enabled.
        /// </summary>
        private void SetTabVisibility(bool enable)
        {
            GiftCardTabItem.GiftCardEnabled = enable;
            ((TabItem)GiftCardTabItem.Parent).Visibility = enable ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
