using System;
using System.Diagnostics;

namespace CyraVel.Configuration.Logging
{
	public static class Extensions
	{
		/// <summary>
		/// Writes the exception to the application's trace as an error.
		/// </summary>
		public static void Log(this Exception ex)
		{
			Trace.TraceError(ex.ToString());
		}

		/// <summary>
		/// Writes the exception to the application's trace as an error, after the function it came from.
		/// </summary>
		public static void Log(this Exception ex, string FunctionSource)
		{
			Trace.TraceError("{0}: {1}", FunctionSource, ex);
		}
	}
}
