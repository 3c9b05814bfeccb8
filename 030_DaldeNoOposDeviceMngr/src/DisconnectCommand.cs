/*
 * Calls the view model's Disconnect when the command fires, with the default non-silent mode, so a
 * summary is written. Any exception appears in a message box with its full text.
 */
using System;
using System.Windows;
using FW.Mvvm.Command;

namespace DaldeNo.Opos.DeviceMngr
{
    public class DisconnectCommand : CommandBase
    {
        private readonly OposDevicesVm vm;

        public DisconnectCommand(OposDevicesVm vm)
        {
            this.vm = vm;
        }

        public override void Execute(object parameter)
        {
            try
            {
                this.vm.Disconnect();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Error disconnecting form the devices");
            }
        }
    }
}
