// Stand-in for the outside library NWT.SharedLibrary.Logging (LogUtility, Logger): each error is
// written, with the time, to the standard error stream.
using System;

namespace NWT.SharedLibrary.Logging
{
    public static class LogUtility
    {
        public static void LogError(Exception exception)
        {
            Logger.AddError(exception.ToString());
        }
    }

    public static class Logger
    {
        public static void AddError(string message)
        {
            Console.Error.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ERROR {message}");
        }
    }
}
