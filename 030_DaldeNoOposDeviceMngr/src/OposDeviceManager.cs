using DaldeNo.Opos.Device;
using MelreVex.Wireless.Client;
using FW.Mvvm;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Quavonix.Opos.Launcher;

namespace DaldeNo.Opos.DeviceMngr
{
    public static class OposDeviceManagerInst
    {
        public static void ShowScanner()
        {
            OposDeviceManager.ShowMeScanner();
        }
    }

    public static class OposDeviceManager
    {
        public static OposDevicesVm AllVm;
        public static OposDevicesVm ScannerOnlyVm;

        /// <summary>
        /// Pinpad must be added before Scanner, because OposDevicesVm treats index 0 as the pinpad
        /// when two devices are present.
        /// </summary>
        static OposDeviceManager()
        {
            Pinpad = new OposPinPad();
            Scanner = new OposScanner();

            var Devices = new List<OposDeviceModel>();
            Devices.Add(Pinpad);
            Devices.Add(Scanner);

            try
            {
                CreateViewModels(Devices);
            }
            catch (System.TypeLoadException)
            {
                // The view models are WPF's; where WPF is missing (Mono) they stay null: no device dialogs.
            }

            OposDeviceLauncher.Scanner += OposDeviceLauncher_Scanner;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CreateViewModels(List<OposDeviceModel> Devices)
        {
            // Both view models wrap the same Scanner instance, so its connection state is shared
            // between the two dialogs.
            ScannerOnlyVm = new OposDevicesVm(new List<OposDeviceModel>
            {
            Scanner});

            AllVm = new OposDevicesVm(Devices);
        }

        public static bool KeepConnected { get; set; }

        public static OposPinPad Pinpad { get; set; }

        public static OposScanner Scanner { get; set; }

        private static void OposDeviceLauncher_Scanner(object sender, LaunchScannerArgs args)
        {
            OposDeviceManager.ShowMeScanner();
        }

        /// <summary>
        /// Shows the dialog only when the pinpad is not already known to be connected, and
        /// remembers the result in KeepConnected.
        /// </summary>
        public static bool CheckConnected()
        {
            if (OposDeviceManager.KeepConnected) 
                if (Pinpad.Connected) 
                    return true;

            OposDeviceManager.ShowMeAll();
            OposDeviceManager.KeepConnected = OposDeviceManager.Pinpad.Connected;

            // return true if connected
            return Pinpad.Connected;
        }

        public static void ShowMeAll(bool allowConnect = true)
        {
            if (MelreVex.Wireless.Client.Cryptography.OposConfig.ShowDeviceManager)
            {
                OposDevicesView window = new OposDevicesView(AllVm);
                AllVm.AllowConnect = allowConnect;
                // The window is modal, so KeepConnected is read only after the user closes it.
                window .ShowDialog();
                KeepConnected = Pinpad.Connected;
            }
        }

        public static void ShowMeScanner()
        {
            if (MelreVex.Wireless.Client.Cryptography.OposConfig.ShowDeviceManager)
            {
                OposDevicesView window = new OposDevicesView(ScannerOnlyVm);
                ScannerOnlyVm.AllowConnect = true;
                window.ShowDialog();
            }
        }

        public static bool ConnectPinPad()
        {
            // Refreshes the pinpad state first so the dialog opens only when it is really
            // disconnected.
            OposDeviceManager.Pinpad.CheckConnected();
            if (OposDeviceManager.Pinpad.Connected) return true;
            OposDeviceManager.ShowMeAll();
            return Pinpad.Connected;
        }

        public static void Disconnect(bool force = false)
        {
            // Without the view models (no WPF) no device is connected, so there is none to disconnect.
            if (AllVm != null)
                DisconnectAll();
        }

        // Apart, as CreateViewModels: the call needs the view model's type, which Mono cannot load without WPF.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DisconnectAll()
        {
            AllVm.Disconnect(true);
        }

        /// <summary>
        /// Reads the pin pad's firmware version from the device (empty while no pad answers) into
        /// the pin pad model and returns it.
        /// </summary>
        public static string GetPinPadFirmwareVersion()
        {
            Pinpad.FirmwareVersion = ValnoLia.Client.IngenicoApi.Uia.IngenicoPa.FirmwareVersion;
            return Pinpad.FirmwareVersion;
        }

        /// <summary>
        /// Without the view models (no WPF) no device is connected through the manager.
        /// </summary>
        public static bool Connected()
        {
            return AllVm != null && AllVm.AnyConnected;
        }
    }
}
