using CyraVel.Activities.Support.Enums.Views.ManagedPayerData;

namespace CyraVel.Activities.Views.Models
{
	/// <summary>
	/// What is to be done with the card on file chosen in the picker.
	/// </summary>
	public class ManagedPayerDataSelectionOptionsViewModel
	{
		public ManagedPayerDataSelectionAction SelectionAction { get; set; }
	}
}
