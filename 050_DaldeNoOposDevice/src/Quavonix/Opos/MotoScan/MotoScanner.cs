using System;
using System.Reflection;
using System.Xml;

namespace Quavonix.Opos.MotoScan
{
    /// <summary>
    /// The scanner found by <see cref="MotoScanner.Up"/>, as the scanner driver describes it.
    /// </summary>
    public class ScannerInfo
    {
        public string SCANNERID = string.Empty;
        public string SERIALNUMBER = string.Empty;
        public string MODELNUMBER = string.Empty;
        public string SCANNERFIRMWARE = string.Empty;
    }

    /// <summary>
    /// A Motorola (Zebra) barcode scanner reached through the CoreScanner driver's COM object
    /// (ProgID "CoreScanner.CCoreScanner"). Init creates the driver object, Up opens it and takes
    /// the first connected scanner, Down closes it. A failing call returns false and leaves its
    /// result in LastCode, LastErrSum, Lasterr and LastMsg.
    /// </summary>
    public class MotoScanner
    {
        private const string ProgId = "CoreScanner.CCoreScanner";
        private const int StatusSuccess = 0;
        private const int MaxScanners = 255;

        private object coreScanner;
        private bool opened;

        /// <summary>
        /// The status code of the last failing call (0 after a success).
        /// </summary>
        public int LastCode { get; private set; }

        /// <summary>
        /// A short summary of the last failure, empty after a success.
        /// </summary>
        public string LastErrSum { get; private set; }

        /// <summary>
        /// The error detail of the last failure, empty after a success.
        /// </summary>
        public string Lasterr { get; private set; }

        /// <summary>
        /// The text to show the user about the last call.
        /// </summary>
        public string LastMsg { get; private set; }

        /// <summary>
        /// The scanner taken by the last successful Up; null before.
        /// </summary>
        public ScannerInfo CurrentScanner { get; private set; }

        public MotoScanner()
        {
            ClearError();
        }

        /// <summary>
        /// Creates the driver object. Without the CoreScanner driver installed Lasterr is set.
        /// </summary>
        public void Init()
        {
            ClearError();
            try
            {
                Type type = Type.GetTypeFromProgID(ProgId, false);
                if (type == null)
                {
                    SetError(-1, "Scanner driver not found", ProgId + " is not registered", "Scanner drivers are not installed");
                    return;
                }
                coreScanner = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                SetError(-1, "Scanner driver not created", ex.Message, "Error scanner initializing, drivers might not be installed");
            }
        }

        /// <summary>
        /// Opens the driver (all scanner types) and takes the first connected scanner.
        /// </summary>
        public bool Up()
        {
            ClearError();
            if (coreScanner == null)
            {
                SetError(-1, "Scanner driver not initialized", "Init did not create the driver", "Error scanner initializing, drivers might not be installed");
                return false;
            }
            try
            {
                if (!opened)
                {
                    // appHandle 0; scanner type 1 = all types.
                    object[] openArgs = { 0, new short[] { 1 }, (short)1, 0 };
                    Invoke("Open", openArgs, 3);
                    int openStatus = Convert.ToInt32(openArgs[3]);
                    if (openStatus != StatusSuccess)
                    {
                        SetError(openStatus, "Open failed", "CoreScanner Open returned " + openStatus, "The scanner driver could not be opened");
                        return false;
                    }
                    opened = true;
                }

                object[] getArgs = { (short)0, new int[MaxScanners], string.Empty, 0 };
                Invoke("GetScanners", getArgs, 0, 2, 3);
                int getStatus = Convert.ToInt32(getArgs[3]);
                if (getStatus != StatusSuccess)
                {
                    SetError(getStatus, "GetScanners failed", "CoreScanner GetScanners returned " + getStatus, "The scanner list could not be read");
                    return false;
                }
                if (Convert.ToInt16(getArgs[0]) == 0)
                {
                    SetError(-2, "No scanner", "No scanner is connected", "No scanner is connected");
                    return false;
                }
                CurrentScanner = ParseFirstScanner(Convert.ToString(getArgs[2]));
                LastMsg = "Scanner connected";
                return true;
            }
            catch (Exception ex)
            {
                SetError(-1, "Scanner error", ex.Message, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Closes the driver.
        /// </summary>
        public bool Down()
        {
            ClearError();
            if (coreScanner == null || !opened)
                return true;
            try
            {
                object[] closeArgs = { 0, 0 };
                Invoke("Close", closeArgs, 1);
                int closeStatus = Convert.ToInt32(closeArgs[1]);
                opened = false;
                CurrentScanner = null;
                if (closeStatus != StatusSuccess)
                {
                    SetError(closeStatus, "Close failed", "CoreScanner Close returned " + closeStatus, "The scanner driver could not be closed");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                SetError(-1, "Scanner error", ex.Message, ex.Message);
                return false;
            }
        }

        private void Invoke(string method, object[] args, params int[] byRefIndexes)
        {
            ParameterModifier modifier = new ParameterModifier(args.Length);
            foreach (int index in byRefIndexes)
                modifier[index] = true;
            coreScanner.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, coreScanner, args,
                new[] { modifier }, null, null);
        }

        /// <summary>
        /// Reads the first &lt;scanner&gt; of the driver's list:
        /// &lt;scanners&gt;&lt;scanner&gt;&lt;scannerID/&gt;&lt;serialnumber/&gt;&lt;modelnumber/&gt;&lt;firmware/&gt;...
        /// </summary>
        private static ScannerInfo ParseFirstScanner(string xml)
        {
            ScannerInfo info = new ScannerInfo();
            if (string.IsNullOrEmpty(xml))
                return info;
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XmlNode scanner = document.SelectSingleNode("//scanner");
            if (scanner == null)
                return info;
            info.SCANNERID = Text(scanner, "scannerID");
            info.SERIALNUMBER = Text(scanner, "serialnumber");
            info.MODELNUMBER = Text(scanner, "modelnumber");
            info.SCANNERFIRMWARE = Text(scanner, "firmware");
            return info;
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? string.Empty : child.InnerText.Trim();
        }

        private void ClearError()
        {
            LastCode = 0;
            LastErrSum = string.Empty;
            Lasterr = string.Empty;
            LastMsg = string.Empty;
        }

        private void SetError(int code, string summary, string detail, string message)
        {
            LastCode = code;
            LastErrSum = summary;
            Lasterr = detail;
            LastMsg = message;
        }
    }
}
