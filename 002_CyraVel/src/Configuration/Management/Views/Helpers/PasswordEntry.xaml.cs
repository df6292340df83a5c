using System.Windows;
using System.Windows.Input;

namespace CyraVel.Configuration.Management.Views.Helpers
{
    /// <summary>
    /// PasswordEntry
    /// </summary>
    public partial class PasswordEntry
    {
        /// <summary>
        /// PasswordEntry constructor
        /// </summary>
        public PasswordEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel Button Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Click Event Argument</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult leaves it false for a ShowDialog caller.
            Close();
        }

        /// <summary>
        /// Accept Button Click Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Click Event Argument</param>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window when it was opened with ShowDialog and
            // reports acceptance to the caller.
            if (!Validate()) return;
            DialogResult = true;
        }

        /// <summary>
        /// PasswordEntryWindow_KeyUp Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key Up Event Argument</param>
        private void PasswordEntryWindow_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Escape closes the window; other keys pass through untouched.
            if (e.Key != Key.Escape) return;
            Close();
        }

        /// <summary>
        /// Validate
        /// </summary>
        /// <returns>True on Validate</returns>
        private bool Validate()
        {
            if (PasswordTextBox.Password.Length > 0) return true;

            MessageBox.Show(Properties.Resources.EmptyPasswordWarning);
            return false;
        }

        /// <summary>
        /// The password entered, or null unless the dialog was accepted.
        /// </summary>
        public string Password
        {
            get { return DialogResult == true ? PasswordTextBox.Password : null; }
        }
    }
}
