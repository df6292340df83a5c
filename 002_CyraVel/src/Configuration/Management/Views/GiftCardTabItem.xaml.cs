using System;
using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Persistence;
using CyraVel.Configuration.Management.Views;

using CyraVel.Activities.ConfigItems.Database;
using CyraVel.Activities.Support.Repositories;
using CyraVel.Activities.Support.DTO.Configuration.Enums;
using CyraVel.Configuration.Management.Support;
using CyraVel.Configuration.Management.Views.EventArgs;
using CyraVel.Configuration.Management.Views.Enums;
using CyraVel.Configuration.Views.Interfaces;
using CyraVel.Activities.ConfigItems.EdgeLink;
using CyraVel.Activities.Support.Configuration;
using System.Linq;

namespace CyraVel.Configuration.Management.Views
{
    public partial class GiftCardTabItem : UserControl,IUpdateConfiguration
    {
        /// <summary>
        /// Null until a gift card is chosen; detail edits apply to this card.
        /// </summary>
        GiftCard _currentGiftCard = null;
        bool _giftCardEnabled = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveGiftCard_Click(object sender, RoutedEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleOpenValueGiftCard_Checked(object sender, RoutedEventArgs e)
        {
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddGiftCard_Click(object sender, RoutedEventArgs e)
        {
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteGiftList_Click(object sender, RoutedEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GiftCardGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FindByItemCode_Click(object sender, RoutedEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ValidateInput()
        {
            bool valid = true;

            return valid;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateConfiguration()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearUI()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadDetailsUI(GiftCard giftCard)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGiftCardReloadVisibility(bool status)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetMerchantTokenGroupboxVisibility(bool gitRedeemEnabled)
        {
			// The checkbox is set first, so the checkbox and the token box always agree after this
			// call.
			GiftRedeemGiftPurchaseEnabledCheckBox.IsChecked = gitRedeemEnabled;
            // The merchant token box shows only while redeem and purchase is on; it is collapsed
            // rather than hidden, so it takes no layout space.
            if (gitRedeemEnabled == true)
            {
                FenrodexMerchantTokenGroupBox.Visibility = Visibility.Visible;
                return;
            }
            FenrodexMerchantTokenGroupBox.Visibility = Visibility.Collapsed;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadFromUI()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NonNumericValueEntry()
        {
            // Digits are checked only for open value cards; pre-valued and reload entries are
            // never flagged.
            if (OpenValueRadioButton.IsChecked == true)
            {
                // Only digits and periods pass, so "1.2.3" passes and so does an empty box; a
                // minus sign or comma is flagged.
                return GiftValueTextBox.Text.Any(c => "0123456789.".IndexOf(c) == -1);
            }

            return false;
        }
        /// <summary>
        /// Always returns true and ignores assignments, so ConfigurationView always treats gift
        /// cards as enabled.
        /// </summary>
        public bool GiftCardEnabled    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return true;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {}
        }
        
        public ConfigurationView ConfigurationView    {
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get    {
                return null;
            }
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
            {}
        }

        public GiftCardTabItem()
        {
            InitializeComponent();
        }
    }
}
