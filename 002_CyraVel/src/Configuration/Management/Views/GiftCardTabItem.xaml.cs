/*
 * Manages the gift card items kept in CyraVelConfiguration.GiftCards and three gift card options:
 * the reload action, redeem and purchase, and its merchant token. Selecting a list row copies that
 * item into the detail boxes and makes it the current item. Save checks the details, then either
 * adds a new item or updates the existing one through SaveGiftCardItemActivity, saves, and resets
 * the form with ClearUI. List rows are built from GiftCards in order, so a selected index maps
 * straight back into the collection. The options go into the settings only when the hosting window
 * calls UpdateConfiguration.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.Data.RMS.Repositories;
using System.Linq;

namespace CyraVel.Configuration.Management.Views
{
    public partial class GiftCardTabItem : UserControl,IUpdateConfiguration
    {
        /// <summary>
        /// The item selected for editing. While it is null, Save adds a new item.
        /// </summary>
        GiftCard _currentGiftCard = null;
        /// <summary>
        /// The window sets this from the settings tab, and it validates this tab only while the
        /// value is true.
        /// </summary>
        bool _giftCardEnabled = false;
        ConfigurationView _configurationView;

        /// <summary>
        /// Saves the gift card item being edited: a new one gets its store item, an existing one
        /// has its item updated; the gift card items are kept in the settings file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveGiftCard_Click(object sender, RoutedEventArgs e)
        {
            string warning = null;
            // Checks run in order, and only the first one that fails gives its warning. Codes over
            // 25 characters are rejected. A code must differ from every other item's code, and the
            // comparison is exact and case-sensitive. The item being edited is skipped, so saving
            // it again unchanged passes.
            if (string.IsNullOrWhiteSpace(ItemCodeTextBox.Text))
                warning = Properties.Resources.GiftCodeWarningText;
            else if (ItemCodeTextBox.Text.Length > 25)
                warning = Properties.Resources.GiftCodeTooLongWarningText;
            else if (CyraVelConfiguration.GiftCards.Any(card => card != _currentGiftCard && card.ItemLookupCode == ItemCodeTextBox.Text))
                warning = Properties.Resources.GiftCodeExistWarningText;
            else if (string.IsNullOrWhiteSpace(ItemDescriptionTextBox.Text))
                warning = Properties.Resources.GiftDescriptionWarningText;
            else if (OpenValueRadioButton.IsChecked != true && PreValueRadioButton.IsChecked != true && ReloadRadioButton.IsChecked != true)
                warning = Properties.Resources.GiftTypeWarningText;
            else if (NonNumericValueEntry())
                warning = Properties.Resources.GiftValueWarningText;
            if (warning != null)
            {
                MessageBox.Show(warning);
                return;
            }

            // An existing item is the object held in GiftCards, so ReadDetailsUI changes that
            // entry in place.
            var giftCard = _currentGiftCard ?? new GiftCard();
            ReadDetailsUI(giftCard);
            if (_currentGiftCard == null)
            {
                // A new item is appended last with AddLast, which keeps the list order that
                // ClearUI rebuilds.
                giftCard.SynchronizeEntity(null);
                CyraVelConfiguration.GiftCards.AddLast(giftCard);
            }
            else
            {
                new SaveGiftCardItemActivity { GiftCardItem = giftCard, ItemRepository = new ItemRepository() }.Execute();
            }
            // The result of the save is not checked. ClearUI then rebuilds the rows, so the new or
            // edited item shows.
            CyraVelConfiguration.SaveConfiguration();

            ClearUI();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleOpenValueGiftCard_Checked(object sender, RoutedEventArgs e)
        {
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddGiftCard_Click(object sender, RoutedEventArgs e)
        {
            ClearUI();
            GiftDetailGroupBox.IsEnabled = true;
        }
        /// <summary>
        /// Takes the selected gift card item out of the settings; its store item stays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteGiftList_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless an item is selected and the user answers Yes.
            if (_currentGiftCard == null || MessageBox.Show(Properties.Resources.GiftRemoveWarningText, Properties.Resources.RemoveGiftViewText, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            CyraVelConfiguration.GiftCards.Remove(_currentGiftCard);
            CyraVelConfiguration.SaveConfiguration();
            ClearUI();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GiftCardGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection, as ClearUI does by setting the index to -1, also raises this
            // event and is ignored here.
            if (GiftListView.SelectedIndex < 0)
                return;

            // ElementAt by index works because ClearUI built the rows from GiftCards in the same
            // order.
            _currentGiftCard = CyraVelConfiguration.GiftCards.ElementAt(GiftListView.SelectedIndex);
            ItemCodeTextBox.Text = _currentGiftCard.ItemLookupCode;
            ItemDescriptionTextBox.Text = _currentGiftCard.Description;
            // The value is shown in the current culture, which is also the culture ReadDetailsUI
            // parses with.
            GiftValueTextBox.Text = _currentGiftCard.Value.ToString(CultureInfo.CurrentCulture);
            OpenValueRadioButton.IsChecked = _currentGiftCard.Type == GiftCardType.OpenValued;
            PreValueRadioButton.IsChecked = _currentGiftCard.Type == GiftCardType.PreValued;
            ReloadRadioButton.IsChecked = _currentGiftCard.Type == GiftCardType.Reload;
            GiftDetailGroupBox.IsEnabled = true;
        }
        /// <summary>
        /// Fills the description from the store item with the entered item code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FindByItemCode_Click(object sender, RoutedEventArgs e)
        {
            // The lookup uses the code as typed. When no item is found, the description is left
            // unchanged.
            var item = new ItemRepository().ByLookupCode(ItemCodeTextBox.Text);
            if (item == null)
            {
                MessageBox.Show(Properties.Resources.ActiveItemNotFoundMessageText, Properties.Resources.FindGiftItemCaptionText);
                return;
            }
            ItemDescriptionTextBox.Text = item.Description;
        }
        /// <summary>
        /// Gift redeem and purchase needs the merchant token.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ValidateInput()
        {
            // Valid unless redeem and purchase is checked with a blank token; for example, the
            // option unchecked with an empty token passes.
            bool valid = GiftRedeemGiftPurchaseEnabledCheckBox.IsChecked != true || !string.IsNullOrWhiteSpace(FenrodexMerchantTokenTextBox.Text);
            if (!valid)
                MessageBox.Show(Properties.Resources.MerchantTokenInvalidFormatWarning);

            return valid;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateConfiguration()
        {
            ReadFromUI();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearUI()
        {
            // Each row joins the item's list parts with two spaces. ToList takes a snapshot, so
            // later changes to GiftCards show only after the next call.
            GiftListView.ItemsSource = CyraVelConfiguration.GiftCards.Select(card => string.Join("  ", card.ToListViewItem())).ToList();
            _currentGiftCard = null;
            // Resetting the index raises the selection event, which returns early at -1.
            GiftListView.SelectedIndex = -1;
            ItemCodeTextBox.Text = ItemDescriptionTextBox.Text = GiftValueTextBox.Text = string.Empty;
            OpenValueRadioButton.IsChecked = PreValueRadioButton.IsChecked = ReloadRadioButton.IsChecked = false;
            GiftDetailGroupBox.IsEnabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadDetailsUI(GiftCard giftCard)
        {
            decimal value;
            giftCard.ItemLookupCode = ItemCodeTextBox.Text;
            giftCard.Description = ItemDescriptionTextBox.Text;
            // A value that does not parse becomes 0; for example, an empty box on a pre-valued
            // card saves 0.
            giftCard.Value = decimal.TryParse(GiftValueTextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
            // Open value wins, then reload, and anything else is pre-valued. Save has already
            // required one of the buttons to be checked.
            giftCard.Type = OpenValueRadioButton.IsChecked == true ? GiftCardType.OpenValued : ReloadRadioButton.IsChecked == true ? GiftCardType.Reload : GiftCardType.PreValued;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGiftCardReloadVisibility(bool status)
        {
            // Sets the checkbox from the given value and shows the reload type only while it is
            // true.
            GiftCardReloadActionEnabledCheckBox.IsChecked = status;
            ReloadRadioButton.Visibility = status ? Visibility.Visible : Visibility.Collapsed;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetMerchantTokenGroupboxVisibility(bool giftRedeemEnabled)
        {
			// The same pattern applies to the token group, which is shown only while redeem and
			// purchase is enabled.
			GiftRedeemGiftPurchaseEnabledCheckBox.IsChecked = giftRedeemEnabled;
            if (giftRedeemEnabled == true)
            {
                FenrodexMerchantTokenGroupBox.Visibility = Visibility.Visible;
                return;
            }
            FenrodexMerchantTokenGroupBox.Visibility = Visibility.Collapsed;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadFromUI()
        {
            // Only these three options go to the settings here, because the gift card items are
            // saved by their own buttons.
            CyraVelConfiguration.GiftCardReloadActionEnabled = GiftCardReloadActionEnabledCheckBox.IsChecked == true;
            CyraVelConfiguration.ReedemGiftPurchaseEnabled = GiftRedeemGiftPurchaseEnabledCheckBox.IsChecked == true;
            CyraVelConfiguration.FenrodexMerchantToken = FenrodexMerchantTokenTextBox.Text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NonNumericValueEntry()
        {
            // Only open-value entries are checked, and only for characters other than digits and
            // '.'. For example, '12.50' passes, '12,50' and '-5' fail, and an empty box passes and
            // saves as 0.
            if (OpenValueRadioButton.IsChecked == true)
            {
                return GiftValueTextBox.Text.Any(c => "0123456789.".IndexOf(c) == -1);
            }

            return false;
        }
        /// <summary>
        /// Whether gift cards are enabled, as the settings tab tells the window.
        /// </summary>
        public bool GiftCardEnabled    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return _giftCardEnabled;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {
                _giftCardEnabled = value;
            }
        }
        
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

        public GiftCardTabItem()
        {
            // The options are loaded first, and then ClearUI fills the list and disables the
            // detail group.
            InitializeComponent();

            SetGiftCardReloadVisibility(CyraVelConfiguration.GiftCardReloadActionEnabled);
            SetMerchantTokenGroupboxVisibility(CyraVelConfiguration.ReedemGiftPurchaseEnabled);
            FenrodexMerchantTokenTextBox.Text = CyraVelConfiguration.FenrodexMerchantToken;
            ClearUI();
        }
    }
}
