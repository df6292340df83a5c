using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Configuration {
	/// <summary>
	/// This activity creates a tip item.
	/// </summary>
	public class CreateTipItemActivity : IVoidActivity {
		public IItemRepository ItemRepository { get; set; }
		
		public void Execute() {
			// The trailing spaces are part of the label passed to the repository; trimming it
			// changes the created item.
			const string tipItemLabel = "TIP        ";

			ItemRepository.CreateTipItem(tipItemLabel);
		}
	}
}
