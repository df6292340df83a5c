/*
 * Edits the signature capture, mail server and card-on-file settings held in CyraVelConfiguration.
 * The constructor copies each stored value into its control. The checkbox handlers keep dependent
 * boxes in step: SSL gates card on file, which in turn gates automatic saving. ValidateInput
 * checks only the signature minimum. UpdateConfiguration writes every control back and asks
 * SettingsTabItem.CreateCustomButton for the cards on file button. Setting ConfigurationView
 * registers the tab with the view's "Misc30024" section.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Configuration.Views.Interfaces;
using MessageBox = System.Windows.Forms.MessageBox;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// MiscTabItem
    /// </summary>
    public partial class MiscTabItem : IUpdateConfiguration
    {
        /// <summary>
        /// The view this tab registered itself with through the ConfigurationView setter.
        /// </summary>
        private ConfigurationView _configView;

        /// <summary>
        /// MiscTabItem constructor
        /// </summary>
        public MiscTabItem()
        {
            InitializeComponent();

            // The amount box is enabled exactly when the restriction is stored as on, so both
            // controls get the same value.
            RestrictSignatureCheckBox.IsChecked = RestrictSignatureAmountTextBox.IsEnabled = CyraVelConfiguration.RestrictSignatureCapture;
            // Formatted with the current culture to match the current-culture parsing in
            // ValidateInput and UpdateConfiguration. For example, 12.5 shows as "12,5" in a
            // comma-decimal culture and parses back to 12.5.
            RestrictSignatureAmountTextBox.Text = CyraVelConfiguration.SignatureCaptureMinimum.ToString(CultureInfo.CurrentCulture);
            SslTlsEnabledCheckBox.IsChecked = CyraVelConfiguration.SmtpEnableSSL;
            CardOnFileEnabledCheckBox.IsChecked = CyraVelConfiguration.ManagedPayerDataEnabled;
            AutomaticallySaveCardOnFileCheckBox.IsChecked = CyraVelConfiguration.AutomaticallySaveManagedPayerData;
            SignatureFolderTextBox.Text = CyraVelConfiguration.SignatureFolder;
            EmailServerNameTextBox.Text = CyraVelConfiguration.SmtpServer;
            EmailFromTextBox.Text = CyraVelConfiguration.EmailFrom;
            EmailToTextBox.Text = CyraVelConfiguration.EmailTo;
            EmailUsernameTextBox.Text = CyraVelConfiguration.SmtpUser;
            // A missing stored password shows as an empty box.
            EmailPasswordTextBox.Password = CyraVelConfiguration.SmtpPassword ?? string.Empty;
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
            // IsChecked is nullable, and an indeterminate (null) state counts as unchecked, which
            // disables the amount box.
            RestrictSignatureAmountTextBox.IsEnabled = RestrictSignatureCheckBox.IsChecked != null && RestrictSignatureCheckBox.IsChecked.Value;
        }

        /// <summary>
        /// SslTlsEnabledCheckBox Checked Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void SslTlsEnabledCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The checked state is computed from the box's old IsEnabled value before IsEnabled is
            // updated. Turning SSL off always clears card on file. Turning it on checks the box
            // only if it was already enabled, so a box coming back from disabled stays unchecked.
            CardOnFileEnabledCheckBox.IsChecked = CardOnFileEnabledCheckBox.IsEnabled &&
                                                  SslTlsEnabledCheckBox.IsChecked != null &&
                                                  SslTlsEnabledCheckBox.IsChecked.Value;

            CardOnFileEnabledCheckBox.IsEnabled = SslTlsEnabledCheckBox.IsChecked != null &&
                                                  SslTlsEnabledCheckBox.IsChecked.Value;

            // Repeats the same rule one level down, using card on file's freshly set state, so
            // turning SSL off also clears and disables automatic saving.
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
            // The same cascade as in the SSL handler, run when card on file changes on its own.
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
            // The dialog is disposed after use and opens at the folder currently typed in the box.
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.SelectedPath = SignatureFolderTextBox.Text;
                // Only OK replaces the text. A cancelled dialog leaves the typed folder as it was.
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
            // The test message goes out through the mail settings as entered, saved or not; a
            // failure is shown to the user.
            new SendTestEmailActivity
            {
                // An indeterminate SSL box is sent as SSL off.
                SmtpServer = EmailServerNameTextBox.Text,
                SmtpEnableSsl = SslTlsEnabledCheckBox.IsChecked == true,
                EmailFrom = EmailFromTextBox.Text,
                EmailTo = EmailToTextBox.Text,
                SmtpUser = EmailUsernameTextBox.Text,
                SmtpPassword = EmailPasswordTextBox.Password
            }.Execute();
        }

        /// <summary>
        /// ValidateInput
        /// </summary>
        /// <returns>True on Validate</returns>
        public bool ValidateInput()
        {
            decimal minimum;
            // The amount is checked only while the restriction is on. NumberStyles.Number accepts
            // group separators, so "1,000.50" in an en-US culture gives 1000.50, while "abc"
            // fails, moves focus to the box and warns.
            if (RestrictSignatureCheckBox.IsChecked == true && !decimal.TryParse(RestrictSignatureAmountTextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out minimum))
            {
                RestrictSignatureAmountTextBox.Focus();
                MessageBox.Show(Properties.Resources.SignatureCaptureMinimumInvalidWarningText);
                return false;
            }
            return true;
        }

        /// <summary>
        /// UpdateConfiguration
        /// </summary>
        public void UpdateConfiguration()
        {
            decimal minimum;
            CyraVelConfiguration.RestrictSignatureCapture = RestrictSignatureCheckBox.IsChecked == true;
            // An amount that does not parse leaves the stored minimum unchanged. With the
            // restriction off, ValidateInput never rejects it, so invalid text there just keeps
            // the old value.
            if (decimal.TryParse(RestrictSignatureAmountTextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out minimum))
                CyraVelConfiguration.SignatureCaptureMinimum = minimum;
            CyraVelConfiguration.SmtpEnableSSL = SslTlsEnabledCheckBox.IsChecked == true;
            CyraVelConfiguration.ManagedPayerDataEnabled = CardOnFileEnabledCheckBox.IsChecked == true;
            CyraVelConfiguration.AutomaticallySaveManagedPayerData = AutomaticallySaveCardOnFileCheckBox.IsChecked == true;
            CyraVelConfiguration.SignatureFolder = SignatureFolderTextBox.Text;
            CyraVelConfiguration.SmtpServer = EmailServerNameTextBox.Text;
            CyraVelConfiguration.EmailFrom = EmailFromTextBox.Text;
            CyraVelConfiguration.EmailTo = EmailToTextBox.Text;
            CyraVelConfiguration.SmtpUser = EmailUsernameTextBox.Text;
            CyraVelConfiguration.SmtpPassword = EmailPasswordTextBox.Password;

            // The POS gets the cards on file button while cards on file are enabled.
            if (CyraVelConfiguration.ManagedPayerDataEnabled)
                SettingsTabItem.CreateCustomButton(Properties.Resources.ManagedPayerDataCustomButtonCaptionValue, Properties.Resources.ManagedPayerDataCustomButtonCommandValue, Properties.Resources.ManagedPayerDataCustomButtonDescriptionValue);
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
                // Stores the view and registers this tab as the tab for the view's "Misc30024"
                // section. The view must not be null.
                _configView.SectionsCollection["Misc30024"].SectionTabItem = this;
            }
        }
    }
}
