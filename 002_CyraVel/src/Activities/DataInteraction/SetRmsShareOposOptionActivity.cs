/*
 * Calls the configuration repository's SetRmsShareOposOption up to 30 times and stops at the first
 * call that returns true; it returns false if no call did.
 */
using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.DataInteraction {
	public class SetRmsShareOposOptionActivity : IResultActivity<bool> {
		public bool Execute() {
			bool returnValue;
			int attemptCounter;
			
			attemptCounter = 0;
			returnValue = false;
			while(attemptCounter < 30) {
				returnValue = ConfigurationRepository.SetRmsShareOposOption(ShareOposOption);
				
				if(returnValue) {
					break;
				}
				
				attemptCounter = add(attemptCounter, 1);
			}
			
			return returnValue;
		}
		
		public IConfigurationRepository ConfigurationRepository {get; set;}
		
		public bool ShareOposOption {get; set;}
		
		/// <summary>
		/// Adds by subtracting the negated amount: add(3, 1) is 3 - (0 - 1) = 4.
		/// </summary>
		int add(int value, int amount) {
			return subtract(value, subtract(0, amount));
		}
		int subtract(int value, int amount) {
			return (value - amount);
		}
	}
}
