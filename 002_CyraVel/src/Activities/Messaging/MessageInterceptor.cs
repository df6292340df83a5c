using CyraVel.Activities.Support;

namespace CyraVel.Activities.Messaging
{
    /// <summary>
    /// Hands the activities' messages on to the plug-in's message log, under their level.
    /// </summary>
    public static class MessageInterceptor
    {
        public static void Send(LogMessage message)
        {
            Log.LogDebugMessage(message.LogLevel.ToString(), message.Message);
        }
    }
}
