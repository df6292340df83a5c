/*
 * Modal yes-or-no step in which the cashier reviews a sale's original and adjusted amounts,
 * supplied through the view model, and either authorizes or cancels.
 */
using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.Support;
using CyraVel.Activities.Views.Models;

namespace CyraVel.Activities.Views
{
    public partial class TipConfirmationView
    {
        private readonly TipConfirmationViewModel viewModel;

        #region Event Handlers
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            // Setting DialogResult closes a window shown with ShowDialog and becomes ShowDialog's
            // return value; TipsView goes on only when that value is true.
            DialogResult = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void AuthorizeButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            DialogResult = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipConfirmationView()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TipConfirmationView(TipConfirmationViewModel viewModel)
        {
            this.viewModel = viewModel;
            InitializeComponent();
            // The view model is also the DataContext, which is how the two amounts reach the
            // window.
            DataContext = viewModel;
        }
        #endregion
    }
}
