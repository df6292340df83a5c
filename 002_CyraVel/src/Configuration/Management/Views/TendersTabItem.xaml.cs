/*
 * Lists the tenders held in CyraVelConfiguration.Tenders and edits one at a time in a detail group
 * box. Selecting a row fills the details, and Add clears them and sets isNewTender. Save checks
 * the fields against the store database, then either creates a tender entity or runs
 * SaveTenderActivity, and in both cases saves the configuration file. Remove drops the tender from
 * the configuration list and saves. The host's UpdateConfiguration does nothing here;
 * ValidateInput only blocks saving while a type change is still pending.
 */
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// Interaction logic for TendersTabItem.xaml
    /// </summary>
    public partial class TendersTabItem : UserControl, IUpdateConfiguration
    {
        #region Private Members
        /// <summary>
        /// True from an Add click until the tender is saved, cleared or another one is selected. It
        /// decides whether SaveTenderDetail creates a new record and whether the duplicate checks
        /// use ID 0.
        /// </summary>
        private bool isNewTender;
        private bool hasChanges;
        #endregion

        #region Constructors
        public TendersTabItem()
        {
            InitializeComponent();
            LoadTenders();
        }

        public TendersTabItem(ConfigurationView configurationView)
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
        /// Checking Credit first in GetSelectedTenderType makes a new tender start as Credit. The
        /// list is disabled so the selection, which SaveTenderDetail would otherwise edit, cannot
        /// change during the add.
        /// </summary>
        private void AddTenderButton_Click(object sender, RoutedEventArgs e)
        {
            ClearTenderView();
            isNewTender = true;
            TenderDetailGroupBox.IsEnabled = true;
            CreditRadioButton.IsChecked =
            CreditOnlyRadioButton.IsChecked =
            DebitOnlyRadioButton.IsChecked =
            EnabledCheckBox.IsChecked =
            StoreAccountRadioButton.IsChecked =
            true;
            GiftRadioButton.IsChecked =
            FoodStampRadioButton.IsChecked =
            CashBenefitRadioButton.IsChecked =
            false;

            TenderDetailGroupBox.IsEnabled = true;
            RemoveTenderButton.IsEnabled =
            TenderListView.IsEnabled =
            false;
        }

        /// <summary>
        /// Puts back what the selected tender has, or clears the view when nothing is selected.
        /// </summary>
        private void EditTenderButton_Click(object sender, RoutedEventArgs e)
        {
            // Puts back what the selected tender has, dropping unsaved edits.
            RevertTenderView();
        }

        /// <summary>
        /// Removes the selected tender's settings; the tender itself stays in the store database.
        /// </summary>
        private void RemoveTenderButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancels when no tender is selected or the user does not answer Yes.
            var tender = TenderListView.SelectedItem as Tender;
            if (tender == null || MessageBox.Show(Properties.Resources.RemoveTenderConfirmText, Properties.Resources.DeleteTenderActionViewText, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            // The list view holds the same Tender objects as the configuration list, since
            // UpdateTenderList copies only the references, so Remove finds this instance.
            CyraVelConfiguration.Tenders.Remove(tender);
            CyraVelActivityCache.Update();
            CyraVelConfiguration.SaveConfiguration();
            UpdateTenderList();
            ClearTenderView();
        }

        /// <summary>
        /// A selection that becomes empty leaves the detail view as it is, because SetTenderView
        /// returns on null.
        /// </summary>
        private void TenderListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetTenderView();
        }

        private void SaveTenderButton_Click(object sender, RoutedEventArgs e)
        {
            // On a validation failure the warning is shown and the edits stay on screen.
            if (!ValidateTenderDetail())
                return;

            SaveTenderDetail();
            UpdateTenderList();
            ClearTenderView();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A tender being edited must be saved or reverted before the settings are saved.
        /// </summary>
        public bool ValidateInput()
        {
            // Only a pending new tender or a changed type blocks saving. Other unsaved field edits
            // do not.
            if (!HasChangedTenderType())
                return true;

            MessageBox.Show(Properties.Resources.SaveTenderActionTextView);
            return false;
        }

        /// <summary>
        /// Each tender is saved with its own Save button, so there is nothing left to read.
        /// </summary>
        public void UpdateConfiguration()
        {
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shows the selected tender in the detail view.
        /// </summary>
        private void SetTenderView()
        {
            var tender = TenderListView.SelectedItem as Tender;
            if (tender == null)
                return;

            // Selecting an existing tender ends any add in progress.
            isNewTender = false;
            DescriptionTextBox.Text = tender.Description;
            CodeTextBox.Text = tender.Code;
            CardGroupTextBox.Text = tender.CardGroup;
            // The check box shows the inverse of Block.
            EnabledCheckBox.IsChecked = !tender.Block;
            SetTenderView(tender.Type);
            TenderDetailGroupBox.IsEnabled = RemoveTenderButton.IsEnabled = true;
        }

        /// <summary>
        /// The store database's tenders, each with its configured settings.
        /// </summary>
        private void LoadTenders()
        {
            // The activity cache is updated before the configuration list is bound.
            CyraVelActivityCache.Update();
            UpdateTenderList();
            ClearTenderView();
        }

        private void ClearTenderView()
        {
            isNewTender = false;
            DescriptionTextBox.Text = CodeTextBox.Text = CardGroupTextBox.Text = string.Empty;
            EnabledCheckBox.IsChecked = true;
            // Not_Configured clears every type radio button.
            SetTenderView(TenderType.Not_Configured);
            TenderDetailGroupBox.IsEnabled = RemoveTenderButton.IsEnabled = false;
            TenderListView.IsEnabled = true;
        }

        private void UpdateTenderList()
        {
            // ToList binds a snapshot, so the list shows additions and removals only after this is
            // called again.
            TenderListView.ItemsSource = CyraVelConfiguration.Tenders.ToList();
        }

        private bool ValidateTenderDetail()
        {
            var tender = TenderListView.SelectedItem as Tender;
            // A new tender passes 0 instead of an ID, so the duplicate checks are not told to skip
            // any existing tender.
            var tenderId = isNewTender || tender == null ? 0 : tender.TenderId;
            var repository = new TenderRepository();

            string warning = null;
            // The checks run in order, and the repository is queried only after the length checks
            // pass. For example, a 26-character description fails before any database lookup.
            if (string.IsNullOrWhiteSpace(DescriptionTextBox.Text))
                warning = Properties.Resources.TenderDescriptionEmptyWarningText;
            else if (DescriptionTextBox.Text.Length > 25)
                warning = Properties.Resources.TenderDescriptionTooLongWarningText;
            else if (repository.DescriptionAlreadyExists(tenderId, DescriptionTextBox.Text))
                warning = Properties.Resources.TenderDescriptionAlreadyExistsWarningText;
            else if (string.IsNullOrWhiteSpace(CodeTextBox.Text))
                warning = Properties.Resources.TenderCodeEmptyWarningText;
            else if (CodeTextBox.Text.Length > 10)
                warning = Properties.Resources.TenderCodeTooLongWarningText;
            else if (repository.CodeAlreadyExists(tenderId, CodeTextBox.Text))
                warning = Properties.Resources.TenderCodeAlreadyExistsWarningText;
            else if (!IsTenderTypeSelected())
                warning = Properties.Resources.TenderTypeNotSelectText;

            if (warning == null)
                return true;

            MessageBox.Show(warning);
            return false;
        }

        /// <summary>
        /// Writes the tender to the store database and its settings (POS name, block, card
        /// groups) to the settings file; the tenders are then reloaded with their settings.
        /// </summary>
        private void SaveTenderDetail()
        {
            // An existing tender is edited in place, so the list's and the configuration's copies
            // change together even before saving.
            var tender = isNewTender ? new Tender() : (Tender)TenderListView.SelectedItem;
            tender.Description = DescriptionTextBox.Text;
            tender.Code = CodeTextBox.Text;
            tender.Type = GetSelectedTenderType();
            // Credit, CreditOnly and Debit get the method "CC"; every other type gets "LC".
            tender.Method = tender.Type == TenderType.Credit || tender.Type == TenderType.CreditOnly || tender.Type == TenderType.Debit ? "CC" : "LC";
            // An existing Name is kept; a tender without one takes its description.
            tender.Name = tender.Name ?? tender.Description;
            tender.Block = EnabledCheckBox.IsChecked != true;
            tender.CardGroup = CardGroupTextBox.Text;

            if (isNewTender)
            {
                // The entity is saved first so its RecordId can become the TenderId before the
                // tender joins the configuration list.
                var tenderEntity = tender.SynchronizeEntity(new TenderEntity());
                tenderEntity.Save();
                tender.TenderId = (int)tenderEntity.RecordId;
                CyraVelConfiguration.Tenders.AddLast(tender);
                CyraVelActivityCache.Update();
            }
            else
            {
                new SaveTenderActivity { Tender = tender, TenderRepository = new TenderRepository() }.Execute();
            }

            // Runs for both new and existing tenders, writing the settings file after the tender
            // itself is written.
            CyraVelConfiguration.SaveConfiguration();
            isNewTender = false;
        }

        /// <summary>
        /// Whether the tender type chosen differs from the selected tender's.
        /// </summary>
        private bool HasChangedTenderType()
        {
            var tender = TenderListView.SelectedItem as Tender;
            // Counts only while the detail box is enabled. A new tender always counts; an existing
            // one counts only when its type differs from the chosen radio button.
            return TenderDetailGroupBox.IsEnabled && (isNewTender || (tender != null && tender.Type != GetSelectedTenderType()));
        }

        /// <summary>
        /// Whether a tender type is chosen.
        /// </summary>
        private bool IsTenderTypeSelected()
        {
            return GetSelectedTenderType() != TenderType.Not_Configured;
        }

        private void RevertTenderView()
        {
            if (TenderListView.SelectedItem == null)
                ClearTenderView();
            else
                SetTenderView();
        }

        private void SetTenderView(TenderType tenderType)
        {
            CreditRadioButton.IsChecked = tenderType == TenderType.Credit;
            CreditOnlyRadioButton.IsChecked = tenderType == TenderType.CreditOnly;
            DebitOnlyRadioButton.IsChecked = tenderType == TenderType.Debit;
            StoreAccountRadioButton.IsChecked = tenderType == TenderType.StoreAccount;
            GiftRadioButton.IsChecked = tenderType == TenderType.GiftCard;
            FoodStampRadioButton.IsChecked = tenderType == TenderType.FoodStamp;
            CashBenefitRadioButton.IsChecked = tenderType == TenderType.CashBenefit;
        }

        /// <summary>
        /// The first checked button wins, in the order Credit to CashBenefit. If none is checked,
        /// the result is Not_Configured.
        /// </summary>
        private TenderType GetSelectedTenderType()
        {
            if (CreditRadioButton.IsChecked == true) return TenderType.Credit;
            if (CreditOnlyRadioButton.IsChecked == true) return TenderType.CreditOnly;
            if (DebitOnlyRadioButton.IsChecked == true) return TenderType.Debit;
            if (StoreAccountRadioButton.IsChecked == true) return TenderType.StoreAccount;
            if (GiftRadioButton.IsChecked == true) return TenderType.GiftCard;
            if (FoodStampRadioButton.IsChecked == true) return TenderType.FoodStamp;
            if (CashBenefitRadioButton.IsChecked == true) return TenderType.CashBenefit;
            return TenderType.Not_Configured;
        }
        #endregion
    }
}
