using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Configuration;

namespace CyraVel.Processor.API.Support
{
    /// <summary>
    /// Keeps the exchanges with the payment APIs for later inspection, each under a new id, in the
    /// application log.
    /// </summary>
    public static class ExceptionProvider
    {
        /// <summary>
        /// True while application logging is enabled in the settings.
        /// </summary>
        public static bool IsRegistered => CyraVelConfiguration.ApplicationLoggingEnabled;

        public static void RegisterGuidSaveEx(HostPayExceptionRequest exceptionRequest)
        {
            Log.LogDebugMessage("HostPay exchange " + Guid.NewGuid().ToString("N"), exceptionRequest.ToString());
        }
    }
}
