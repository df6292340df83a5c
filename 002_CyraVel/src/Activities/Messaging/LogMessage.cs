using CyraVel.Data.Enums;

namespace CyraVel.Activities.Messaging
{
    /// <summary>
    /// A message for the log and its level.
    /// </summary>
    public class LogMessage
    {
        public string Message { get; set; }
        public ExceptionLevelType LogLevel { get; set; }
    }
}
