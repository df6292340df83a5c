/*
 * Chooses the printer entry, serial port and scanned item display. The lists are filled when the
 * control loads and not at construction. On load, the serial port list is built from the system's
 * port names behind a leading "na" entry, defaults are applied, and then the stored selections
 * replace them where they match. UpdateConfiguration writes the three choices back but does
 * nothing before the tab has loaded. Setting ConfigurationView registers the tab under the
 * "System" section.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.PointOfService;
using CyraVel.Configuration.Views.Interfaces;

namespace CyraVel.Configuration.Management.Views
{
    /// <summary>
    /// PhysicalDeviceTabItem
    /// </summary>
    public partial class PhysicalDeviceTabItem : IUpdateConfiguration
    {
        /// <summary>
        /// The view this tab registered itself with through the ConfigurationView setter.
        /// </summary>
        private ConfigurationView _configView;

        /// <summary>
        /// PhysicalDeviceTabItem
        /// </summary>
        public PhysicalDeviceTabItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Configuration View Constructor
        /// </summary>
        /// <param name="configurationView">Configuration View</param>
        public PhysicalDeviceTabItem(ConfigurationView configurationView)
            : this()
        {
            ConfigurationView = configurationView;
        }

        /// <summary>
        /// PhysicalDeviceComboBox_SelectionChanged Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void PhysicalDeviceComboBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The port list is disabled for one printer entry, matched by its caption text. This
            // relies on each item being a ComboBoxItem with string content.
            SerialPortNameComboBox.IsEnabled = (string)((ComboBoxItem)PhysicalDeviceComboBox.SelectedValue).Content != "Epson POS Printer";
        }

        /// <summary>
        /// UserControl_Loaded Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed Event Argument</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Defaults come first: the first port entry and scanned item display on. The stored
            // settings below then override them.
            SerialPortNameComboBox.ItemsSource = FindOposSerialPorts();
            SerialPortNameComboBox.SelectedIndex = 0;
            ShowScanItemCheckbox.IsChecked = true;

            // Then the printer, port and scanned item display are set as the settings have them.
            PhysicalDeviceComboBox.SelectedItem = PhysicalDeviceComboBox.Items.Cast<ComboBoxItem>().FirstOrDefault(item => (string)item.Content == CyraVelConfiguration.OposPrinterName) ?? PhysicalDeviceComboBox.Items[0];
            // A stored port is selected only if it is still listed. For example, a stored "COM7"
            // that is not present leaves the default first entry, "na".
            if (SerialPortNameComboBox.Items.Contains(CyraVelConfiguration.PhysicalDeviceSerialPortName))
                SerialPortNameComboBox.SelectedItem = CyraVelConfiguration.PhysicalDeviceSerialPortName;
            ShowScanItemCheckbox.IsChecked = CyraVelConfiguration.ShowScannedItem;
        }

        /// <summary>
        /// ValidateInput
        /// </summary>
        /// <returns>True on Validate</returns>
        public bool ValidateInput()
        {
            return true;
        }

        /// <summary>
        /// UpdateConfiguration
        /// </summary>
        public void UpdateConfiguration()
        {
            // The tab fills its lists when it is first shown; until then it has nothing to save.
            if (PhysicalDeviceComboBox.SelectedValue == null) return;

            CyraVelConfiguration.OposPrinterName = (string)((ComboBoxItem)PhysicalDeviceComboBox.SelectedValue).Content;
            CyraVelConfiguration.PhysicalDeviceSerialPortName = (string)SerialPortNameComboBox.SelectedValue;
            // The cast requires the checkbox to hold true or false, not null.
            CyraVelConfiguration.ShowScannedItem = (bool)ShowScanItemCheckbox.IsChecked;
        }

        private LinkedList<object> FindOposSerialPorts()
        {
            // PosExplorer lists the POS printers registered on the machine, and their service
            // object names are projected lazily.
            var posExplorer = new PosExplorer();
            var printerServiceObjectNames = posExplorer.GetDevices(DeviceType.PosPrinter).Cast<DeviceInfo>().Select(deviceInfo => deviceInfo.ServiceObjectName);
            return FindSerialPorts(printerServiceObjectNames);
        }

        private LinkedList<object> FindSerialPorts(IEnumerable<string> printerServiceObjectNames)
        {
            var result = new LinkedList<object>();
            string[] ports;
            try
            {
                ports = SerialPort.GetPortNames();
            }
            catch(Exception ex)
            {
                // If reading port names fails, the code breaks into an attached debugger, traces
                // the error and returns an empty list.
                if(Debugger.IsAttached) Debugger.Break();
                Trace.TraceError("failed to read serial port names: {0}{1}{2}",
                    ex.Message, Environment.NewLine, ex.StackTrace);

                return result;
            }

            // With no ports, the list stays empty, without the "na" entry.
            if(!ports.Any()) return result;

            // "na" goes ahead of the ports, so ports COM1 and COM3 give the list na, COM1, COM3.
            result.AddLast("na");

            foreach(var port in ports)
            {
                result.AddLast(port);
            }

            return result;
        }

        /// <summary>
        /// ConfigurationView
        /// </summary>
        public ConfigurationView ConfigurationView
        {
            get
            {
                return _configView;
            }

            set
            {
                _configView = value;
                // Stores the view and registers this tab as the tab for the view's "System"
                // section. The view must not be null.
                _configView.SectionsCollection["System"].SectionTabItem = this;
            }
        }
    }
}
