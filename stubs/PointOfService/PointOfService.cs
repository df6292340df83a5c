// Stand-in for POS for .NET (Microsoft.PointOfService). The explorer knows the devices the host
// adds to PosExplorer.Devices; a printer or line display appends what it is given to a text file
// named after its logical device name in PosExplorer.OutputFolder, so the output can be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum DeviceType
    {
        PosPrinter,
        LineDisplay
    }

    public enum PrinterStation
    {
        Receipt
    }

    public class DeviceInfo
    {
        public DeviceInfo(DeviceType type, string serviceObjectName)
        {
            Type = type;
            ServiceObjectName = serviceObjectName;
        }

        public DeviceType Type { get; }

        public string ServiceObjectName { get; }
    }

    public class PosExplorer
    {
        /// <summary>The devices installed on this machine.</summary>
        public static List<DeviceInfo> Devices { get; } = new List<DeviceInfo>();

        /// <summary>The folder the devices write their output files to.</summary>
        public static string OutputFolder { get; set; } = Path.GetTempPath();

        public ICollection GetDevices(DeviceType type)
        {
            return Devices.Where(device => device.Type == type).ToList();
        }

        public DeviceInfo GetDevice(DeviceType type, string logicalName)
        {
            return Devices.FirstOrDefault(device => device.Type == type && device.ServiceObjectName == logicalName);
        }

        public PosDevice CreateInstance(DeviceInfo device)
        {
            if (device == null)
            {
                throw new InvalidOperationException("No device given.");
            }
            return device.Type == DeviceType.PosPrinter ? (PosDevice)new PosPrinter(device) : new LineDisplay(device);
        }
    }

    /// <summary>
    /// A device that must be opened, claimed and enabled before it takes output.
    /// </summary>
    public abstract class PosDevice : IDisposable
    {
        private bool opened;
        private bool claimed;

        protected PosDevice(DeviceInfo device)
        {
            Device = device;
        }

        public DeviceInfo Device { get; }

        public bool DeviceEnabled { get; set; }

        public void Open()
        {
            opened = true;
        }

        public void Claim(int timeout)
        {
            if (!opened)
            {
                throw new InvalidOperationException("The device is not open.");
            }
            claimed = true;
        }

        public void Dispose()
        {
            DeviceEnabled = false;
            claimed = false;
            opened = false;
        }

        protected void Write(string text)
        {
            if (!claimed)
            {
                throw new InvalidOperationException("The device is not claimed.");
            }
            if (!DeviceEnabled)
            {
                throw new InvalidOperationException("The device is not enabled.");
            }
            File.AppendAllText(Path.Combine(PosExplorer.OutputFolder, Device.ServiceObjectName + ".txt"), text);
        }
    }

    public class PosPrinter : PosDevice
    {
        public PosPrinter(DeviceInfo device)
            : base(device)
        {
        }

        public void PrintNormal(PrinterStation station, string data)
        {
            Write(data);
        }

        public void CutPaper(int percentage)
        {
            Write(Environment.NewLine + "--- cut " + percentage + "% ---" + Environment.NewLine);
        }
    }

    public class LineDisplay : PosDevice
    {
        public LineDisplay(DeviceInfo device)
            : base(device)
        {
        }

        public void ClearText()
        {
            Write("--- clear ---" + Environment.NewLine);
        }

        public void DisplayText(string data)
        {
            Write(data + Environment.NewLine);
        }
    }
}
