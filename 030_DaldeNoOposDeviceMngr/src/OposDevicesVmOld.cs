/*
 * View model that wraps a set of device models in per-device view models and exposes their
 * combined connection state, errors and status text to a window. Connect and Disconnect clear old
 * errors, act on each device whose state must change, build a result message naming the devices
 * that failed, then call Invalidate. Invalidate raises change notifications for every derived
 * property and makes the window redraw. The derived properties hold no cached state and are
 * recomputed from Devices on each read. Invalidate reads Win, so Win must be assigned before
 * Connect or a non-silent Disconnect runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DaldeNo.Opos.Device;
using Quavonix.Opos.Launcher;
using FW.Mvvm;

namespace DaldeNo.Opos.DeviceMngr
{
    public class OposDevicesVmOld : CustomTypeDescrViewModel
    {
        public bool AnyConnected
        {
            get
            {
                return Devices.Any(vm => vm.Model.Connected);
            }
        }
        public bool SomeOfConnected
        {
            get
            {
                // True only when at least one device is disconnected and AllowConnect is set.
                // AllowConnect raises no notification of its own, so bindings see a change only
                // after Invalidate.
                return Devices.Any(vm => !vm.Model.Connected) && this.AllowConnect;
            }
        }

        public bool AllowConnect { get; set; }

        string resultSummary;
        public string ResultSummary
        {
            get
            {
                return resultSummary;
            }
            set
            {
                resultSummary = value;
                OnPropertyChanged(() => ResultSummary);
            }
        }

        /// <summary>
        /// The getter joins one "Name =&gt; Error" line for each device with a non-empty error. The
        /// setter ignores the assigned value and clears every device error and ResultSummary.
        /// </summary>
        public string ErrorSummary
        {
            get
            {
                string result = string.Empty;
                foreach (var d in Devices)
                {
                    var err = d.Model.Error;
                    if (!string.IsNullOrEmpty(err))
                    {
                        if (!string.IsNullOrEmpty(result))
                            result += Environment.NewLine;
                        result += string.Format("{0} => {1}", d.Name, d.Model.Error);
                    }
                }
                return result;
            }
            set
            {
                foreach (var d in Devices)
                {
                    d.Model.Error = "";
                }
                this.ResultSummary = "";
            }
        }

        public Visibility ErrVisibility
        {
            get
            {
                // Hidden rather than Collapsed keeps the error area's layout space reserved.
                if (!string.IsNullOrEmpty(this.ErrorSummary)) return Visibility.Visible;
                return Visibility.Hidden;
            }
        }

        public string BigStatus
        {
            get
            {
                // Status depends on list order. With two devices, the first is reported under the
                // iSC250 label and the second as the scanner. With one device, it is reported as
                // the scanner.
                if (Devices.Count > 2)
                {
                    return "The number of devices is more than 2 (" + this.Devices.Count + ")";
                }
                else if (Devices.Count == 2)
                {
                    return "Status: iSC250 - " + Devices[0].Status + ", Scanner - " + Devices[1].Status;
                }
                else
                {
                    return "Scanner - " + Devices[0].Status;
                }
            }
        }

        public ObservableCollection<OposDeviceVm> Devices
        {
            get;
            set;
        }

        public OposDevicesView Win
        {
            get;
            set;
        }

        /// <summary>
        /// Keeps the enumeration order of the models, which BigStatus relies on.
        /// </summary>
        public OposDevicesVmOld(IEnumerable<OposDeviceModel> devices)
        {
            Devices = new ObservableCollection<OposDeviceVm>();
            foreach (var d in devices)
            {
                Devices.Add(new OposDeviceVm(d));
            }
        }

        /// <summary>
        /// Silent disconnect, so no result message is built and Invalidate is not called.
        /// </summary>
        void LoggingOff(object sender, EventArgs e)
        {
            this.Disconnect(true);
        }

        public void Connect()
        {
            // Clears errors from earlier attempts so ErrorSummary reflects only this attempt.
            ErrorSummary = "";
            foreach (var d in Devices)
            {
                if (!d.Model.Connected)
                {
                    OposDeviceManager.GetPinPadFirmwareVersion();
                    d.Model.Connect();
                    d.Invalidate();
                }
            }

            string format = "Succesfuly connected to the device(s)";
            string list = "";
            {
                // Failures are judged after all attempts. For example, if B and C stay
                // disconnected, the result is "Could not connect to device(s): B, C." On success
                // the list stays empty and the format has no placeholder to fill.
                if (!Devices.All(vm => vm.Model.Connected))
                {
                    format = "Could not connect to device(s): {0}."
                        + Environment.NewLine + " Please try again or continue without connecting.";
                    foreach (var d in Devices)
                    {
                        if (!d.Model.Connected)
                            list += (list.Length == 0 ? "" : ", ") + d.Name;
                    }
                }
                this.ResultSummary = string.Format(format, list);
                this.Invalidate();
            }
        }

        public void Invalidate()
        {
            OnPropertyChanged(() => SomeOfConnected);
            OnPropertyChanged(() => AnyConnected);
            OnPropertyChanged(() => this.BigStatus);
            OnPropertyChanged(() => this.ErrorSummary);
            OnPropertyChanged(() => this.ResultSummary);
            OnPropertyChanged(() => this.ErrVisibility);
            // Changing Width and restoring it makes the window run a layout pass before the redraw
            // request.
            Win.Width += 1;
            Win.Width -= 1;
            Win.InvalidateVisual();
        }

        public void Disconnect(bool silent = false)
        {
            ErrorSummary = "";
            foreach (var d in Devices)
            {
                if (d.Model.Connected)
                {
                    d.Model.Disconnect();
                    d.Invalidate();
                }
                else
                {
                    d.Model.Error = "";
                }
            }
            // Returns before the summary and Invalidate, so bound properties are not refreshed in
            // silent mode.
            if (silent) return;

            string format = "Succesfuly disconnected from the device(s)";
            string list = "";
            {
                // Any device still connected counts as a failure and is listed by name.
                if (!Devices.All(vm => !vm.Model.Connected))
                {
                    format = "Could not disconnect from the device(s): {0}. Please try again or continue without connecting.";
                    foreach (var d in Devices)
                    {
                        if (d.Model.Connected)
                            list += (list.Length == 0 ? "" : ", ") + d.Name;
                    }
                }
                this.ResultSummary = string.Format(format, list);
                this.Invalidate();
            }
        }
    }
}
