using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Helpers;
using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Activity to select managed payer data options for use during EFT operations.
    /// </summary>
    public class ManagedPayerDataSelectActivity : IResultActivity<ManagedPayerDataSelectionResult>
    {
        /// <summary>
        /// Fixed at construction. No member here changes it afterwards.
        /// </summary>
        private int _customerId;
        /// <summary>
        /// False unless the two-argument constructor is passed true.
        /// </summary>
        private bool _showEmptyList;

        /// <summary>
        /// Initializes a new instance of the ManagedPayerDataSelectActivity class.
        /// </summary>
        /// <param name="customerId">ID of managed data owner.</param>
        public ManagedPayerDataSelectActivity(int customerId)
            : this(customerId, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ManagedPayerDataSelectActivity class.
        /// </summary>
        /// <param name="customerId">ID of managed data owner.</param>
        /// <param name="showEmptyList">Shows a dropdown list that allows the user to create/specify a new instance of managed data.</param>
        public ManagedPayerDataSelectActivity(int customerId, bool showEmptyList)
        {
            // Stored as given. Zero or negative IDs are not rejected here.
            _customerId = customerId;
            _showEmptyList = showEmptyList;
        }

        /// <summary>
        /// Execute the managed data selection process: the customer's cards on file in the picker
        /// (a new card when there are none and no empty list is to be shown); a card removed there
        /// is unlinked from its payments and removed, and the picker opens again.
        /// </summary>
        /// <returns>A ManagedPayerDataSelectionResult</returns>
        public ManagedPayerDataSelectionResult Execute()
        {
            ManagedPayerDataPickerViewModel viewModel;
            do
            {
                viewModel = new ManagedPayerDataPickerViewModel(_customerId);
                if (viewModel.ManagedPayerDataRecordCount == 0 && !_showEmptyList)
                {
                    return new ManagedPayerDataSelectionResult { SelectionAction = ManagedPayerDataSelectionAction.UseNewCard };
                }

                new ManagedPayerDataPickerView(viewModel).ShowDialog();
                if (viewModel.SelectionAction == ManagedPayerDataSelectionAction.Delete)
                {
                    new UpdateCyraVelDataActivity(viewModel.SelectedManagedPayerData.Id).Execute();
                    new RemoveManagedPayerDataActivity(viewModel.SelectedManagedPayerData.Id).Execute();
                }
            }
            while (viewModel.SelectionAction == ManagedPayerDataSelectionAction.Delete);

            return new ManagedPayerDataSelectionResult { SelectionAction = viewModel.SelectionAction, SelectedManagedPayerDataEntity = viewModel.SelectedManagedPayerData };
        }
    }
}
