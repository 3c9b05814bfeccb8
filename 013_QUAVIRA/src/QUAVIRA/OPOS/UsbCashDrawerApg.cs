/*
 * Opens a USB cash drawer through the APGCashDrawer library's USBQFDNETSUSN object, reading the
 * drawer status before sending the open command.
 */
using System;

using APGCashDrawer;


namespace QUAVIRA.OPOS
{
    public class UsbCashDrawerApg : ICashDrawer
    {
        /// <summary>
        /// The field is static, so every instance shares one library object, created by the first
        /// constructor call.
        /// </summary>
        private static USBQFDNETSUSN cashDrawer;

        public UsbCashDrawerApg()
        {
            if (cashDrawer == null)
            {
                cashDrawer = new USBQFDNETSUSN();
            }
        }

        public void Open()
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public bool CheckHealth()
        {
            throw new NotImplementedException();
        }

        public void OpenDrawer()
        {

            // A status of -1 is logged and ends the call. Only status 0 leads to an open command,
            // and any other status returns without logging.
            int iStatus = cashDrawer.DrawerStatus();
            if (iStatus == -1)
            {
                WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerApg.DrawerStatus - Can not get status cash drawer. Status: {0}.", iStatus));
                return;
            }

            if (iStatus == 0)
            {
                iStatus = cashDrawer.OpenDrawer();
                if (iStatus == -1)
                {
                    WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerApg.OpenDrawer - Can not open cash drawer. Status: {0}", iStatus));
                }
            }
        }
    }
}
