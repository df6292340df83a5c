/*
 * Edits two sets of merchant credentials (web ID, terminal ID and key) plus a host pay merchant
 * token, all loaded from CyraVelConfiguration and written back to it. The input checks strip
 * spaces from web IDs and keys and accept only letters and numbers. Merchant 2 is checked only
 * when its web ID has at least two characters. The test handler checks the typed credentials with
 * the authorization service without saving them. The save handler validates, writes the fields,
 * saves, and then asks the service whether the merchant is authorized. The hosting window's Save
 * also calls ValidateInput and UpdateConfiguration.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using CyraVel.Activities.Support;
using TrackSoftwareService;
using CyraVel.Configuration.Views.Interfaces;

namespace CyraVel.Configuration.Management.Views
{
    public partial class EdgeLinkTabItem : UserControl,IUpdateConfiguration
    {
        private ConfigurationView _configurationView;

        public EdgeLinkTabItem()
        {
            InitializeComponent();

            // Fields are loaded from the settings.
            XpressLinkWebIdTextBox.Text = CyraVelConfiguration.XpressLinkWebID;
            XpressLinkTerminalIdTextBox.Text = CyraVelConfiguration.XpressLinkTerminalID;
            // A missing key or token is shown as an empty box.
            XpressLinkAuthKeyTextBox.Password = CyraVelConfiguration.XpressLinkAuthKey ?? string.Empty;
            HostPayMerchantTokenTextBox.Password = CyraVelConfiguration.HostPayMerchantToken ?? string.Empty;
                        
            XpressLinkWebIdTextBox2.Text = CyraVelConfiguration.XpressLinkWebID2;
            XpressLinkTerminalIdTextBox2.Text = CyraVelConfiguration.XpressLinkTerminalID2;
            XpressLinkAuthKeyTextBox2.Password = CyraVelConfiguration.XpressLinkAuthKey2 ?? string.Empty;
        }

        /// <summary>
        /// ': this()' loads every field first, and then the hosting window is stored.
        /// </summary>
        public EdgeLinkTabItem(ConfigurationView configurationView)
            : this()
        {
            _configurationView = configurationView;

            Log.LogDebugMessage("EdgeLinkTabItem", "Raising GiftCardVisibilitySettingChangedEvent with status: ");
        }

        private void TestConnection_Handler(object sender, RoutedEventArgs e)
        {
            /////////////// Merchant 1 ///////////////
            XpressLinkWebIdTextBox.Text = XpressLinkWebIdTextBox.Text.Replace(" ","");
            // Spaces are stripped and written back to the box first, so this check and the later
            // service call use the same value. For example, 'AB 12' becomes 'AB12' and passes,
            // while 'AB-12' fails on the hyphen.
            if (string.IsNullOrEmpty(XpressLinkWebIdTextBox.Text) || valid_chars(XpressLinkWebIdTextBox.Text) == false)
            {
                MessageBox.Show("Invalid Web ID");
                return;
            }
            
            XpressLinkAuthKeyTextBox.Password = XpressLinkAuthKeyTextBox.Password.Replace(" ","");
            if (string.IsNullOrEmpty(XpressLinkAuthKeyTextBox.Password) || valid_chars(XpressLinkAuthKeyTextBox.Password) == false)
            {
                MessageBox.Show("Invalid Authorization Key");
                return;
            }

            /////////////// Merchant 2 ///////////////
            XpressLinkWebIdTextBox2.Text = XpressLinkWebIdTextBox2.Text.Replace(" ","");
            // A Merchant 2 Web ID shorter than two characters counts as no second merchant, as on
            // save.
            if (XpressLinkWebIdTextBox2.Text.Length >= 2 && (string.IsNullOrEmpty(XpressLinkWebIdTextBox2.Text) || valid_chars(XpressLinkWebIdTextBox2.Text) == false))
            {
                MessageBox.Show("Invalid Web ID 2");
                return;
            }
            
            // The merchant 2 key is stripped even when merchant 2 is skipped, but it is checked
            // only when the web ID has two or more characters. For example, web ID 'X' with an
            // empty key passes.
            XpressLinkAuthKeyTextBox2.Password = XpressLinkAuthKeyTextBox2.Password.Replace(" ","");
            if (XpressLinkWebIdTextBox2.Text.Length >= 2 &&
                (string.IsNullOrEmpty(XpressLinkAuthKeyTextBox2.Password) ||valid_chars(XpressLinkAuthKeyTextBox2.Password) == false))
            {
                MessageBox.Show("Invalid Authorization Key 2");
                return;
            }

            // The service checks the credentials as entered, merchant 1 and, where one is entered,
            // merchant 2, before they are saved.
            bool success = false;
            // The && short-circuits, so merchant 2 is checked only after merchant 1 succeeds, and
            // only when its web ID has two or more characters. Terminal IDs are sent as typed,
            // without stripping or checking.
            DmsAuthorizationService authSvc = new DmsAuthorizationService();
            success = authSvc.VerifyMerchant_PostAsyncEx(new AuthorizeMerchant(XpressLinkWebIdTextBox.Text, XpressLinkTerminalIdTextBox.Text, XpressLinkAuthKeyTextBox.Password)).Success
                && (XpressLinkWebIdTextBox2.Text.Length < 2
                    || authSvc.VerifyMerchant_PostAsyncEx(new AuthorizeMerchant(XpressLinkWebIdTextBox2.Text, XpressLinkTerminalIdTextBox2.Text, XpressLinkAuthKeyTextBox2.Password)).Success);
            
            if (success == false)
            {
                MessageBox.Show("Connection failed, check your credentials");
                return;
            }
            
            MessageBox.Show("Test Successful!");
        }

        private void Btn_SaveCredentials(object sender, RoutedEventArgs e)
        {
            // Nothing is written or saved unless both merchant checks pass.
            if (!ValidateInput())
                return;

            // The call below takes no credentials from this tab, so the fields are written and
            // saved first. The result of the save is not checked before the service is asked.
            UpdateConfiguration();
            CyraVelConfiguration.SaveConfiguration();

            DmsAuthorizationService authSvc = new DmsAuthorizationService();
            bool success = authSvc.IsMerchantAuthorized_noMessage();

            if (success == false)
            {
                MessageBox.Show("Connection failed, check your credentials");
                return;
            }

            MessageBox.Show("XpressLINK cloud info validated");
        }

        /// <summary>
        /// Returns true only when both merchants have all three fields filled, dual merchant is on,
        /// store.db exists in the program folder, and the service accepts merchant 1. Any earlier
        /// failure returns false without calling the service.
        /// </summary>
        private bool VerifyMerchantAuth_noMessage()
        {
            bool HasAuth1 = (XpressLinkWebIdTextBox.Text.Length > 0 &&
                             XpressLinkTerminalIdTextBox.Text.Length > 0 &&
                             XpressLinkAuthKeyTextBox.Password.Length > 0);
            if (HasAuth1 == false)
            {
                return false;
            }
            bool HasAuth2 = (XpressLinkWebIdTextBox2.Text.Length > 0 &&
                             XpressLinkTerminalIdTextBox2.Text.Length > 0 &&
                             XpressLinkAuthKeyTextBox2.Password.Length > 0);
            if (HasAuth2 == false)
            {
                return false;
            }
            
            // Dual merchant gates online dual; with it off, verification fails without contacting
            // the service.
            bool EnableOnlineDual = CyraVelConfiguration.EnableDualMerchant;
            if (EnableOnlineDual == false)
            {
                return false;
            }

            string storePath = AppDomain.CurrentDomain.BaseDirectory + "store.db";
            if (File.Exists(storePath) == false)
            {
                return false;
            }
            
            DmsAuthorizationService authSvc = new DmsAuthorizationService();
            
            AuthorizeResponse response = authSvc.VerifyMerchant_PostAsyncEx(new AuthorizeMerchant(XpressLinkWebIdTextBox.Text, XpressLinkTerminalIdTextBox.Text, XpressLinkAuthKeyTextBox.Password));

            if (response.Success == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like the method above but for merchant 2 alone. It needs all three merchant 2 fields and
        /// store.db, and it does not look at merchant 1 or the dual merchant setting.
        /// </summary>
        private bool VerifyMerchants_noMessage()
        {
            bool HasAuth2 = (XpressLinkWebIdTextBox2.Text.Length > 0 &&
                             XpressLinkTerminalIdTextBox2.Text.Length > 0 &&
                             XpressLinkAuthKeyTextBox2.Password.Length > 0);
            if (HasAuth2 == false)
                return false;
            
            string storePath = AppDomain.CurrentDomain.BaseDirectory + "store.db";
            if (File.Exists(storePath) == false)
                return false;
            
            DmsAuthorizationService authSvc = new DmsAuthorizationService();
            
            AuthorizeResponse response = authSvc.VerifyMerchant_PostAsyncEx(new AuthorizeMerchant(XpressLinkWebIdTextBox2.Text, XpressLinkTerminalIdTextBox2.Text, XpressLinkAuthKeyTextBox2.Password));

            if (response.Success == false)
                return false;

            return true;
        }

        public bool ValidateInput()
        {
            // Merchant 2 is checked only after merchant 1 passes, and each check stops at its
            // first failure, so at most one message is shown.
            return ValidateXLCloudInput() && ValidateXLCloudInput2();
        }

        /// <summary>
        /// Strips spaces from the web ID and key and writes them back. It then focuses the first
        /// bad box and shows its message. The terminal ID is not checked.
        /// </summary>
        public bool ValidateXLCloudInput()
        {
            XpressLinkWebIdTextBox.Text = XpressLinkWebIdTextBox.Text.Replace(" ","");
            if (string.IsNullOrEmpty(XpressLinkWebIdTextBox.Text) || valid_chars(XpressLinkWebIdTextBox.Text) == false)
            {
                XpressLinkWebIdTextBox.Focus();
                MessageBox.Show("Invalid Web ID");
                return false;
            }
            
            XpressLinkAuthKeyTextBox.Password = XpressLinkAuthKeyTextBox.Password.Replace(" ","");
            if (string.IsNullOrEmpty(XpressLinkAuthKeyTextBox.Password) || valid_chars(XpressLinkAuthKeyTextBox.Password) == false)
            {
                XpressLinkAuthKeyTextBox.Focus();
                MessageBox.Show("Invalid Authorization Key (ensure the Merchant 1 Tab is filled)");
                return false;
            }
            return true;
        }
        public bool ValidateXLCloudInput2()
        {
            // A merchant 2 web ID under two characters skips the rest when merchant 1's web ID has
            // valid characters; for example, '' or 'A' returns true. This test runs before spaces
            // are stripped, so ' A' counts as two characters, goes on, becomes 'A' and then needs
            // a valid key.
            if (XpressLinkWebIdTextBox2.Text.Length < 2 && valid_chars(XpressLinkWebIdTextBox.Text))
            {
                return true;
            }

            XpressLinkWebIdTextBox2.Text = XpressLinkWebIdTextBox2.Text.Replace(" ","");
            if (string.IsNullOrEmpty(XpressLinkWebIdTextBox2.Text) || valid_chars(XpressLinkWebIdTextBox2.Text) == false )
            {
                XpressLinkWebIdTextBox2.Focus();
                MessageBox.Show("Detected a Merchant 2 with a malformed Web ID");
                return false;
            }

            XpressLinkAuthKeyTextBox2.Password = XpressLinkAuthKeyTextBox2.Password.Replace(" ","");
            if (string.IsNullOrEmpty(XpressLinkAuthKeyTextBox2.Password) || valid_chars(XpressLinkAuthKeyTextBox2.Password) == false)
            {
                XpressLinkAuthKeyTextBox2.Focus();
                MessageBox.Show("Detected Merchant 2 with a malformed Autorization Key");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies every box into the settings as it stands, including a merchant 2 web ID under two
        /// characters. Nothing is saved here.
        /// </summary>
        public void UpdateConfiguration()
        {
            CyraVelConfiguration.XpressLinkWebID = XpressLinkWebIdTextBox.Text;
            CyraVelConfiguration.XpressLinkTerminalID = XpressLinkTerminalIdTextBox.Text;
            CyraVelConfiguration.XpressLinkAuthKey = XpressLinkAuthKeyTextBox.Password;
            CyraVelConfiguration.HostPayMerchantToken = HostPayMerchantTokenTextBox.Password;
            CyraVelConfiguration.XpressLinkWebID2 = XpressLinkWebIdTextBox2.Text;
            CyraVelConfiguration.XpressLinkTerminalID2 = XpressLinkTerminalIdTextBox2.Text;
            CyraVelConfiguration.XpressLinkAuthKey2 = XpressLinkAuthKeyTextBox2.Password;
        }

        private void Btn_OnlineDual_CheckedHandler(object sender, RoutedEventArgs e)
        {
            // Checking the dual merchant option enables the merchant 2 group.
            DualMerchantGroupBox.IsEnabled = true;

            XL_cloud_changed();
        }

        private void XL_cloud_changed()
        {
        }

        /// <summary>
        /// Returns true when every character is a letter or number, and also for empty or null
        /// input, so callers test for empty themselves. Any Unicode letter or number counts, so 'é'
        /// and '½' pass.
        /// </summary>
        private bool valid_chars(string input)
        {
            if ( input != null && input.Any( x => Char.IsLetter(x) == false && Char.IsNumber(x) == false ))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The hosting window sets this after the XAML builds the tab.
        /// </summary>
        public ConfigurationView ConfigurationView    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return _configurationView;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {
                _configurationView = value;
            }
        }
    }
}
