/*
 * Shows a scanner by raising a static event, or, when no handler is attached, by loading another
 * assembly through reflection and calling its ShowScanner.
 */
using System;

namespace Quavonix.Opos.Launcher
{
    public class OposDeviceLauncher
    {


        public static event LaunchScanner Scanner;

        protected virtual void OnScanner(LaunchScannerArgs args)
        {
            // The local copy keeps the null check and the call on the same handler list if another
            // thread unsubscribes in between.
            LaunchScanner launchScanner = Scanner;
            if (launchScanner != null)
            {
                launchScanner(this, args);
            }
            else
            {
                var asm = System.Reflection.Assembly.Load("DaldeNo.Opos.DeviceMngr");
                var type = asm.GetType("DaldeNo.Opos.DeviceMngr.OposDeviceManagerInst");
                var method = type.GetMethod("ShowScanner");
                // A null target works only for a static method.
                method.Invoke(null, new object[] { });
            }
        }

        public void ShowScanner()
        {
            OnScanner(new LaunchScannerArgs());
        }

    }

    public class LaunchScannerArgs
    {
    }

    public delegate void LaunchScanner(Object sender, LaunchScannerArgs args);


}
