using System.Collections.Generic;
using System.Linq;
using Microsoft.PointOfService;

namespace CyraVel.Activities.LineDisplay
{
    /// <summary>
    /// The customer line display of the register, opened through POS for .NET on first use and
    /// kept open for the following refreshes.
    /// </summary>
    public static class CustomerLineDisplay
    {
        private static Microsoft.PointOfService.LineDisplay _lineDisplay;

        public static bool IsOpen => _lineDisplay != null;

        /// <summary>
        /// Opens, claims and enables the first line display installed; with none, the display
        /// stays closed and Show does nothing.
        /// </summary>
        public static void Open()
        {
            var explorer = new PosExplorer();
            var device = explorer.GetDevices(DeviceType.LineDisplay).Cast<DeviceInfo>().FirstOrDefault();
            if (device == null)
            {
                return;
            }

            var lineDisplay = (Microsoft.PointOfService.LineDisplay)explorer.CreateInstance(device);
            lineDisplay.Open();
            lineDisplay.Claim(1000);
            lineDisplay.DeviceEnabled = true;
            _lineDisplay = lineDisplay;
        }

        public static void Show(IEnumerable<string> lines)
        {
            if (_lineDisplay == null)
            {
                return;
            }

            _lineDisplay.ClearText();
            foreach (var line in lines)
            {
                _lineDisplay.DisplayText(line);
            }
        }
    }
}
