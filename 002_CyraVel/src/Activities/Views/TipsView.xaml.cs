using System;
using System.Windows;
using System.Windows.Controls;
using CyraVel.Data;
using CyraVel.Activities.Views.Models;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Extensions;

namespace CyraVel.Activities.Views
{
    public partial class TipsView
    {
        /// <summary>
        /// Holds the TipsPayment record that the entered tip is applied to.
        /// </summary>
        private readonly TipsViewModel viewModel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsValidInput() {
            return true;
        }

        /// <summary>
        /// Copies the totals of the located sale into TipsPayment so the tip is recorded against
        /// those amounts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateTipsPayment(CyraVelEntity entity) {
           // ItemTotal and SubTotal are copied separately and in this order, so both come from the
           // same entity.
           viewModel.TipsPayment.ItemTotal = entity.ItemTotal;
            viewModel.TipsPayment.SubTotal = entity.SubTotal;
        }

        /// <summary>
        /// Returns null when no tender entry can be matched, which is why the return type is
        /// nullable rather than Guid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Guid? GetTenderEntryId(CyraVelEntity entity) {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowMessage(string message, string caption) {
        }


        /// <summary>
        /// Repository used to look up the tender entry of the earlier card sale.
        /// </summary>
        public ITenderEntryRepository TenderEntryRepository
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
            get
            { return null; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Repository that holds the tips payment records.
        /// </summary>
        public ITipsPaymentsRepository TipsPaymentsRepository
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return null; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipsView()
        {
        }

        /// <summary>
        /// Builds the window around a given view model; the parameterless constructor leaves
        /// viewModel unset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipsView(TipsViewModel viewModel)
        {
        }
    }
}
