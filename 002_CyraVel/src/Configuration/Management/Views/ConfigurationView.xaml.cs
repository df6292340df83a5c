using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.ConfigItems.Database;
using CyraVel.Configuration.Management.Views;
using CyraVel.Configuration.Management.Views.EventArgs;
using CyraVel.Configuration.Views.Interfaces;


namespace CyraVel.Configuration.Management.Views
{
    public partial class ConfigurationView : Window ,IUpdateConfiguration
    {
        public ConfigurationView()
        {
            InitializeComponent();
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

        }
        private void Btn_Exit(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the whole application without saving pending edits.
            Application.Current.Shutdown();
        }
        
        public bool ValidateInput()
        {
            // Both tab validations are evaluated before the gift card check, so an invalid
            // credential stops Save even when gift cards are off.
            EdgeLinkTabItem edgeLinkTab = this.EdgeLinkTabItem as EdgeLinkTabItem;
            bool valid = edgeLinkTab.ValidateInput() && SettingsTabItem.ValidateInput();

            // GiftCardEnabled always returns true here, so the gift card validation always runs.
            if (GiftCardTabItem.GiftCardEnabled)
            {
                GiftCardTabItem giftCardItem = this.GiftCardTabItem as GiftCardTabItem;
                valid = valid && giftCardItem.ValidateInput();
            }

            return valid;
        }

        public bool VerifyHostPaytokenForManualPOS()
        {
            return true;
        }

        /// <summary>
        /// Order matters: the credential tab skips its write when store.db is absent, while the
        /// gift card update still runs.
        /// </summary>
        public void UpdateConfiguration()
        {
            EdgeLinkTabItem edgeLinkTab = this.EdgeLinkTabItem as EdgeLinkTabItem;
            edgeLinkTab.UpdateConfiguration();

            GiftCardTabItem giftCardItem = this.GiftCardTabItem as GiftCardTabItem;
            giftCardItem.UpdateConfiguration();
        }
        
        /// <summary>
        /// Only GiftCardVisibility events are acted on; other setting types are ignored.
        /// </summary>
        private void SettingChanged(object sender, BooleanSettingChangedEventArgs e)
        {
            switch(e.SettingType)
            {
                case Enums.SettingChangedEventType.GiftCardVisibility:
                    SetTabVisibility(e.Setting);
                    break;
            }
        }

        private void SetTabVisibility(bool enable)
        {
        }
    }
}
