/*
 * Drives the device dialog. It wraps each device model in an item view model, connects the devices
 * that are not connected and disconnects the connected ones. It turns the outcome into summary
 * text, error flags and a list of failing devices. When a device reports it is loading EMV
 * configuration, Connect stops early, blocks further connect attempts and lets the window's timer
 * call it again after 40 seconds. Computed and plain properties raise no notifications of their
 * own, so both actions end with Invalidate, which refreshes every bound property.
 */
using DaldeNo.Opos.Device;
using ValnoLia.Client.Branding;
using ValnoLia.Client.IngenicoApi;
using MelreVex.Wireless.Client;
using FW.Mvvm;
using FW.Mvvm.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace DaldeNo.Opos.DeviceMngr
{
    public class OposDevicesVm : CustomTypeDescrViewModel
    {
        DispatcherTimer _timer;
        public DispatcherTimer Timer
        {
            get { return _timer; }
            // The setter subscribes _timer_Tick, so a timer must be assigned before Connect
            // reaches the EMV branch, which dereferences Timer.
            set 
            { 
                _timer = value; 
                _timer.Tick+=_timer_Tick; 
            }
        }

        public bool AnyConnected
        {
            get
            {
                // True as soon as one model reports connected; false for an empty device list.
                return Devices.Any(vm => vm.Model.Connected);
            }
        }

        public bool SomeOfConnected
        {
            get
            {
                // Connecting stays enabled only while at least one device is disconnected and
                // AllowConnect is set. Connect clears AllowConnect during an EMV update.
                return Devices.Any(vm => !vm.Model.Connected) && this.AllowConnect;
            }
        }

        public bool AllowConnect { get; set; }


        private string resultSummary;

        public string ResultSummary
        {
            get { return resultSummary; }
            set
            {
                resultSummary = value;
                this.OnPropertyChanged(()=>ResultSummary);
            }
        }

        private string resultSummary2;

        public string ResultSummary2
        {
            get { return resultSummary2; }
            set
            {
                resultSummary2 = value;
                this.OnPropertyChanged(()=>ResultSummary2);
            }
        }

        /// <summary>
        /// Auto-properties like this raise nothing when assigned; Invalidate reports them.
        /// </summary>
        public Visibility ResultSummary2Visibility { get; set; }

        public Visibility PinPadVisibility 
        { 
            get 
            {
                return PinPad==null ? Visibility.Collapsed : Visibility.Visible;
            } 
        }

        /// <summary>
        /// With no pin pad in the list the color stays "Auto", so only a present, disconnected
        /// device turns "Red".
        /// </summary>
        public string PinPadColor { get { return PinPad==null ? "Auto" : PinPad.Connected ? "Auto" : "Red"; } }
        public string ScannerColor { get { return Scanner.Connected ? "Auto" : "Red"; } }

        public string PinPadStatus
        {
            get
            {
                return PinPad == null ? "" : PinPad.Status;
            }
        }
        
        public string ScannerStatus
        {
            get
            {
                return Scanner.Status;
            }
        }

        public Visibility ErrVisibility { get; set; }
        public Visibility ErrIconVisibility { get; set; }

        public OposDeviceVm PinPad
        {
            // Devices are picked by position. With two devices the first is the pin pad and the
            // second the scanner. With one device there is no pin pad, and that device is the
            // scanner. OposDeviceManager builds its lists in this order.
            get { return this.Devices.Count == 2 ? this.Devices[0] : null; }
        }

        public OposDeviceVm Scanner
        {
            // An empty device list makes this index out of range.
            get { return this.Devices.Count == 2 ? this.Devices[1] : this.Devices[0]; }
        }

        /// <summary>
        /// A non-silent Connect or Disconnect replaces this with a new collection. Bindings must
        /// re-read the property after its notification instead of keeping the old instance.
        /// </summary>
        private ObservableCollection<OposDeviceVm> devicesWithErrors;
        public ObservableCollection<OposDeviceVm> DevicesWithErrors
        {
            get { return devicesWithErrors; }
        }

        public ObservableCollection<OposDeviceVm> Devices { get; set; }

        public OposDevicesVm(IEnumerable<OposDeviceModel> devices)
        {
            this.Devices = new ObservableCollection<OposDeviceVm>();
            foreach (OposDeviceModel m in devices)
                this.Devices.Add(new OposDeviceVm(m));

            // Both commands hold this view model, so the dialog's buttons end up in Connect and
            // Disconnect below.
            this.AddCommand("ConnectCommand", new ConnectCommand(this));
            this.AddCommand("DisconnectCommand", new DisconnectCommand(this));

            this.devicesWithErrors = new ObservableCollection<OposDeviceVm>();
        }

        public OposDevicesView Win { get; set; }

        void LoggingOff(object sender, EventArgs e)
        {
            this.Disconnect(true);
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the 40-second retry fire once. Connect starts the timer again
            // if the device is still updating.
            _timer.Stop();
            Connect();
        }

        public void Connect()
        {
            
            // since we do not prevent connect/disconnect button being available...
            ErrIconVisibility = Visibility.Hidden;
            ErrVisibility = Visibility.Collapsed;

            ResultSummary2Visibility = Visibility.Collapsed;
            ResultSummary2 = null;
            
            // Only devices not yet connected are tried, so a second press leaves connected ones
            // alone.
            foreach (OposDeviceVm vm in this.Devices.Where(o => !o.Connected))
            {
                // The EMV flag is reread from configuration before each device's connect, with
                // false given to ParseBool as its default.
                ValnoLia.Client.IngenicoApi.Uia.IngenicoPa.EnableEmv = StringHelpers.ParseBool(Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Emv.Enabled")), false);
                vm.Model.Connect();
                // Error code 1002 ends the whole method. The remaining devices are not tried, and
                // no success or failure summary is written until the timer tick runs Connect
                // again.
                if (vm.Model.ErrorCode == 1002) // EMV is being configured on the PinPad
                {
                    ResultSummary = ValnoLia.Client.Branding.BrandingManager.BrandModel.ApplicationName + " is currently updating the EMV\nconfiguration of the PinPad.\nPlease wait, this may take several minutes. Upon\ncompletion, the device will be rebooted.";
                    ResultSummary2 = "If the PinPad is not connected after several minutes, please:\n- Reboot the PinPad manually\n- Try to connect the device again.";
                    // Clearing AllowConnect makes SomeOfConnected false, which disables further
                    // connects while the update runs.
                    AllowConnect = false;
                    ResultSummary2Visibility = Visibility.Visible;
                    Invalidate();
                    Timer.Interval = TimeSpan.FromSeconds(40.0);
                    Timer.Start();
                    return;
                }
                else 
                    vm.Invalidate();
            }
            // With every device connected, arg stays empty and the mask has no placeholder. If
            // only the scanner failed, arg is just the scanner's Name.
            var mask="Succesfuly connected to the device(s)";
            var arg = "";
            // Starts empty so that GetMsg's comma test and the error list cover this attempt only.
            devicesWithErrors = new ObservableCollection<OposDeviceVm>();
            if (!this.Devices.All(vm=>vm.Connected))
            {
                mask = "Could not connect to device(s): {0}." + Environment.NewLine + " Please try again or continue without connecting.";
                arg = GetMsg();
                ErrVisibility = Visibility.Visible;
                ErrIconVisibility = Visibility.Visible;
            }
            ResultSummary = String.Format(mask, arg);   
            Invalidate();
        }

        string GetMsg()
        {
            string msg="";
            foreach (OposDeviceVm vm in this.Devices)
                if (!vm.Model.Connected) 
                {
                    // The separator depends on the list's count, so names A and B give "A, B".
                    // This holds only if devicesWithErrors started empty.
                    if (devicesWithErrors.Count > 0)
                        msg += ", ";
                    msg += vm.Name;
                    devicesWithErrors.Add(vm);

                }
            return msg;
        }

        /// <summary>
        /// Joins the names of still connected devices with ", " and records them in devicesWithErrors.
        /// </summary>
        private string GetStillConnectedMsg()
        {
            string msg="";
            foreach (OposDeviceVm vm in this.Devices)
                if (vm.Model.Connected)
                {
                    if (devicesWithErrors.Count > 0)
                        msg += ", ";
                    msg += vm.Name;
                    devicesWithErrors.Add(vm);
                }
            return msg;
        }

        public void Invalidate()
        {
            // Every bound property is re-announced, because none of the computed or plain ones
            // notify on change. Item rows are refreshed by their own Invalidate.
            this.OnPropertyChanged(() => SomeOfConnected);
            this.OnPropertyChanged(() => AnyConnected);
            
            this.OnPropertyChanged(() => ResultSummary);
            this.OnPropertyChanged(() => ResultSummary2);
            this.OnPropertyChanged(() => ResultSummary2Visibility);
            
            this.OnPropertyChanged(() => ErrVisibility);
            this.OnPropertyChanged(() => ErrIconVisibility);
            this.OnPropertyChanged(() => PinPadVisibility);
            this.OnPropertyChanged(() => PinPadColor);
            this.OnPropertyChanged(() => ScannerColor);
            this.OnPropertyChanged(() => PinPadStatus);
            this.OnPropertyChanged(() => ScannerStatus);
            this.OnPropertyChanged(() => DevicesWithErrors);

            // Win stays null until a view has been built for this view model, and then only the
            // window is nudged.
            if (Win != null)
            {
                Win.Width+=1; Win.Width-=1; // forece redraw
                Win.InvalidateVisual();
            }
        }

        public void Disconnect(bool silent=false)
        {
            ErrVisibility = Visibility.Hidden;
            // Each disconnected item is invalidated at once, so its row updates even in silent
            // mode.
            foreach (OposDeviceVm vm in this.Devices.Where(o => o.Connected))
                if (vm.Model.Connected) { 
                    vm.Model.Disconnect();
                    vm.Invalidate();
                }
                else vm.Model.Error="";
            // Silent mode, used by OposDeviceManager's DisconnectAll, skips the summary and the
            // final Invalidate. The previous summary and error list stay in place.
            if (silent) return;

            var mask="Succesfuly disconnected from the device(s)";
            var arg = "";
            devicesWithErrors = new ObservableCollection<OposDeviceVm>();
            // Devices still connected after the loop are gathered by GetStillConnectedMsg into the
            // fresh devicesWithErrors.
            if (this.Devices.Any(vm=>vm.Model.Connected))
            {
                mask = "Could not disconnect from the device(s): {0}. Please try again or continue without connecting.";
                arg = GetStillConnectedMsg();
                ErrVisibility = Visibility.Visible;
            }
            ResultSummary = String.Format(mask, arg);

            Invalidate();
        }
    }
}
