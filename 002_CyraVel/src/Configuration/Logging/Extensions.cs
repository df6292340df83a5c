using System;

namespace CyraVel.Configuration.Logging
{
	public static class Extensions
	{
		/// <summary>
		/// This extension has an empty body, so calling it has no effect.
		/// </summary>
		public static void Log(this Exception ex)
		{
		}

		/// <summary>
		/// FunctionSource is accepted but not used, because the body is empty.
		/// </summary>
		public static void Log(this Exception ex, string FunctionSource)
		{
		}
	}
}
