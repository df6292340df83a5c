using System.Windows;
using System.Windows.Controls;
using RetailHero.POS.Core.Shared;
using CyraVel.Activities.Views.Models;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Support.Events;
using CyraVel.Activities.Support.DTO.Configuration;
using static System.Windows.Visibility;

namespace CyraVel.Activities.Views
{
    public partial class StoreAndForwardProcessingConsole
    {
        /// <summary>
        /// Guards the shared entry collection, since entries can be reported by the processing
        /// activity while the grid is also being loaded or refreshed.
        /// </summary>
        private readonly object storeAndForwardItemsLock = new object();
        /// <summary>
        /// Supplies the entries bound to StoreAndForwardListView; each row shows Type, Amount,
        /// AccountLastFour, Expiration, TransactionId and Status.
        /// </summary>
        private StoreAndForwardProcessingViewModel viewModel;
        /// <summary>
        /// The activity that submits the stored entries and raises EntryProcessed once for each one
        /// it finishes.
        /// </summary>
        private ProcessStoreAndForwardEntriesActivity processActivity;
        /// <summary>
        /// Declares the C runtime _fpreset from msvcr100.dll, which resets that runtime's
        /// floating-point state; the DLL must be loadable when it is called.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("msvcr100.dll", EntryPoint = "_fpreset", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int _fpreset();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetErrorsButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetErrors() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessingButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FinishedButton_Click(object sender, System.Windows.RoutedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartProcessing() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadEntries() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshEntries() {
        }
        /// <summary>
        /// Receives one notification per processed entry and passes it straight to UpdateUi, so the
        /// row's status changes as each entry completes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessActivity_EntryProcessed(object sender, StoreAndForwardEntryProcessedEventArgs e) {
            this.UpdateUi(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateUi(StoreAndForwardEntryProcessedEventArgs e) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableButtons() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DisableButtons() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StoreAndForwardProcessingConsole()
        {
        }

        /// <summary>
        /// Builds the console around a given view model; the parameterless constructor leaves
        /// viewModel unset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StoreAndForwardProcessingConsole(StoreAndForwardProcessingViewModel messageViewModel)
        {
        }
    }
}
