/*
 * Opens a USB cash drawer by calling native functions imported from MSPOS_USB.dll, as an
 * ICashDrawer implementation. OpenDrawer gets a handle for drawer 0, reads the drawer's status,
 * and fires the drawer only when the status says closed. Every path that obtains a handle releases
 * it before returning. Failures to find the drawer, read its status or open it are written to the
 * application debug log, and the method returns normally.
 */
using System;
using System.Runtime.InteropServices;

namespace QUAVIRA.OPOS
{
    public class UsbCashDrawerMs : ICashDrawer
    {
        /// <summary>
        /// Returns a device handle for the given drawer index; OpenDrawer treats IntPtr.Zero as no
        /// drawer found.
        /// </summary>
        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern IntPtr GetDrawerHandle(Byte drawer_number);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int GetDrawerStatus(IntPtr device_handle);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int OpenDrawer(IntPtr device_handle);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int ReleaseHandle(IntPtr device_handle);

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

            // Only drawer index 0 is ever addressed.
            IntPtr device_handle = GetDrawerHandle(0);
            if (device_handle != IntPtr.Zero)
            {
                int result = GetDrawerStatus(device_handle);
                // Status 1 counts as closed and 2 as already open; any other value is logged as a
                // status failure.
                if (result == 1) //MSPOS_API_CASH_DRAWER_CLOSED
                {
                    try
                    {
                        result = OpenDrawer(device_handle);
                        // A zero or negative result from the native open call counts as failure
                        // and is logged, not thrown.
                        if (result <= 0)
                        {
                            WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerMs.OpenDrawer - Can not open cash drawer. Status: {0}", result));
                        }
                    }
                    finally
                    {
                        // The handle is released even if OpenDrawer throws; the opened and
                        // unknown-status branches release it before returning.
                        ReleaseHandle(device_handle);
                    }
                }
                else if (result == 2) //MSPOS_API_CASH_DRAWER_OPENED
                {
                    // The drawer is already open, so the only work left is releasing the handle.
                    ReleaseHandle(device_handle);
                    return;
                }
                else
                {
                    WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerMs.GetDrawerStatus - Can not get status cash drawer. Status: {0}", result));
                    ReleaseHandle(device_handle);
                    return;
                }
            }
            else
            {
                WirelessClient.ApplicationClient.WriteToDebugLog(string.Format("UsbCashDrawerMs.GetDrawerHandle - Can not find cash drawer."));
            }

        }
    }
}
