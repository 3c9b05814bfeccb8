/*
 * Runs the devices view model's Connect when the command fires. Any exception is shown in a
 * message box with its full ToString text rather than thrown out of the command.
 */
using System;
using System.Windows;
using FW.Mvvm.Command;

namespace DaldeNo.Opos.DeviceMngr
{
    public class ConnectCommand : CommandBase
    {
        private OposDevicesVm vm;

        public ConnectCommand(OposDevicesVm vm)
        {
            this.vm = vm;
        }

        public override void Execute(object parameter)
        {
            try
            {
                this.vm.Connect();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Error connecting to the devices");
            }
        }
    }
}
