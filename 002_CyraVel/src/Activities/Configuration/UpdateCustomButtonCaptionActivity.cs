/*
 * Asks the injected custom buttons repository to update a caption, passing the Command and
 * NewCaption properties and the local time read when Execute runs.
 */
using System;

using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Configuration {
	/// <summary>
	/// This activity updates a custom button's caption.
	/// </summary>
	public class UpdateCustomButtonCaptionActivity : IVoidActivity {
		public string Command { get; set; }
		public string NewCaption { get; set; }
		
		public ICustomButtonsRepository CustomButtonsRepository { get; set; }
		
		public void Execute() {
			DateTime modificationDateTime;
			
			// DateTime.Now is local time, not UTC.
			modificationDateTime = DateTime.Now;
			
			CustomButtonsRepository.UpdateCustomButtonCaption(Command, NewCaption, modificationDateTime);
		}
	}
}
