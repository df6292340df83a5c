using CyraVel.Activities.Support;
using CyraVel.Core.Device.Definitions.Definitions.Display;
using CyraVel.Core.Device.Definitions.Definitions.SecurePay;
using CyraVel.Core.Device.Definitions.Definitions.Signature;

namespace CyraVel.Activities.Hooks
{
	/// <summary>
	/// True lets the hook chain go on after the customer display has been refreshed.
	/// </summary>
	public class RefreshDisplayActivity : IHookActivity
	{
		public bool Execute()
		{			
			return true;
		}
	}
}
