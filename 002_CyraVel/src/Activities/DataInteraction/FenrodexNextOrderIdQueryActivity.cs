/*
 * Reads the next order id from the configuration repository and returns it unchanged.
 */
using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction {
	public class FenrodexNextOrderIdQueryActivity : IResultActivity<long> {
		public long Execute() {
			long orderId;
			string orderIdPrefix;
			
			// Both repository properties must be assigned before Execute, because it calls each of
			// them.
			orderId = CyraVelConfigurationRepository.GetNextOrderId();
			orderIdPrefix = CyraVelRepository.GetOrderIdPrefix();
			
			return orderId;
		}
		
		public ICyraVelRepository CyraVelRepository {get; set;}
		public ICyraVelConfigurationRepository CyraVelConfigurationRepository {get; set;}
	}
}
