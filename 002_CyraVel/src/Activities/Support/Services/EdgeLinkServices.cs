using System.Diagnostics;
using System.IO;
using CyraVel.Configuration;

namespace CyraVel.Activities.Support.Services
{
    /// <summary>
    /// The programs that come with EdgeLink PC: the device management app, which serves the PIN
    /// pad, is installed beside it.
    /// </summary>
    public class EdgeLinkServices
    {
        private static readonly EdgeLinkServices Instance = new EdgeLinkServices();

        public static EdgeLinkServices GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Starts the device management app; false when it is not installed beside EdgeLink PC.
        /// </summary>
        public bool SendRequest()
        {
            var deviceManagementApp = Path.Combine(Path.GetDirectoryName(CyraVelConfiguration.EdgeLinkPcPath ?? string.Empty), "EdgeLinkDeviceManagementApp.exe");
            if (!File.Exists(deviceManagementApp))
            {
                return false;
            }

            System.Diagnostics.Process.Start(new ProcessStartInfo(deviceManagementApp) { UseShellExecute = false, CreateNoWindow = true });
            return true;
        }
    }
}
