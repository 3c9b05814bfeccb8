/*
 * Drives a USB cash drawer through native functions in MSPOS_USB.dll that get a handle for a
 * drawer number, read its status, send the open signal and release the handle. The ICashDrawer
 * instance members have empty bodies, and CheckHealth returns true without checking. The one
 * working path is the static OpenDrawer2, which chains the handle, status and open calls and
 * writes each failure to the debug log.
 */
using System;
using System.Runtime.InteropServices;

using WirelessClient;

namespace QUAVIRA.OPOS
{
    public class UsbCashDrawer:ICashDrawer
    {
        #region Static methods

        /// <summary>
        /// OpenDrawer2 treats a returned IntPtr.Zero as no drawer found.
        /// </summary>
        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern IntPtr GetDrawerHandle(byte drawer_number);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int GetDrawerStatus(IntPtr device_handle);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int OpenDrawer(IntPtr device_handle);

        [DllImport("MSPOS_USB.dll", SetLastError = true)]
        protected static extern int ReleaseHandle(IntPtr device_handle);

        #endregion Static methods

        #region ICashDrawer Members

        public UsbCashDrawer(string sCashDrawerName)
        {
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public void OpenDrawer()
        {
        }

        public static void OpenDrawer2()
        {
            int resultCode = -1;
            // Always asks for drawer number 0; the constructor's drawer name plays no part here.
            IntPtr deviceHandle = UsbCashDrawer.GetDrawerHandle((byte)0);
            if (deviceHandle != IntPtr.Zero)
            {
                resultCode = UsbCashDrawer.GetDrawerStatus(deviceHandle);
                // Check status and send open signal if drawer is closed.
                if (resultCode == 1)
                {
                    resultCode = UsbCashDrawer.OpenDrawer(deviceHandle);
                    // A zero or negative result from the open call is logged as a failure.
                    if (resultCode <= 0)
                    {
                        ApplicationClient.WriteToDebugLog("UsbCashDrawer.OpenDrawer - Can not find cash drawer");
                    }
                    // The handle is released only in this branch, after the open attempt, whether
                    // it succeeded or not.
                    UsbCashDrawer.ReleaseHandle(deviceHandle);
                }
                else if (resultCode == 2)
                {
                    // drawer is already open
                }
                else
                {
                    ApplicationClient.WriteToDebugLog("UsbCashDrawer.GetDrawerStatus - Can not find cash drawer");
                }
            }
            else
            {
                ApplicationClient.WriteToDebugLog("UsbCashDrawer.GetDrawerHandle - Can not find cash drawer");
            }

            deviceHandle = IntPtr.Zero;
        }

        public bool CheckHealth()
        {
            return true;
        }

        #endregion
    }
}
