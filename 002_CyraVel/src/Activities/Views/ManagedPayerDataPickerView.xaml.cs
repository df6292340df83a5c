/*
 * A picker window that lists a customer's stored payer data cards and reports the cashier's choice
 * through the view model's SelectionAction. Accept, New Card and Remove each close the window with
 * true, and Cancel closes it with false. Any close without a true result marks the choice as
 * Cancel. Selecting a card in the list starts a short timer. When the timer fires, the card is
 * selected in the view model and an options dialog opens, and that dialog's choice becomes the
 * picker's result if it is confirmed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Activities.Views.Models;


namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Interaction logic for ManagedPayerDataPickerView.xaml
    /// </summary>
    public partial class ManagedPayerDataPickerView : Window
    {
        private ManagedPayerDataPickerViewModel viewModel;
        /// <summary>
        /// The timer is created on the first selection and reused for every later one.
        /// </summary>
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
            this.InitializeComponent();
            this.DataContext = viewModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // The card chosen in the list is used; setting DialogResult closes the window.
            viewModel.SelectionAction = ManagedPayerDataSelectionAction.UseExistingCard;
            this.DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NewCardButton_Click(object sender, RoutedEventArgs e)
        {
            // With UseNewCard, the caller is told to take a new card instead of any listed one.
            this.viewModel.SelectionAction = ManagedPayerDataSelectionAction.UseNewCard;
            this.DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePayerDataButton_Click(object sender, RoutedEventArgs e)
        {
            // The card is removed and the picker opened again with the customer's other cards.
            viewModel.DeleteManagedPayerDataRecord((ManagedPayerDataViewModel)ManagedPayerDataListView.SelectedItem);
            this.DialogResult = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ManagedPayerDataListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection is ignored.
            if (ManagedPayerDataListView.SelectedItem != null)
            {
                if (_timer == null)
                {
                    // The timer runs at Loaded priority on the current dispatcher and calls
                    // OnTimeout when it elapses.
                    _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(delay), DispatcherPriority.Loaded, OnTimeout, Dispatcher.CurrentDispatcher);
                }
                else
                {
                    // Stopping and restarting resets the interval, so after a quick run of
                    // selections only the last one opens the options dialog.
                    _timer.Stop();
                }
                _timer.Start();
            }
        }

        /// <summary>
        /// Exposes the view model so a caller can read SelectionAction after ShowDialog returns.
        /// </summary>
        public ManagedPayerDataPickerViewModel ViewModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return viewModel; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs on every close; a window closed without a choice is cancelled.
            if (this.DialogResult != true)
            {
                this.viewModel.SelectionAction = ManagedPayerDataSelectionAction.Cancel;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimeout(object sender, EventArgs e)
        {
            var timer = (DispatcherTimer)sender;
            // The timer is stopped on every tick, so each selection fires it at most once.
            timer.Stop();

            // The card chosen in the list is selected, and its options dialog opens over this
            // window: using or removing the card closes the picker, and going back keeps it open.
            var managedPayerData = ManagedPayerDataListView.SelectedItem as ManagedPayerDataViewModel;
            if (managedPayerData != null)
            {
                viewModel.SelectManagedPayerDataRecord(managedPayerData);
                ManagedPayerDataSelectionOptionsView options = new ManagedPayerDataSelectionOptionsView(new ManagedPayerDataSelectionOptionsViewModel());
                options.Owner = this;

                // ShowDialog returns a nullable bool, so only an explicit true copies the option's
                // action and closes the picker. Any other result leaves the picker open for
                // another choice.
                var result = options.ShowDialog();

                if (result.HasValue && result.Value == true)
                {
                    viewModel.SelectionAction = options.ViewModel.SelectionAction;
                    this.DialogResult = true;
                }
            }
        }
    }
}
