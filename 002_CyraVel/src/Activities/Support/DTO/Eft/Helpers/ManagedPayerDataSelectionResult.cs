/*
 * Pairs the action chosen for managed payer data with the selected entity; both are settable and
 * unchecked.
 */
namespace CyraVel.Activities.Support.DTO.Eft.Helpers
{
	using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;
	using CyraVel.Data.RMS.Models;

	public class ManagedPayerDataSelectionResult
	{
		public ManagedPayerDataSelectionAction SelectionAction
		{
			get;
			set;
		}

		public ManagedPayerDataEntity SelectedManagedPayerDataEntity
		{
			get;
			set;
		}

		public ManagedPayerDataSelectionResult()
		{
		}
	}

}
