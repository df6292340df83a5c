using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CyraVel.Configuration.Management.Views.Helpers
{
    /// <summary>
    /// ConfigurationPasswordView
    /// </summary>
    public partial class ConfigurationPasswordView
    {
        /// <summary>
        /// ConfigurationPasswordView constructor
        /// </summary>
        public ConfigurationPasswordView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CancelButton Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Click Event Argument</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ConfirmPasswordTextBox_PasswordChanged Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void ConfirmPasswordTextBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The OK button stays disabled until both boxes hold the same text, so two empty boxes
            // also match and enable it.
            OkButton.IsEnabled = PasswordTextBox.Password == ConfirmPasswordTextBox.Password;
        }

        /// <summary>
        /// ConfigurationPasswordView_KeyUp Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key Up Event Arguemnt</param>
        private void ConfigurationPasswordView_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Escape closes the window; every other key is ignored.
            if (e.Key != Key.Escape) return;
            Close();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog also closes it; the caller
            // then reads Password.
            if (!Validate()) return;
            DialogResult = true;
        }

        private void PasswordTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            // Enter moves focus to the OK button instead of accepting, so a second press or click
            // is needed to confirm.
            OkButton.Focus();
        }

        /// <summary>
        /// The password must be entered, and the same twice.
        /// </summary>
        private bool Validate()
        {
            string warning = PasswordTextBox.Password.Length == 0 ? Properties.Resources.EmptyPasswordWarning
                : PasswordTextBox.Password != ConfirmPasswordTextBox.Password ? Properties.Resources.ConfirmPasswordMatchWarning : null;
            if (warning == null) return true;

            MessageBox.Show(warning);
            return false;
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Returns null unless the dialog was accepted with OK, so callers can treat null as
            // cancelled and keep the old value.
            get { return DialogResult == true ? PasswordTextBox.Password : null; }
        }
    }
}
