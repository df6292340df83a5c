/*
 * When executed, writes the NextOrderId property to the injected configuration repository as the
 * next order id.
 */
using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction {
	public class FenrodexNextOrderIdUpdateActivity : IVoidActivity {
		public void Execute() {
			CyraVelConfigurationRepository.UpdateNextOrderId(NextOrderId);
		}
		
		public long NextOrderId {get; set;}
		
		public ICyraVelConfigurationRepository CyraVelConfigurationRepository {get; set;}
	}
}
