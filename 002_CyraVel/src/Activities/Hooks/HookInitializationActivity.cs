/*
 * Wraps another hook activity and passes Execute straight through, returning that activity's
 * result unchanged.
 */
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Hooks
{
	public class HookInitializationActivity : IHookActivity
	{
		private IHookActivity _hookActivity;

		public bool Execute()
		{
			return _hookActivity.Execute();
		}

		public HookInitializationActivity(IHookActivity hookActivity)
		{
			_hookActivity = hookActivity;
		}
	}
}
