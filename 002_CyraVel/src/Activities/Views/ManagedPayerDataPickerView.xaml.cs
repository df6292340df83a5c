using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Views.Models;


namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for ManagedPayerDataPickerView.xaml
    /// </summary>
    public partial class ManagedPayerDataPickerView : Window
    {
        private ManagedPayerDataPickerViewModel viewModel;
        private DispatcherTimer _timer;
        private readonly double delay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManagedPayerDataPickerView()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManagedPayerDataPickerView(ManagedPayerDataPickerViewModel viewModel)
        {
            this.viewModel = viewModel;
            // Reset runs on every construction, before the controls are created.
            this.viewModel.Reset();
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // OkCommand must run before DialogResult is set. Setting it closes the window, and
            // Window_Closing then also runs CancelCommand.
            viewModel.OkCommand.Execute(null);
            this.DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewCardButton_Click(object sender, RoutedEventArgs e)
        {
            // As with Accept, the close that follows still runs Window_Closing and CancelCommand.
            this.viewModel.NewCardCommand.Execute(null);
            this.DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePayerDataButton_Click(object sender, RoutedEventArgs e)
        {
            // Removing a card leaves the dialog open.
            viewModel.RemoveCommand.Execute(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ManagedPayerDataListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes while the list is loading are ignored, so filling the list does
            // not start a registration.
            if (!viewModel.IsLoading)
            {
                // Debounce: each change restarts the same timer, so only the last selection made
                // within delay milliseconds reaches OnTimeout.
                if (_timer == null)
                {
                    // Loaded priority lets the tick run after pending layout. CurrentDispatcher is
                    // the UI thread's dispatcher because this handler runs there.
                    _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(delay), DispatcherPriority.Loaded, OnTimeout, Dispatcher.CurrentDispatcher);
                }
                else
                {
                    _timer.Stop();
                }
                _timer.Start();
            }
        }

        public ManagedPayerDataPickerViewModel ViewModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return viewModel; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs on every close, including after Accept or New Card, so CancelCommand
            // follows OkCommand in those cases. A null selection stores null, and an item of
            // another type throws InvalidCastException.
            viewModel.ManagedPayerData = (GiftCardResponse)ManagedPayerDataListView.SelectedItem;

            this.viewModel.CancelCommand.Execute(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimeout(object sender, EventArgs e)
        {
            // The timer is stopped so each debounce fires once. The next selection starts it
            // again.
            var timer = (DispatcherTimer)sender;
            timer.Stop();

            // Register mode works in three ways. With no errors and card offers returned, the
            // options dialog opens modally over this window: accepting it runs OkCommand and
            // closes, and declining keeps the picker open. With no errors and no offers, the
            // picker closes through CancelCommand. On errors it stays open.
            if ((viewModel.ManagedPayerData != null && viewModel.Mode == AuthorizationMode.Register))
            {
                viewModel.RegisterCommand.Execute(null);
                if (!viewModel.HasErrors && ViewModel.Response != null && ViewModel.Response.CardOffers != null)
                {
                    ManagedPayerDataSelectionOptionsView options = new ManagedPayerDataSelectionOptionsView(new ManagedPayerDataSelectionOptionsViewModel());
                    options.Owner = this;

                    var result = options.ShowDialog();

                    if (result.HasValue && result.Value == true)
                    {
                        viewModel.OkCommand.Execute(null);
                        this.DialogResult = true;
                    }
                }
                else if (!viewModel.HasErrors)
                {
                    viewModel.CancelCommand.Execute(null);
                    this.DialogResult = true;
                }
            }

            if (viewModel.ManagedPayerData != null && viewModel.Mode == AuthorizationMode.Reauthorize)
            {
                // Reauthorize sets the debt dashboard flag to the opposite of the current state
                // before registering.
                viewModel.ManagedPayerData.EnableDebtDashboard = !ViewModel.GiftCardDebtDashboardIsEnabled;
                viewModel.RegisterCommand.Execute(null);
                if (!viewModel.HasErrors)
                {
                    viewModel.CancelCommand.Execute(null);
                    this.DialogResult = true;
                }
               
            }
            // Both laybuy modes register the same way and close only when no errors are reported.
            if ((viewModel.ManagedPayerData != null && viewModel.Mode == AuthorizationMode.LaybuyAuthorization)
                 || (viewModel.ManagedPayerData != null && viewModel.Mode == AuthorizationMode.LaybuyReauthorization))
            {
                viewModel.RegisterCommand.Execute(null);
                if (!viewModel.HasErrors)
                {
                    viewModel.CancelCommand.Execute(null);
                    this.DialogResult = true;
                }
            }
        }
    }
}
