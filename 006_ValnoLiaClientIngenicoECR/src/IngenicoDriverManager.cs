using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace ValnoLia.Client.IngenicoECR
{
    /// <summary>
    /// Finds, checks and installs the USB (virtual COM port) drivers of the Ingenico PIN pads.
    /// The drivers the client knows are listed in IngenicoDrivers.xml beside the client:
    /// &lt;IngenicoDrivers&gt;&lt;Driver DeviceName="" Name="" Version="" Setup="" Arguments="" /&gt;&lt;/IngenicoDrivers&gt;
    /// </summary>
    public static class IngenicoDriverManager
    {
        /// <summary>
        /// Name of the driver list file in the client's folder.
        /// </summary>
        public const string DriverListFileName = "IngenicoDrivers.xml";

        /// <summary>
        /// USB vendor ID of Ingenico devices.
        /// </summary>
        private const string IngenicoUsbVendorKeyPrefix = "VID_0B00";

        private static readonly string[] UninstallKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
        };

        /// <summary>
        /// The drivers of the list file; empty when the file is missing.
        /// </summary>
        public static List<IngenicoDriverInfo> GetIngenicoDriverInfos()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DriverListFileName);
            if (!File.Exists(path))
                return new List<IngenicoDriverInfo>();

            return XDocument.Load(path).Root.Elements("Driver")
                .Select(e => new IngenicoDriverInfo
                {
                    DeviceName = (string)e.Attribute("DeviceName"),
                    Name = (string)e.Attribute("Name"),
                    Version = (string)e.Attribute("Version"),
                    SetupPath = (string)e.Attribute("Setup"),
                    SetupArguments = (string)e.Attribute("Arguments")
                })
                .ToList();
        }

        /// <summary>
        /// Whether Windows lists the driver of that name and version as installed.
        /// </summary>
        public static bool IsIngenicoDriverExists(string name, string version)
        {
            foreach (string keyName in UninstallKeys)
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    if (uninstall == null)
                        continue;
                    foreach (string subKeyName in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey product = uninstall.OpenSubKey(subKeyName))
                        {
                            if (product == null)
                                continue;
                            if (string.Equals(product.GetValue("DisplayName") as string, name, StringComparison.OrdinalIgnoreCase) &&
                                string.Equals(product.GetValue("DisplayVersion") as string, version, StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The lowest-numbered COM port ("COM3") no device uses yet.
        /// </summary>
        public static string GetAvailableComPort()
        {
            var used = new HashSet<string>(SerialPort.GetPortNames(), StringComparer.OrdinalIgnoreCase);
            for (int number = 1; number <= 256; number++)
            {
                string port = "COM" + number;
                if (!used.Contains(port))
                    return port;
            }
            throw new InvalidOperationException("No free COM port is left for the PIN pad driver.");
        }

        /// <summary>
        /// Runs the driver's setup for its Port and waits for it, showing the wait dialog meanwhile.
        /// </summary>
        public static void InstallDriver(IngenicoDriverInfo driverInfo, Action<string> openWaitDialog, Action closeWaitDialog)
        {
            if (driverInfo == null)
                throw new ArgumentNullException("driverInfo");
            if (string.IsNullOrEmpty(driverInfo.SetupPath))
                throw new InvalidOperationException(string.Format("No setup is listed for the driver {0}.", driverInfo.Name));

            string setupPath = Path.IsPathRooted(driverInfo.SetupPath)
                ? driverInfo.SetupPath
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, driverInfo.SetupPath);
            string arguments = string.Format(driverInfo.SetupArguments ?? string.Empty, driverInfo.Port);

            if (openWaitDialog != null)
                openWaitDialog(string.Format("Installing {0} {1}...", driverInfo.Name, driverInfo.Version));
            try
            {
                using (Process setup = Process.Start(new ProcessStartInfo(setupPath, arguments) { UseShellExecute = true }))
                {
                    if (setup != null)
                        setup.WaitForExit();
                }
            }
            finally
            {
                if (closeWaitDialog != null)
                    closeWaitDialog();
            }
        }

        /// <summary>
        /// The COM port ("COM3") of the connected Ingenico USB device; when none is connected, the
        /// port Windows last gave one; null when no Ingenico USB device was ever installed.
        /// </summary>
        public static string GetIngenicoInstalledComPort()
        {
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB"))
            {
                if (usb == null)
                    return null;
                string[] present = SerialPort.GetPortNames();
                string recorded = null;
                foreach (string deviceKeyName in usb.GetSubKeyNames().Where(n => n.StartsWith(IngenicoUsbVendorKeyPrefix, StringComparison.OrdinalIgnoreCase)))
                {
                    using (RegistryKey device = usb.OpenSubKey(deviceKeyName))
                    {
                        if (device == null)
                            continue;
                        foreach (string instanceName in device.GetSubKeyNames())
                        {
                            using (RegistryKey parameters = device.OpenSubKey(instanceName + @"\Device Parameters"))
                            {
                                string port = parameters == null ? null : parameters.GetValue("PortName") as string;
                                if (string.IsNullOrEmpty(port))
                                    continue;
                                if (present.Contains(port, StringComparer.OrdinalIgnoreCase))
                                    return port;
                                if (recorded == null)
                                    recorded = port;
                            }
                        }
                    }
                }
                return recorded;
            }
        }
    }
}
