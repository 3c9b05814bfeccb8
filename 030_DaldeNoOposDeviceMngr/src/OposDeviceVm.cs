/*
 * Wraps one device model for binding. Each displayed property reads straight through to the model.
 * Invalidate raises change notifications for all five of them, because the read-only ones raise
 * none of their own.
 */
using DaldeNo.Opos.Device;
using FW.Mvvm;
using System.Windows;

namespace DaldeNo.Opos.DeviceMngr
{
    public class OposDeviceVm : CustomTypeDescrViewModel
    {
        OposDeviceModel model;

        public OposDeviceModel Model
        {
            get { return model; }
            // Replacing the model changes every pass-through value at once, so all bound
            // properties are re-announced.
            set { model = value; Invalidate(); }
        }
        /// <summary>
        /// These read-only pass-throughs never notify by themselves. Call Invalidate after the
        /// model's connection state or status changes.
        /// </summary>
        public virtual string Name { get { return Model.Name; } }
        public virtual bool Connected { get { return Model.Connected; } }
        public virtual string Status { get { return Model.Status; } }

        public virtual string FirmwareVersion 
        { 
            get { return Model.FirmwareVersion; }
            set
            {
                // Writes into the model itself, so any other view model wrapping the same model
                // object sees the new value too.
                Model.FirmwareVersion = value;
                this.OnPropertyChanged(() => FirmwareVersion);
            }
        }

        public virtual string Diagnos 
        { 
            get { return Model.Diagnos; }
            set
            {
                Model.Diagnos = value;
                this.OnPropertyChanged(() => Diagnos);
            }
        }

        public OposDeviceVm(OposDeviceModel model)
        {
            this.Model = model;
        }

        public void Invalidate()
        {
            this.OnPropertyChanged(() => Name);
            this.OnPropertyChanged(() => Connected);
            this.OnPropertyChanged(() => Status);
            this.OnPropertyChanged(() => FirmwareVersion);
            this.OnPropertyChanged(() => Diagnos);
        }
    }
}
