/*
 * Wraps a MotoScanner as a device model. The constructor creates and initialises it, keeps the
 * last message as the diagnostic when an error is reported, and stores a driver hint if setup
 * throws. Connect brings the scanner up and reads its firmware, while Disconnect takes it down,
 * and both store failure details in Error and Diagnos. Log discards its argument.
 */
using System;
using Quavonix.Opos.MotoScan;
namespace DaldeNo.Opos.Device
{
    public class OposScanner : OposDeviceModel
    {
        /// <summary>
        /// Stays null if creation throws, and Connect and Disconnect then fall into their catch
        /// blocks.
        /// </summary>
        private MotoScanner scanner;

        public OposScanner()
        {
            Name = "Scanner";

            try
            {
                scanner = new MotoScanner();
                scanner.Init();
                if (!string.IsNullOrEmpty(scanner.Lasterr))
                {
                    Diagnos = scanner.LastMsg;
                    Log(Diagnos);
                }
            }
            catch (System.Exception)
            {
                Error = Diagnos = "Error scanner initializing, drivers might not be installed";
                Log(Diagnos);
            }
        }

        public override void Connect()
        {
            try
            {
                Connected = scanner.Up();
                if (Connected)
                {
                    FirmwareVersion = scanner.CurrentScanner.SCANNERFIRMWARE;
                    Diagnos = "";
                }
                else
                {
                    // Combines the summary with the code, for example "summary (5)", while the
                    // fuller message goes to Diagnos.
                    Error = string.Format("{0} ({1})", scanner.LastErrSum, scanner.LastCode);
                    Diagnos = scanner.LastMsg;
                    Log(Diagnos);
                }
            }
            catch (System.Exception ex)
            {
                Diagnos = ex.ToString();
                Connected = false;
            }
        }

        public override void Disconnect()
        {
            try
            {
                // A successful Down clears the diagnostic; Connected is reset after the try either
                // way.
                Diagnos = scanner.Down() ? "": scanner.LastMsg;
                Error = "";
            }
            catch (System.Exception ex)
            {
                Diagnos = ex.ToString();
                Log(Diagnos);
            }
            Connected = false;
        }
        private static void Log(string e)
        {
        }
    }
}
