using System.Windows;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Activities.Views.Models;

namespace CyraVel.Activities.Views
{
    /// <summary>
    /// Asks what to do with the card on file chosen in the picker: use it or remove it; Back
    /// returns to the picker.
    /// </summary>
    public partial class ManagedPayerDataSelectionOptionsView : Window
    {
        private readonly ManagedPayerDataSelectionOptionsViewModel viewModel;

        public ManagedPayerDataSelectionOptionsView(ManagedPayerDataSelectionOptionsViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.InitializeComponent();
        }

        public ManagedPayerDataSelectionOptionsViewModel ViewModel
        {
            get { return viewModel; }
        }

        private void UseCardButton_Click(object sender, RoutedEventArgs e)
        {
            viewModel.SelectionAction = ManagedPayerDataSelectionAction.UseExistingCard;
            this.DialogResult = true;
        }

        private void RemoveCardButton_Click(object sender, RoutedEventArgs e)
        {
            viewModel.SelectionAction = ManagedPayerDataSelectionAction.Delete;
            this.DialogResult = true;
        }
    }
}
