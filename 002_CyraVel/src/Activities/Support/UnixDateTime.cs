using System;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Times as Unix timestamps: whole seconds since 1970-01-01 UTC.
    /// </summary>
    public static class UnixDateTime
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long DateTimeToUnixTimeStamp(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
