using System.Diagnostics;
using CyraVel.Configuration;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The plug-in's message log: messages go to the application's trace while application
    /// logging is enabled in the settings.
    /// </summary>
    public static class Log
    {
        public static void LogDebugMessage(string category, string message)
        {
            if (CyraVelConfiguration.ApplicationLoggingEnabled)
            {
                Trace.TraceInformation("{0}: {1}", category, message);
            }
        }
    }
}
