using System.Diagnostics;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Ends a program that runs at the register, by its process name.
    /// </summary>
    public static class KillRCMProcessActivity
    {
        /// <summary>
        /// Kills every running process of the name; true when there was one.
        /// </summary>
        public static bool KillActiveProcess(string processName)
        {
            var processes = Process.GetProcessesByName(processName);
            foreach (var process in processes)
            {
                process.Kill();
                process.WaitForExit();
            }
            return processes.Length > 0;
        }
    }
}
