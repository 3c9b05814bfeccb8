/*
 * Drives a port-attached cash drawer by writing its configured open signal bytes. Open configures
 * a COM port with mode.com when PortInfo is set, opens the port through CreateFileA and wraps the
 * handle in a FileStream. CheckHealth reports whether that succeeded, OpenDrawer writes
 * CashDrawerInfo.OpenSignal, and Close releases the stream. Callers are expected to call Open,
 * check health, send the signal and then Close.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QUAVIRA.OPOS
{
    public class GenericCashDrawer : ICashDrawer
    {
        protected FileStream stream;
        protected IntPtr handle;
        protected IntPtr nullPtr;
        protected byte[] bytes;
        protected CashDrawerInfo oCashDrawerInfo;

        public GenericCashDrawer(string sCashDrawerName)
        {
            oCashDrawerInfo = new CashDrawerInfo(sCashDrawerName);
        }

        public void Open()
        {
            nullPtr = (IntPtr)0;
            string s = oCashDrawerInfo.Port;
            // The port name used from here on comes from the POSEquipmets.CashDrawerPort
            // configuration parameter.
            s = Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("POSEquipmets.CashDrawerPort"));
            if ((s.Length >= 3 && s.Substring(0, 3) == "COM") && oCashDrawerInfo.PortInfo.Length > 0)
            {
                Process p = new Process();
                ProcessStartInfo si = new ProcessStartInfo("mode.com");

                si.UseShellExecute = false;
                si.RedirectStandardInput = false;
                si.RedirectStandardOutput = false;
                si.RedirectStandardError = false;
                si.CreateNoWindow = true;

                // The port name and PortInfo are joined with no separator, so PortInfo must begin
                // with whatever mode.com expects after the port. For example, COM1 and :9600,n,8,1
                // give COM1:9600,n,8,1.
                si.Arguments = string.Format(@"{0}{1}", s, oCashDrawerInfo.PortInfo);
                p.StartInfo = si;
                p.Start();
                // Waiting for mode.com to exit ensures the port settings are applied before the
                // port is opened below.
                p.WaitForExit();
                p.Dispose();
            }

            handle = CreateFileA(s, 0x00000003u, 0x00000003u, nullPtr, 0x00000003u, 0u, nullPtr);

            // The stream is created only when the returned handle is valid. Otherwise the handle is
            // cleared, so CheckHealth returns false and no write is attempted.
            if (handle != (IntPtr)(-1))
            {
                // The FileStream owns the handle, so closing the stream also closes the port. It
                // uses a 1024-byte buffer and synchronous I/O.
                stream = new FileStream(handle, FileAccess.ReadWrite, true, 1024, false);
            }
            else
            {
                handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Logs all of standard error first, then all of standard output. The process must have
        /// been started with both streams redirected, and each read loop ends only at end of
        /// stream.
        /// </summary>
        private static void GetProcessResult(Process proc)
        {
            StringBuilder sbErrors = new StringBuilder();
            string line = string.Empty;
            sbErrors.Append("Errors: ***************************");
            sbErrors.Append(Environment.NewLine);
            do
            {
                line = proc.StandardError.ReadLine();
                if (line != null)
                {
                    sbErrors.AppendFormat("{0}\n", line);
                }
            } while (line != null);
            sbErrors.Append("***********************************");

            StringBuilder sb = new StringBuilder();
            line = string.Empty;
            sb.Append("Standard: ***********************");
            sb.Append(Environment.NewLine);
            do
            {
                line = proc.StandardOutput.ReadLine();
                if (line != null)
                {
                    sb.AppendFormat("{0}\n", line);
                }
            } while (line != null);
            sb.Append("***********************************");

            WirelessClient.ApplicationClient.WriteToDebugLog(sbErrors.ToString());
            WirelessClient.ApplicationClient.WriteToDebugLog(sb.ToString());
        }

        public void Close()
        {
            if (stream != null)
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Requires a successful Open, because stream is null otherwise. Flush pushes the buffered
        /// bytes to the device at once.
        /// </summary>
        public void OpenDrawer()
        {
            byte[] bytes = oCashDrawerInfo.OpenSignal;
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// Returns false before Open and after a failed Open, because handle is then IntPtr.Zero.
        /// </summary>
        public bool CheckHealth()
        {
            if (handle != IntPtr.Zero)
            {
                return true;
            }
            return false;
        }


        #region dll функціі

        [DllImport("Kernel32.dll", EntryPoint = "CreateFileA")]
        protected static extern IntPtr CreateFileA([MarshalAs(UnmanagedType.LPStr)]string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );

        [DllImport("Kernel32.dll", EntryPoint = "GetLastError")]
        protected static extern uint GetLastError();

        #endregion
    }
}
