/*
 * Lists the stored store-and-forward entries and lets the user send pending ones, reset failed
 * ones to pending, and close. Processing runs an activity inside a modal PerformActionView, and
 * this window is subscribed to the activity's per-entry event only while the dialog is open.
 * Afterwards the counts come from the action's result, and the existing rows are redrawn rather
 * than reloaded. LoadEntries replaces the entry list and UpdateUi changes it row by row, both
 * under one lock. Only the view-model constructor sets the field that every handler reads.
 */
using System.Linq;
using System.Windows;
using CyraVel.Activities.Views.Models;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Events;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Data.Offline.Repositories;
using ValraVia.Activities.Views.Models;
using static System.Windows.Visibility;

namespace CyraVel.Activities.Views
{
    public partial class StoreAndForwardProcessingConsole
    {
        /// <summary>
        /// LoadEntries and UpdateUi share this lock, so a status update and a replacement of the
        /// entry list never run at the same time.
        /// </summary>
        private readonly object storeAndForwardItemsLock = new object();
        private StoreAndForwardProcessingViewModel viewModel;
        private ProcessStoreAndForwardEntriesActivity processActivity;
        [System.Runtime.InteropServices.DllImportAttribute("msvcr100.dll", EntryPoint = "_fpreset", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int _fpreset();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.LoadEntries();
            // With AutoProcess on, sending starts as soon as the entries are shown, without a
            // click.
            if (this.viewModel.AutoProcess)
            {
                this.StartProcessing();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetErrorsButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ResetErrors();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetErrors() {
            // The failed entries wait to be sent again.
            new StoreAndForwardRepository().ResetErrorsToPending();
            // The entries are reloaded, not just refreshed, because the reset changes stored
            // entries that the current list does not reflect.
            this.LoadEntries();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessingButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.StartProcessing();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FinishedButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartProcessing() {
            // Processing and Finished are turned off for the run; the retry flag keeps its old
            // value until EnableButtons runs afterwards.
            this.DisableButtons();
            this.viewModel.Processing = true;
            // Each run creates a new activity, so the handler attached here is never attached
            // twice to the same activity.
            this.processActivity = new ProcessStoreAndForwardEntriesActivity();
            this.processActivity.EntryProcessed += this.ProcessActivity_EntryProcessed;
            var performAction = new PerformActionViewModel<StoreAndForwardStatistics>
            {
                Caption = Properties.Resources.StoreAndForwardCaptionText,
                Message = Properties.Resources.StoreAndForwardProcessingCaptionText,
                Action = this.processActivity
            };
            // ShowDialog blocks until PerformActionView has run the activity and closed, so the
            // lines after it see a finished run.
            new PerformActionView(performAction) { Owner = this }.ShowDialog();
            // The handler is detached once the run ends, so the activity keeps no reference to
            // this window.
            this.processActivity.EntryProcessed -= this.ProcessActivity_EntryProcessed;

            // The totals for this run replace the earlier counts rather than adding to them.
            this.viewModel.SuccessfulCount = performAction.Result.SuccessfulCount;
            this.viewModel.FailureCount = performAction.Result.FailedCount;
            this.viewModel.Processing = false;
            // Refresh is used instead of LoadEntries so the rows UpdateUi changed are redrawn in
            // place; the button states are then recomputed from them.
            this.RefreshEntries();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadEntries() {
            lock (this.storeAndForwardItemsLock)
            {
                // A null list from the controller becomes an empty array so EnableButtons can
                // query it; with no entries, both retry and processing end up unavailable.
                this.viewModel.StoreAndForwardEntries = ApplicationController.GetInstance().StoreAndForwardEntries() ?? new StoreAndForwardDisplayEntry[0];
            }
            this.EnableButtons();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshEntries() {
            // The rows do not notify, so the list is drawn again.
            this.StoreAndForwardListView.Items.Refresh();
            this.EnableButtons();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProcessActivity_EntryProcessed(object sender, StoreAndForwardEntryProcessedEventArgs e) {
            this.UpdateUi(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateUi(StoreAndForwardEntryProcessedEventArgs e) {
            lock (this.storeAndForwardItemsLock)
            {
                this.viewModel.UpdateEntryProcessingStatus(e.TenderId, e.Successful);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableButtons() {
            // Entries that failed can be reset to be sent again.
            this.viewModel.CanRetry = this.viewModel.StoreAndForwardEntries.Any(entry => entry.TransactionResponse == StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Failed);
            // When nothing has failed, the retry button is collapsed rather than hidden, so it
            // takes up no space.
            this.viewModel.RetryButtonVisibility = this.viewModel.CanRetry ? Visible : Collapsed;
            // Processing is offered only while some entry still has an Undefined response; for
            // entries [Success, Failed], retry is shown and processing is disabled.
            this.viewModel.ProcessingButtonEnabled = this.viewModel.StoreAndForwardEntries.Any(entry => entry.TransactionResponse == StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Undefined);
            // Finished is always re-enabled here, whatever the entries are.
            this.viewModel.FinishedButtonEnabled = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DisableButtons() {
            this.viewModel.ProcessingButtonEnabled = false;
            this.viewModel.FinishedButtonEnabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StoreAndForwardProcessingConsole()
        {
            this.InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StoreAndForwardProcessingConsole(StoreAndForwardProcessingViewModel viewModel)
        {
            // The field is set before InitializeComponent, so viewModel is in place when
            // XAML-attached handlers such as Window_Loaded run later.
            this.viewModel = viewModel;
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
