/*
 * Copies the caption, command and description set on the activity into a repository transfer
 * object, then asks the injected custom buttons repository to create a new button from it.
 */
using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

using DataTransfer = CyraVel.Data.RMS.Repositories.CustomButtonsByPassCriteria;

namespace CyraVel.Activities.Configuration {
	public class CreateCustomButtonActivity : IVoidActivity {
		public string Caption { get; set; }
		public string Command { get; set; }
		public string Description { get; set; }
		
		public ICustomButtonsRepository CustomButtonsRepository { get; set; }
		
		public void Execute() {
			var dataTransfer = new DataTransfer() {
				Caption = Caption,
				Command = Command,
				Description = Description
			};
			CustomButtonsRepository.CreateNewCustomButton(dataTransfer);
		}
	}
}
