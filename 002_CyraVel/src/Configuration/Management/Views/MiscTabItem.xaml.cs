using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CyraVel.Configuration.Management.Views.Enums;
using CyraVel.Configuration.Views.Interfaces;
using MessageBox = System.Windows.Forms.MessageBox;
using Process = System.Diagnostics.Process;
using UserControl = System.Windows.Controls.UserControl;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// MiscTabItem
    /// </summary>
    public partial class MiscTabItem : IUpdateConfiguration
    {
        private ConfigurationView _configView;

        /// <summary>
        /// MiscTabItem constructor
        /// </summary>
        public MiscTabItem()
        {
            InitializeComponent();
            _configView = new ConfigurationView();
        }

        /// <summary>
        /// Configuration View Constructor
        /// </summary>
        /// <param name="configurationView">Configuration View</param>
        public MiscTabItem(ConfigurationView configurationView)
            : this()
        {
            ConfigurationView = configurationView;
        }

        /// <summary>
        /// RestrictSignatureCheckBox_Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void RestrictSignatureCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            RestrictSignatureAmountTextBox.IsEnabled = RestrictSignatureCheckBox.IsChecked != null && RestrictSignatureCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// SslTlsEnabledCheckBox Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void SslTlsEnabledCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Order matters: the checked state is computed from the old IsEnabled before IsEnabled
            // is updated, so turning SSL/TLS on does not tick card on file if it was disabled
            // beforehand, while turning it off always clears it.
            CardOnFileEnabledCheckBox.IsChecked = CardOnFileEnabledCheckBox.IsEnabled &&
                                                  SslTlsEnabledCheckBox.IsChecked != null &&
                                                  SslTlsEnabledCheckBox.IsChecked.Value;

            CardOnFileEnabledCheckBox.IsEnabled = SslTlsEnabledCheckBox.IsChecked != null &&
                                                  SslTlsEnabledCheckBox.IsChecked.Value;

            // Same pattern one level down: automatic save can only stay checked while card on file
            // is checked, and it is cleared before being disabled.
            AutomaticallySaveCardOnFileCheckBox.IsChecked = AutomaticallySaveCardOnFileCheckBox.IsEnabled &&
                                                            CardOnFileEnabledCheckBox.IsChecked != null &&
                                                            CardOnFileEnabledCheckBox.IsChecked.Value;

            AutomaticallySaveCardOnFileCheckBox.IsEnabled = CardOnFileEnabledCheckBox.IsChecked != null &&
                                                            CardOnFileEnabledCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// CardOnFileEnabledCheckBox_IsCheckedChanged
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void CardOnFileEnabledCheckBox_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            // Unchecking card on file clears and disables automatic save; checking it only
            // re-enables it, leaving it unticked if it was disabled before.
            AutomaticallySaveCardOnFileCheckBox.IsChecked = AutomaticallySaveCardOnFileCheckBox.IsEnabled &&
                                                            CardOnFileEnabledCheckBox.IsChecked != null &&
                                                            CardOnFileEnabledCheckBox.IsChecked.Value;

            AutomaticallySaveCardOnFileCheckBox.IsEnabled = CardOnFileEnabledCheckBox.IsChecked != null &&
                                                            CardOnFileEnabledCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// SelectSignatureFolderButton_Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void SelectSignatureFolderButton_Click(object sender, RoutedEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                // Starts the browser at the current folder so an existing choice is kept unless
                // the user confirms a new one with OK.
                folderBrowserDialog.SelectedPath = SignatureFolderTextBox.Text;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    SignatureFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// TestEmailButton_Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void TestEmailButton_Click(object sender, RoutedEventArgs e)
        {
            var from  = EmailFromTextBox.Text;
            var passw = EmailPasswordTextBox.Password;
            var to    = EmailToTextBox.Text;
            var usrnm = EmailUsernameTextBox.Text;

            // The nine values are passed positionally to the external e-mail process, so their
            // order must match what that process expects.
            var args = string.Format("TestEmail Micros_CyraVel_CO {0} {1} {2} {3} {4} {5} {6} {7} {8}",
                QuoteArgument(EmailServerNameTextBox.Text),
                QuoteArgument(SslTlsEnabledCheckBox.IsChecked),
                QuoteArgument(EmailToTextBox.Text),
                QuoteArgument(from),
                QuoteArgument(passw),
                QuoteArgument(to),
                QuoteArgument(usrnm),
                QuoteArgument("Micros_CyraVel_CO Email Test"),
                QuoteArgument("Micros_CyraVel_CO SSPE"));

            // Starts the process without waiting, so the test result is not reported back to this
            // screen.
            System.Diagnostics.Process.Start(ConfigurationView.CyraVelEmailProcess, args);
        }

        /// <summary>
        /// Quotes a value so that it is passed as a single command line argument
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Quoted Argument</returns>
        private static string QuoteArgument(object value)
        {
            // Null becomes an empty quoted argument.
            var text = Convert.ToString(value) ?? string.Empty;
            // Doubles the backslashes before each quote and escapes the quote, following the
            // Windows command line rules; for example a\"b becomes a\\\"b.
            text = Regex.Replace(text, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote; for
            // example c:\dir\ becomes "c:\dir\\".
            text = Regex.Replace(text, @"(\\+)$", @"$1$1");
            return "\"" + text + "\"";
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
            _configView.CyraVelEmailProcess = @"c:\RetailHero\Counterpoint\Bin\StoreEmail.exe";
        }

        private void SetEmailControl(bool enabled)
        {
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
                // Registers this tab under the "Misc30024" section, which must exist in the
                // collection.
                _configView.SectionsCollection["Misc30024"].SectionTabItem = this;
            }
        }
    }
}
