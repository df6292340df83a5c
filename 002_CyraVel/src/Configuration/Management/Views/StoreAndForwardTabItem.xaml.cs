/*
 * Shows the store-and-forward settings held in the static CyraVelConfiguration and writes them
 * back. The constructor copies every setting into a control, then SetControlStates sets which
 * controls can be used and shows how many payments are waiting. The click and Checked/Unchecked
 * handlers keep a dependent control usable only while the box that governs it is checked.
 * ValidateInput checks the offline rules only while store and forward is enabled, and shows the
 * first failure in a message box. UpdateConfiguration reads the controls back, and a number that
 * does not parse leaves the stored value as it was.
 */
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration.Views.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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
        /// This constructor leaves ConfigurationView null; the window that hosts the tab sets it.
        /// </summary>
        public StoreAndForwardTabItem()
        {
            InitializeComponent();

            // Both combo boxes share one array of the enum's values. The boxed enum assigned to
            // SelectedItem below matches an entry by value.
            StoreAndForwardActionComboBox.ItemsSource = LargeStoreAndForwardActionComboBox.ItemsSource = Enum.GetValues(typeof(StoreAndForwardBehavior));
            // The check box is the inverse of the stored flag: checked means store and forward is
            // enabled.
            StoreAndForwardDisableEnabledCheckBox.IsChecked = !CyraVelConfiguration.DisableStoreAndForward;
            StoreAndForwardCaptureSigCheckBox.IsChecked = CyraVelConfiguration.CaptureSignatureSnF;
            StoreAndForwardActionComboBox.SelectedItem = CyraVelConfiguration.StoreAndForwardAction;
            // A null large minimum leaves the box unchecked and the text empty, because the
            // null-conditional ToString yields null.
            EnableLargeStoreAndForwardCheckBox.IsChecked = CyraVelConfiguration.LargeSnFMinimum.HasValue;
            LargeStoreAndForwardMinimumAmountTextBox.Text = CyraVelConfiguration.LargeSnFMinimum?.ToString(CultureInfo.CurrentCulture);
            LargeStoreAndForwardActionComboBox.SelectedItem = CyraVelConfiguration.LargeSnFAction;
            RetryCountUpDownControl.Text = CyraVelConfiguration.RetryCount.ToString(CultureInfo.CurrentCulture);
            RequestTimeoutTextBox.Text = CyraVelConfiguration.RequestTimeoutMilliseconds.ToString(CultureInfo.CurrentCulture);
            EnableStoreAndForwardBinValidationCheckBox.IsChecked = CyraVelConfiguration.EnableSnFBinValidation;
            InvalidBinTextBox.Text = CyraVelConfiguration.InvalidSnFBin;
            OfflineDatabasePathTextBox.Text = CyraVelConfiguration.OfflineDatabasePath;
            EmailOfflineDeclineNotificationsCheckBox.IsChecked = CyraVelConfiguration.EmailNotifications;
            StoreAndForwardAutoProcessCheckBox.IsChecked = GetAutoProcessEnabled();
            // This must come after every IsChecked assignment above, because SetControlStates
            // derives the enabled states from them.
            SetControlStates();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so every control is filled before the view is
        /// stored.
        /// </summary>
        public StoreAndForwardTabItem(ConfigurationView configurationView)
            : this()
        {
            ConfigurationView = configurationView;
        }
        #endregion

        #region Properties
        public ConfigurationView ConfigurationView { get; set; }
        #endregion

        #region Event Handlers
        /// <summary>
        /// This runs on a click of the master check box, and SetControlStates also calls it with
        /// null arguments; neither argument is read.
        /// </summary>
        private void EnableOfflineDecisioningCheckBox_Click(object sender, RoutedEventArgs e)
        {
            var enabled = (bool)StoreAndForwardDisableEnabledCheckBox.IsChecked;

            // One chained assignment gives every offline-rule control the same state; the controls
            // governed by a check box are enabled only while that box is checked too.
            StoreAndForwardCaptureSigCheckBox.IsEnabled =
                EnableLargeStoreAndForwardCheckBox.IsEnabled =
                RetryCountUpDownControl.IsEnabled =
                RequestTimeoutTextBox.IsEnabled =
                EnableStoreAndForwardBinValidationCheckBox.IsEnabled =
                OfflineDatabasePathTextBox.IsEnabled =
                EmailOfflineDeclineNotificationsCheckBox.IsEnabled =
                enabled;
            // The action combo box needs both the master box and the capture-signature box
            // checked.
            StoreAndForwardActionComboBox.IsEnabled = enabled && StoreAndForwardCaptureSigCheckBox.IsChecked == true;
            LargeStoreAndForwardMinimumAmountTextBox.IsEnabled =
                LargeStoreAndForwardActionComboBox.IsEnabled = enabled && EnableLargeStoreAndForwardCheckBox.IsChecked == true;
            InvalidBinTextBox.IsEnabled = enabled && EnableStoreAndForwardBinValidationCheckBox.IsChecked == true;
        }
        /// <summary>
        /// The auto-process check box and the retry button follow only the master box. The tenders
        /// text block also needs auto-process checked.
        /// </summary>
        private void StoreAndForwardDisableEnabledCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardAutoProcessCheckBox.IsEnabled =
            RetryAuthorizationsButton.IsEnabled = true;
            AvailableTendersTextBlock.IsEnabled = StoreAndForwardAutoProcessCheckBox.IsChecked == true;
        }
        private void StoreAndForwardDisableEnabledCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardAutoProcessCheckBox.IsEnabled =
            RetryAuthorizationsButton.IsEnabled =
                AvailableTendersTextBlock.IsEnabled = false;
        }
        /// <summary>
        /// The capture-signature box can only be toggled while the master box is checked, because
        /// the click handler disables it otherwise. Enabling the combo box here without checking
        /// the master box therefore keeps the same rule.
        /// </summary>
        private void StoreAndForwardCaptureSigCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardActionComboBox.IsEnabled = true;
        }
        private void StoreAndForwardCaptureSigCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            StoreAndForwardActionComboBox.IsEnabled = false;
        }
        /// <summary>
        /// Enables the large minimum and its action together. ValidateInput and UpdateConfiguration
        /// read both of them only while this box is checked.
        /// </summary>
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
        /// <summary>
        /// The offline rules are checked while store and forward is enabled.
        /// </summary>
        public bool ValidateInput()
        {
            // While store and forward is disabled, nothing is checked, so invalid text in the
            // disabled boxes can still be saved.
            if (StoreAndForwardDisableEnabledCheckBox.IsChecked != true)
                return true;

            decimal minimum;
            int number;
            string warning = null;
            // The else-if chain reports only the first failing rule, in screen order. The amount
            // parses with the current culture, so "1,000.50" passes in en-US and "abc" fails.
            if (EnableLargeStoreAndForwardCheckBox.IsChecked == true && !decimal.TryParse(LargeStoreAndForwardMinimumAmountTextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out minimum))
                warning = Properties.Resources.LargeSnFMinimumAmountInvalidWarningText;
            else if (EnableLargeStoreAndForwardCheckBox.IsChecked == true && LargeStoreAndForwardActionComboBox.SelectedItem == null)
                warning = Properties.Resources.SnFActionEmptyWarningText;
            else if (!int.TryParse(RetryCountUpDownControl.Text, out number) || number < 0)
                warning = Properties.Resources.InvalidSessionVariableValueWarningText;
            else if (!int.TryParse(RequestTimeoutTextBox.Text, out number))
                warning = Properties.Resources.RequestTimeoutNotANumberWarningText;
            else if (number < 1000 || number > 120000)
                warning = string.Format(Properties.Resources.RequestTimeoutOutOfRangeFormattedWarningText, 1000, 120000);
            else if (EnableStoreAndForwardBinValidationCheckBox.IsChecked == true && string.IsNullOrWhiteSpace(InvalidBinTextBox.Text))
                warning = Properties.Resources.InvalidBinEmptyWarningText;
            else if (EnableStoreAndForwardBinValidationCheckBox.IsChecked == true && InvalidBinTextBox.Text.Split(',').Any(bin => !bin.Trim().All(char.IsDigit) || bin.Trim().Length == 0))
                warning = Properties.Resources.InvalidBinInvalidNumberWarningText;
            else if (string.IsNullOrWhiteSpace(OfflineDatabasePathTextBox.Text))
                warning = Properties.Resources.OfflineDatabasePathEmptyWarningText;

            // A null warning means every rule passed, so no message box is shown.
            if (warning == null)
                return true;

            MessageBox.Show(warning);
            return false;
        }

        public void UpdateConfiguration()
        {
            // Needs a starting value because TryParse is skipped, and minimum never assigned, when
            // the large box is unchecked.
            decimal minimum = 0m;
            int number;
            CyraVelConfiguration.DisableStoreAndForward = StoreAndForwardDisableEnabledCheckBox.IsChecked != true;
            CyraVelConfiguration.CaptureSignatureSnF = StoreAndForwardCaptureSigCheckBox.IsChecked == true;
            // With no item selected, the previous action is kept.
            if (StoreAndForwardActionComboBox.SelectedItem != null)
                CyraVelConfiguration.StoreAndForwardAction = (StoreAndForwardBehavior)StoreAndForwardActionComboBox.SelectedItem;
            // The large rule is saved only when its box is checked and the amount parses. If
            // either fails, the minimum and the action are both cleared to null.
            var large = EnableLargeStoreAndForwardCheckBox.IsChecked == true && decimal.TryParse(LargeStoreAndForwardMinimumAmountTextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out minimum);
            CyraVelConfiguration.LargeSnFMinimum = large ? minimum : (decimal?)null;
            CyraVelConfiguration.LargeSnFAction = large ? (StoreAndForwardBehavior?)LargeStoreAndForwardActionComboBox.SelectedItem : null;
            // No range check is made here; an unparsable retry count or timeout keeps the stored
            // value.
            if (int.TryParse(RetryCountUpDownControl.Text, out number))
                CyraVelConfiguration.RetryCount = number;
            if (int.TryParse(RequestTimeoutTextBox.Text, out number))
                CyraVelConfiguration.RequestTimeoutMilliseconds = number;
            CyraVelConfiguration.EnableSnFBinValidation = EnableStoreAndForwardBinValidationCheckBox.IsChecked == true;
            // The BIN text is stored even when BIN validation is off.
            CyraVelConfiguration.InvalidSnFBin = InvalidBinTextBox.Text;
            CyraVelConfiguration.OfflineDatabasePath = OfflineDatabasePathTextBox.Text;
            CyraVelConfiguration.EmailNotifications = EmailOfflineDeclineNotificationsCheckBox.IsChecked == true;
            CyraVelConfiguration.AutoProcessStoreAndForward = StoreAndForwardAutoProcessCheckBox.IsChecked == true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The payments waiting in the store-and-forward queue.
        /// </summary>
        private LinkedList<object> GetAvailableTenders()
        {
            // A null result from the activity becomes an empty list, so the count shown is 0.
            return new LinkedList<object>(new ConvertStoreAndForwardEntriesForDisplayActivity().Execute() ?? new object[0]);
        }

        private bool GetAutoProcessEnabled()
        {
            return CyraVelConfiguration.AutoProcessStoreAndForward;
        }

        /// <summary>
        /// Sets which controls can be used from the loaded settings, and shows the waiting payments.
        /// </summary>
        private void SetControlStates()
        {
            // Runs the conversion activity on each call. A count of 0 shows the default text; a
            // count of 3 is shown through the formatted resource string.
            var count = GetAvailableTenders().Count;
            AvailableTendersTextBlock.Text = count == 0 ? Properties.Resources.OfflineTenderDisplayDefault : string.Format(Properties.Resources.OfflineTenderCountFormattedText, count);

            // Reuses the click handler to apply the master box's state to the controls it governs.
            EnableOfflineDecisioningCheckBox_Click(this, null);
            // The &= can only turn a control off, so each control stays enabled only if the
            // handler enabled it and its own check box is checked.
            StoreAndForwardActionComboBox.IsEnabled &= StoreAndForwardCaptureSigCheckBox.IsChecked == true;
            LargeStoreAndForwardMinimumAmountTextBox.IsEnabled &= EnableLargeStoreAndForwardCheckBox.IsChecked == true;
            LargeStoreAndForwardActionComboBox.IsEnabled &= EnableLargeStoreAndForwardCheckBox.IsChecked == true;
            InvalidBinTextBox.IsEnabled &= EnableStoreAndForwardBinValidationCheckBox.IsChecked == true;
            // Mirrors the master box's Checked/Unchecked handlers, so the start-up state matches
            // what a click would produce.
            StoreAndForwardAutoProcessCheckBox.IsEnabled = RetryAuthorizationsButton.IsEnabled = StoreAndForwardDisableEnabledCheckBox.IsChecked == true;
            AvailableTendersTextBlock.IsEnabled = StoreAndForwardDisableEnabledCheckBox.IsChecked == true && StoreAndForwardAutoProcessCheckBox.IsChecked == true;
        }
        #endregion
    }
}
