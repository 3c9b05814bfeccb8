/*
 * Static gateway to a payment terminal driven through four OPOS control objects (signature
 * capture, line display, card reader, PIN pad), each created lazily from its COM class and shared
 * by all callers. Ready brings them up in AllTypes order via Up, which opens, claims and enables
 * each; opening the card reader may upload an EMV configuration, and enabling it is followed by
 * RSA key injection. ReleaseAll takes them down in the same order. Screen forms and prompt lines
 * are sent as DirectIO commands on the card reader object. Integer results, including the E*
 * codes, map to text through Status.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ValnoLia.Client.IngenicoApi.Cryptography;
using RALDATIA.Helper;
using OposLineDisplay_CCO;
using OposMSR_CCO;
using OposPINPad_CCO;
using OposSigCap_CCO;

namespace ValnoLia.Client.IngenicoApi.Uia
{
    public static partial class IngenicoPa
    {
        #region Numeric codes

        /// <summary>
        /// Returned alongside the control objects' own integer results, where 0 (EReady) means
        /// success; Status looks both kinds up the same way, so a device result equal to one of
        /// these values gets that value's text. Codes with no branch in Status, such as
        /// UploadingEmvConfig or ENotClaimed, read as "Unknown error".
        /// </summary>
        public const int
            EFailure = 999,
            ENotEnabled = 991,
            EnoUia = 997,
            ENotClaimed = 103,
            ENotInit = 998,
            EClaimed = 102,
            EClosed = 101,
            EOpened = 100,
            EOffLine = 108,
            ENoDevice = 111,
            EKeys = 112,
            ENoKeys = 992,
            EBadProfile = 109,
            EReady = 0,
            ECannotUploadEmvConfig = 1001,
            UploadingEmvConfig = 1002,
            EEmptyProfileName = 1003,
            EBadProfileName = 1004,
            EWrongJposFile = 1005;

        #endregion

        /// <summary>
        /// PublicKey and SigKeys are what FindRsaKeys hands to Crypto.GetKeyInjection to build the
        /// candidate keys.
        /// </summary>
        public static string PublicKey { get; set; }
        public static string PrivateKey { get; set; }
        public static List<string> SigKeys { get; set; }
        /// <summary>
        /// Order matters: Ready brings devices up in this order and stops at the first failure, and
        /// ReleaseAll takes them down in it. Signature capture comes first, so the ijpos.xml check
        /// in Open runs before any device is opened, and the card reader comes after the line
        /// display, so forms can still be shown through it while the display is released.
        /// </summary>
        public static List<CcoTypes> AllTypes;

        /// <summary>
        /// An empty _supportContactless marks the flag as not yet read; InitErrText keeps "Unknown
        /// error" until a failed object creation calls NotInit.
        /// </summary>
        static IngenicoPa()
        {
            AllTypes = new List<CcoTypes>
            {
                CcoTypes.CcoTypeSigCap,
                CcoTypes.CcoTypeLineDisplay,
                CcoTypes.CcoTypeMsr,
                CcoTypes.CcoTypePinPad
            };
            _supportContactless = "";
            InitErrText = "Unknown error";
        }

        /// <summary>
        /// Optional; Log does nothing while it is null.
        /// </summary>
        public static PinPadActivityLog ActLogger { get; set; }

        /// <summary>
        /// Prompt for a waiting card: with EMV on, "Insert, Swipe or Tap Card" or "Insert or Swipe
        /// Card"; with EMV off, "Please Swipe card" plus " or Tap" when contactless is supported.
        /// Reading SupportContactless may query the terminal through the card reader.
        /// </summary>
        public static string PleaseSwipe
        {
            get
            {
                if (EnableEmv)
                    return SupportContactless ? @"Insert, Swipe or Tap Card" : @"Insert or Swipe Card";
                return @"Please Swipe card"
                       + (SupportContactless ? @" or Tap" : "");
            }
        }

        #region Constants

        /// <summary>
        /// Logical name passed to Open for the line display, PIN pad and signature capture; the
        /// card reader is opened with the caller's profile name instead.
        /// </summary>
        public const string DeviceName = "iSC250";
        /// <summary>
        /// Milliseconds to wait in ClaimDevice, also reused by ShowResponse as the time a response
        /// stays on screen.
        /// </summary>
        public const int ClaimTimeout = 3000;

        #endregion

        #region Private Variables

        /// <summary>
        /// Volatile because ShowResponse's background thread reads FlowStarted after its delay
        /// while other threads may set it; setting it true during that delay keeps the follow-up
        /// screen from being drawn.
        /// </summary>
        private static volatile bool _flowStarted;
        private static volatile bool _enableEmv;

        #endregion

        #region Public Variables

        /// <summary>
        /// Stays 0 until NotInit sets ENotInit. Healthy is false only after a failed object
        /// creation, so methods that return this on an unhealthy check return 998.
        /// </summary>
        public static int InitErrCode { get; private set; }
        public static string InitErrText { get; private set; }

        /// <summary>
        /// Reading Healthy creates each missing control object in turn; &amp;&amp; stops at the
        /// first null, so objects after a failed one are not attempted on that read. A failed
        /// creation leaves the field null, so the next read tries again.
        /// </summary>
        public static bool Healthy
        {
            get
            {
                return LineDisplay != null && Msr != null && PinPad != null && SigCap != null;
            }
        }

        public static bool FlowStarted
        {
            get { return _flowStarted; }
            set { _flowStarted = value; }
        }

        public static bool EnableEmv
        {
            get { return _enableEmv; }
            set { _enableEmv = value; }
        }

        #endregion

        #region Ccos

        /// <summary>
        /// Lazily creates the control object from its COM class id and caches it; on any exception
        /// NotInit records the failure and null is returned with nothing cached. The other three
        /// device properties follow the same pattern.
        /// </summary>
        public static OPOSLineDisplay LineDisplay
        {
            get
            {
                if (_lineDisplay != null) return _lineDisplay;
                try
                {
                    return _lineDisplay = (OPOSLineDisplay) Activator.CreateInstance(
                        Marshal.GetTypeFromCLSID(new Guid("CCB90102-B81E-11D2-AB74-0040054C3719")));
                }
                catch (Exception)
                {
                    NotInit();
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the CLESS property once and caches the trimmed text; "1" means contactless is
        /// supported. GetAProp returns an empty string when the device is unhealthy or the query
        /// fails, and an empty cache is re-queried, so the terminal is asked again on later reads
        /// until a value arrives.
        /// </summary>
        public static bool SupportContactless
        {
            get
            {
                if (String.IsNullOrEmpty(_supportContactless)) _supportContactless = GetAProp("CLESS").Trim();
                return _supportContactless == "1";
            }
        }

        /// <summary>
        /// Same read-once cache as SupportContactless, for the APP_VERS property; an empty result
        /// is fetched again on the next read.
        /// </summary>
        public static string FirmwareVersion
        {
            get { return String.IsNullOrEmpty(_firmwareVersion) ? _firmwareVersion = GetAProp("APP_VERS").Trim() : _firmwareVersion; }
        }

        public static OPOSMSR Msr
        {
            get
            {
                if (_msr != null) return _msr;
                try
                {
                    return _msr = (OPOSMSR) Activator.CreateInstance(
                        Marshal.GetTypeFromCLSID(new Guid("CCB90122-B81E-11D2-AB74-0040054C3719")));
                }
                catch (Exception)
                {
                    NotInit();
                }
                return null;
            }
        }

        public static OPOSPINPad PinPad
        {
            get
            {
                if (_pinPad != null) return _pinPad;
                try
                {
                    return _pinPad = (OPOSPINPad) Activator.CreateInstance(
                        Marshal.GetTypeFromCLSID(new Guid("CCB90132-B81E-11D2-AB74-0040054C3719")));
                }
                catch (Exception)
                {
                    NotInit();
                }
                return null;
            }
        }

        public static OPOSSigCap SigCap
        {
            get
            {
                if (_sigCap != null) return _sigCap;
                try
                {
                    return _sigCap = (OPOSSigCap) Activator.CreateInstance(
                        Marshal.GetTypeFromCLSID(new Guid("CCB90192-B81E-11D2-AB74-0040054C3719")));
                }
                catch (Exception)
                {
                    NotInit();
                }
                return null;
            }
        }

        private static OPOSLineDisplay _lineDisplay;
        private static string _supportContactless;
        private static string _firmwareVersion;
        /// <summary>
        /// DisplayPrompt, ShowForm, BeginCapture, UploadEmvConfig and GetFileSize use _msr directly
        /// rather than the Msr property, so they rely on the card reader object having been created
        /// already, which any read of Healthy or Msr does.
        /// </summary>
        private static OPOSMSR _msr;
        private static OPOSPINPad _pinPad;
        private static OPOSSigCap _sigCap;

        #endregion

        /// <summary>
        /// Ready returns EnoUia while this is null, and invokes it once every device is up, before
        /// the start screen is shown.
        /// </summary>
        public static Action OnSubscribe { get; set; }

        public static string TranzInfo { get; set; }

        public static void Log(string e)
        {
            if (ActLogger != null)
                ActLogger.WriteToEventLog(e);
        }

        /// <summary>
        /// Queries the terminal's property list with DirectIO command 13 on the card reader; a
        /// nonzero result gives null, otherwise the returned string is handed to Parse2Dict with
        /// "=" as separator. GetAProp, the caller, checks Healthy first.
        /// </summary>
        private static Dictionary<string, string> GetProps()
        {
            var propsRequest = 0;
            var props = "";
            return Msr.DirectIO(13, ref propsRequest, ref props) != 0 ? null : props.Parse2Dict("=");
        }

        /// <summary>
        /// Re-enables signature capture only when data events or the device itself are off; returns
        /// ENotEnabled if Enable reports false, otherwise 0.
        /// </summary>
        public static int ResetSigCap()
        {
            if (!SigCap.DataEventEnabled || !SigCap.DeviceEnabled)
                return !Enable(CcoTypes.CcoTypeSigCap, true) ? ENotEnabled : 0;
            return 0;
        }

        /// <summary>
        /// Brings one device up: Open is skipped when the device is already claimed, and an open
        /// result of 0 or 100 (EOpened) is followed by Claim and Enable. For the card reader an RSA
        /// key is injected last and its result becomes the result of Up. Any other open result,
        /// including UploadingEmvConfig after an EMV upload, is logged and returned, which stops
        /// Ready.
        /// </summary>
        private static int Up(string profileName, CcoTypes type, bool justCheck)
        {
            int res = 0;
            if (!Claimed(type))
                res = Open(profileName, type);
            switch (res)
            {
                case 0:
                case 100:
                    res = Claim(type, true);
                    // A nonzero claim result is returned as it is; otherwise Enable runs.
                    res = res != 0 ? res : Enable(type, true) ? 0 : res;
                    if (res != 0) return res;
                    return type == CcoTypes.CcoTypeMsr ? InjectRsaKeys() : 0;
                default:
                    Log("#ingPA Open failed = " + res);
                    return res;
            }
        }

        /// <summary>
        /// Releases the claim and, by default, closes the device; when closing, the result of Close
        /// is returned and that of Release is not.
        /// </summary>
        private static int Down(CcoTypes type, bool needClose = true)
        {
            var res = Release(type);
            return needClose ? Close(type) : res;
        }

        /// <summary>
        /// Returns the value written, or false for an unknown type. For the card reader only data
        /// events and the decode flags are set, not DeviceEnabled, and the call returns value
        /// without reading anything back.
        /// </summary>
        public static bool Enable(CcoTypes type, bool value)
        {
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.DeviceEnabled = value;
                case CcoTypes.CcoTypeMsr:
                    Msr.DataEventEnabled = value;
                    Msr.DecodeData = value;
                    Msr.ParseDecodeData = value;
                    Msr.ParseDecodedData = value;
                    return value;
                case CcoTypes.CcoTypePinPad:
                    PinPad.DataEventEnabled = value;
                    return PinPad.DeviceEnabled = value;
                case CcoTypes.CcoTypeSigCap:
                    SigCap.DataEventEnabled = value;
                    return SigCap.DeviceEnabled = value;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Opens one device and returns its result. For signature capture it first requires
        /// ijpos.xml under the common application data folder to hold a JposEntry whose logicalName
        /// is "MSR_" plus the profile name, e.g. "MSR_Lane1" for profile "Lane1"; a missing file
        /// gives EWrongJposFile and a missing entry EBadProfileName.
        /// </summary>
        private static int Open(string profileName, CcoTypes type)
        {
            if (type == CcoTypes.CcoTypeSigCap)
            {
                var file = Path.Combine( Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData), @"Ingenico\TeliumOPOS\res\ijpos.xml");
                if (!File.Exists(file))
                    return EWrongJposFile;
                var doc = new XmlDocument();
                doc.Load(file);
                var node = doc.SelectSingleNode(String.Format("/JposEntries/JposEntry[@logicalName='MSR_{0}']", profileName));
                if (node == null) return EBadProfileName;
            }
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.Open(DeviceName);
                case CcoTypes.CcoTypeMsr:
                    // The card reader is opened by profile name, so an empty name fails with
                    // EEmptyProfileName before any call; after a successful open the EMV
                    // configuration upload runs and its result replaces the open result.
                    if (String.IsNullOrEmpty(profileName))
                        return EEmptyProfileName;
                    var msrResult = Msr.Open(profileName);
                    if (msrResult == 0)
                        msrResult = UploadEmvConfig(profileName);
                    return msrResult;
                case CcoTypes.CcoTypePinPad:
                    return PinPad.Open(DeviceName);
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.Open(DeviceName);
                default:
                    return EFailure;
            }
        }

        /// <summary>
        /// Unknown types give -1 without touching a device.
        /// </summary>
        private static int Close(CcoTypes type)
        {
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.Close();
                case CcoTypes.CcoTypeMsr:
                    return Msr.Close();
                case CcoTypes.CcoTypePinPad:
                    return PinPad.Close();
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.Close();
                default:
                    return -1;
            }
        }

        private static bool Claimed(CcoTypes aType)
        {
            switch (aType)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.Claimed;
                case CcoTypes.CcoTypeMsr:
                    return Msr.Claimed;
                case CcoTypes.CcoTypePinPad:
                    return PinPad.Claimed;
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.Claimed;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tries the key stored by CryptoKeyConfig first; if none is stored or its injection fails,
        /// FindRsaKeys searches the candidates. Returns 0 once a key is accepted.
        /// </summary>
        private static int InjectRsaKeys()
        {
            var keyConf = CryptoKeyConfig.Instance.GetKey();
            if (string.IsNullOrEmpty(keyConf))
                return FindRsaKeys();
            var res = InjectKey(keyConf);
            return res != 0 ? FindRsaKeys() : res;
        }

        /// <summary>
        /// Injects each candidate from Crypto.GetKeyInjection in turn and saves the first accepted
        /// one through CryptoKeyConfig, so the next InjectRsaKeys tries it directly. With no
        /// candidates the result is ENoKeys; if every candidate fails, it is the last failure code.
        /// </summary>
        private static int FindRsaKeys()
        {
            var keys = Crypto.GetKeyInjection(PublicKey, SigKeys);
            int res = ENoKeys;
            foreach (string key in keys)
            {
                res = InjectKey(key);
                if (res != 0) continue;
                CryptoKeyConfig.Instance.SaveKey(key);
                return 0;
            }
            return res;
        }

        /// <summary>
        /// Sends the key to the card reader with the "RSAOAEP" type. A result of ENoDevice (111)
        /// becomes EKeys (112), so Status reports "Key injection error" rather than "Device error";
        /// every failure is logged.
        /// </summary>
        private static int InjectKey(string key)
        {
            int res = Msr.UpdateKey(key, "RSAOAEP");
            if (res != 0)
            {
                if (res == ENoDevice)
                    res = EKeys;
                Log("#ingPA Key injection failed = " + res + Environment.NewLine + key);
            }
            return res;
        }

        /// <summary>
        /// Sets BinaryConversion on the chosen object; unknown types are ignored.
        /// </summary>
        private static void SetBinaryConversion(CcoTypes type, int value)
        {
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    LineDisplay.BinaryConversion = value;
                    break;
                case CcoTypes.CcoTypeMsr:
                    Msr.BinaryConversion = value;
                    break;
                case CcoTypes.CcoTypePinPad:
                    PinPad.BinaryConversion = value;
                    break;
                case CcoTypes.CcoTypeSigCap:
                    SigCap.BinaryConversion = value;
                    break;
            }
        }

        /// <summary>
        ///     Clear msr input buffer
        /// </summary>
        /// <returns></returns>
        public static int CLearMsr()
        {
            // When unhealthy, returns InitErrCode instead of clearing.
            return Healthy ? Msr.ClearInput() : InitErrCode;
        }

        /// <summary>
        /// Routes a DirectIO command to the chosen object. pData is copied into a local first, so
        /// the caller's int is not updated, while pString is passed by ref and receives the
        /// device's reply. Unknown types give -1.
        /// </summary>
        private static int DirectIo(int command, ref int pData, ref string pString, CcoTypes type)
        {
            var data = pData;
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.DirectIO(command, ref data, ref pString);
                case CcoTypes.CcoTypeMsr:
                    return Msr.DirectIO(command, ref data, ref pString);
                case CcoTypes.CcoTypePinPad:
                    return PinPad.DirectIO(command, ref data, ref pString);
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.DirectIO(command, ref data, ref pString);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Releases the claim on one device; when unhealthy nothing is called and InitErrCode is
        /// returned.
        /// </summary>
        private static int Release(CcoTypes aType)
        {
            if (!Healthy) return InitErrCode;
            switch (aType)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.ReleaseDevice();
                case CcoTypes.CcoTypeMsr:
                    return Msr.ReleaseDevice();
                case CcoTypes.CcoTypePinPad:
                    return PinPad.ReleaseDevice();
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.ReleaseDevice();
                default:
                    return EFailure;
            }
        }

        /// <summary>
        /// Claims the device for exclusive use, waiting up to ClaimTimeout ms (the OPOS
        /// ClaimDevice). A device already claimed is left as it is and gives EReady. With
        /// logFailure a failed claim is written to the log.
        /// </summary>
        private static int Claim(CcoTypes type, bool logFailure)
        {
            if (!Healthy) return InitErrCode;
            if (Claimed(type)) return EReady;
            int res;
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    res = LineDisplay.ClaimDevice(ClaimTimeout);
                    break;
                case CcoTypes.CcoTypeMsr:
                    res = Msr.ClaimDevice(ClaimTimeout);
                    break;
                case CcoTypes.CcoTypePinPad:
                    res = PinPad.ClaimDevice(ClaimTimeout);
                    break;
                case CcoTypes.CcoTypeSigCap:
                    res = SigCap.ClaimDevice(ClaimTimeout);
                    break;
                default:
                    res = EFailure;
                    break;
            }
            // UploadEmvConfig calls with logFailure false, Up with true.
            if (res != EReady && logFailure)
                Log("#ingPA Claim " + type + " failed = " + res);
            return res;
        }

        /// <summary>
        /// Records the creation failure that makes Healthy false; methods checking Healthy then
        /// return this code and Release reports this text.
        /// </summary>
        private static void NotInit()
        {
            InitErrCode = ENotInit;
            InitErrText = "PinPad Initializing failed";
        }

        /// <summary>
        /// Shows res at once on a background thread, waits ClaimTimeout (3000 ms), then, unless
        /// FlowStarted was set true meanwhile, shows alt: "ATT" brings back the start screen, and
        /// any other text (empty by default) goes to the prompt line. The caller returns
        /// immediately; exceptions on the thread are only logged.
        /// </summary>
        public static void ShowResponse(string res, string alt = "")
        {
            new Thread(() =>
                           {
                               try
                               {
                                   // Cleared first, so only a FlowStarted = true set after this
                                   // point cancels the follow-up screen.
                                   FlowStarted = false;
                                   DisplayPrompt(res);
                                   Thread.Sleep(ClaimTimeout);
                                   if (!FlowStarted)
                                   {
                                       if (alt == "ATT")
                                       {
                                           AttScreen();
                                       }
                                       else DisplayPrompt(alt);
                                   }
                               }
                               catch (Exception ex)
                               {
                                   Log(string.Format("(IngenicoPa) ShowResponse error ={0}", ex.Message));
                               }
                           }) {IsBackground = true}.Start();
        }

        /// <summary>
        /// Sets the first prompt line with DirectIO command 161 on the card reader and returns the
        /// int argument as the call left it, not the DirectIO result.
        /// </summary>
        private static int DisplayPrompt(string message)
        {
            var messageType = 0;
            var line = "PROMPTLINE1=" + message;
            _msr.DirectIO(161, ref messageType, ref line);
            return messageType;
        }

        /// <summary>
        /// Shows the msg.k3z form with a "Processing... Please wait" prompt; the result of ShowForm
        /// is dropped.
        /// </summary>
        public static void Processing()
        {
            ShowForm("msg.k3z", "Processing... Please wait", null);
        }

        /// <summary>
        /// Sends DirectIO command 103 (the value of ENotClaimed) with tag 8 and a string made of
        /// the ASCII file separator 0x1C, "E", another separator and the file name; the card
        /// reader's result is returned.
        /// </summary>
        public static int SetKernelConfiguration(string fileName)
        {
            var tag = 8;
            var data = "\x1c" + "E" + "\x1c" + fileName;
            return Msr.DirectIO(ENotClaimed, ref tag, ref data);
        }

        /// <summary>
        /// Opens a form by name with DirectIO 146 on the card reader, then sets the prompt line and
        /// the second display line with DirectIO 161 when those arguments are non-null. Stops at
        /// and returns the first nonzero result; a null or empty form name throws ArgumentException
        /// before any call.
        /// </summary>
        public static int ShowForm(string formName, string promptLine = null, string line = null)
        {
            if (String.IsNullOrEmpty(formName))
                throw new ArgumentException("FormName cannot be null or empty.");
            var tag = 0;
            var data = string.Copy(formName);
            var res = _msr.DirectIO(146, ref tag, ref data);
            if (res != 0) return res;
            if (promptLine != null)
            {
                data = "PROMPTLINE1=" + promptLine;
                res = _msr.DirectIO(161, ref tag, ref data);
                if (res != 0) return res;
            }
            if (line != null)
            {
                data = "linedisplay1=" + line;
                res = _msr.DirectIO(161, ref tag, ref data);
                return res;
            }
            return res;
        }
        #region Events declarations

        /// <summary>
        /// Handler shapes for the status, data, DirectIO and error events below; the ref parameters
        /// let a handler change the values handed back to the code that raised the event.
        /// </summary>
        public delegate void StatusUpdateEvent(int status);
        public delegate void DirectIoEvent(int eventnumber, ref int pdata, ref string pstring);
        public delegate void ErrorEvent
            (
            int resultcode,
            int resultcodeextended,
            int errorlocus,
            ref int perrorresponse
            );

        public static event StatusUpdateEvent DeviceStatusUpdated;

        /// <summary>
        /// Each On* method raises its event only when it has subscribers.
        /// </summary>
        public static void OnStatusUpdate(int status)
        {
            if (DeviceStatusUpdated != null) DeviceStatusUpdated(status);
        }

        public static event StatusUpdateEvent LineDisplayStatusUpdated;

        public static void OnLineDisplayStatusUpdated(int status)
        {
            if (LineDisplayStatusUpdated != null) LineDisplayStatusUpdated(status);
        }

        public static event StatusUpdateEvent MsrStatusUpdated;

        public static void OnMsrStatusUpdated(int status)
        {
            if (MsrStatusUpdated != null) MsrStatusUpdated(status);
        }

        public static event StatusUpdateEvent PinPadStatusUpdated;

        public static void OnPinPadStatusUpdated(int status)
        {
            if (PinPadStatusUpdated != null) PinPadStatusUpdated(status);
        }

        public static event StatusUpdateEvent SigCapStatusUpdated;

        public static void OnSigCapStatusUpdated(int status)
        {
            if (SigCapStatusUpdated != null) SigCapStatusUpdated(status);
        }

        #endregion

        #region Events

        public static event StatusUpdateEvent DataRecieved;

        public static void OnDataRecieved(int status)
        {
            if (DataRecieved != null) DataRecieved(status);
        }

        public static event StatusUpdateEvent MsrDataRecieved;

        /// <summary>
        /// Turns card reader data events back on before notifying subscribers, as OPOS turns
        /// DataEventEnabled off when it delivers a data event.
        /// </summary>
        public static void OnMsrDataRecieved(int status)
        {
            Msr.DataEventEnabled = true;
            if (MsrDataRecieved != null) MsrDataRecieved(status);
        }

        public static event StatusUpdateEvent PinPadDataRecieved;

        public static void OnPinPadDataRecieved(int status)
        {
            if (PinPadDataRecieved != null) PinPadDataRecieved(status);
        }

        public static event StatusUpdateEvent SigCapDataRecieved;

        public static void OnSigCapDataRecieved(int status)
        {
            if (SigCapDataRecieved != null) SigCapDataRecieved(status);
        }

        #endregion

        #region DriectIoIvents

        public static event DirectIoEvent DirectIoHappened;

        public static void OnDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            if (DirectIoHappened != null) DirectIoHappened(eventnumber, ref pdata, ref pstring);
        }

        public static event DirectIoEvent LineDisplayDirectIoHappened;

        public static void OnLineDisplayDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            if (LineDisplayDirectIoHappened != null)
                LineDisplayDirectIoHappened(eventnumber, ref pdata, ref pstring);
        }

        public static event DirectIoEvent MsrDirectIoHappened;

        public static void OnMsrDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            // Also turns card reader data events back on, here on each DirectIO event.
            Msr.DataEventEnabled = true;
            if (MsrDirectIoHappened != null)
                MsrDirectIoHappened(eventnumber, ref pdata, ref pstring);
        }

        public static event DirectIoEvent PinPadDirectIoHappened;

        public static void OnPinPadDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            if (PinPadDirectIoHappened != null)
                PinPadDirectIoHappened(eventnumber, ref pdata, ref pstring);
        }

        public static event DirectIoEvent SigCapDirectIoHappened;

        public static void OnSigCapDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            if (SigCapDirectIoHappened != null) SigCapDirectIoHappened(eventnumber, ref pdata, ref pstring);
        }

        #endregion

        #region ErrorEvents

        public static event ErrorEvent DeviceErrorOccured;

        public static void OnDeviceError(int resultcode, int resultcodeextended, int errorlocus,
                                         ref int perrorresponse)
        {
            if (DeviceErrorOccured != null)
                DeviceErrorOccured(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
        }

        public static event ErrorEvent MsrErrorOccured;

        /// <summary>
        /// Only when someone subscribes, shows "Card Read Error. Try Again" and, after
        /// ClaimTimeout, the PleaseSwipe prompt, then forwards the error; ShowResponse returns at
        /// once, so handlers run while the message is up.
        /// </summary>
        public static void OnMsrErrorOccured(int resultcode, int resultcodeextended, int errorlocus,
                                             ref int perrorresponse)
        {
            if (MsrErrorOccured != null)
            {
                ShowResponse("Card Read Error. Try Again", PleaseSwipe);
                MsrErrorOccured(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
            }
        }

        public static event ErrorEvent PinPadErrorOccured;

        public static void OnPinPadErrorOccured(int resultcode, int resultcodeextended, int errorlocus,
                                                ref int perrorresponse)
        {
            if (PinPadErrorOccured != null)
                PinPadErrorOccured(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
        }

        public static event ErrorEvent SigCapErrorOccured;

        public static void OnSigCapErrorOccured(int resultcode, int resultcodeextended, int errorlocus,
                                                ref int perrorresponse)
        {
            if (SigCapErrorOccured != null)
                SigCapErrorOccured(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
        }

        #endregion

        /// <summary>
        /// Returns an empty string on success or a message otherwise, and logs any failure. When
        /// unhealthy it returns InitErrText without touching the devices.
        /// </summary>
        public static string Release()
        {
            if (!Healthy)
            {
                Log("#Ecr Initilatization failed: " + InitErrText);
                return InitErrText;
            }
            var res = ReleaseAll();
            if (String.IsNullOrEmpty(res))
                return "";
            Log("#Ecr Releasing failed: " + res);
            return res;
        }

        /// <summary>
        /// Takes the devices down in AllTypes order, stopping at the first failure with a message
        /// built from the enum name and result, such as "CcoTypeMsr Releasing failed: 111". The
        /// start screen is shown just before the line display goes down, while the card reader that
        /// carries the form command is still open.
        /// </summary>
        public static string ReleaseAll()
        {
            if (!Healthy) return InitErrText;
            foreach (CcoTypes type in AllTypes)
            {
                if (type == CcoTypes.CcoTypeLineDisplay)
                    AttScreen();
                var res = Down(type);
                if (res != 0)
                    return String.Format("{0} {2} failed: {1}", type, res, "Releasing");
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the service object version of the chosen device, InitErrCode when unhealthy and
        /// -1 for an unknown type.
        /// </summary>
        public static int Version(CcoTypes type)
        {
            if (!Healthy) return InitErrCode;
            switch (type)
            {
                case CcoTypes.CcoTypeLineDisplay:
                    return LineDisplay.ServiceObjectVersion;
                case CcoTypes.CcoTypeMsr:
                    return Msr.ServiceObjectVersion;
                case CcoTypes.CcoTypePinPad:
                    return PinPad.ServiceObjectVersion;
                case CcoTypes.CcoTypeSigCap:
                    return SigCap.ServiceObjectVersion;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Maps a result code to user text, "" for success. profileName is used only for
        /// EBadProfileName, e.g. "Jpos entry with logical name 'Lane1' is absent in ijpos.xml";
        /// EClosed and EOffLine share one text, and a code with no branch gives "Unknown error".
        /// </summary>
        public static string Status(int code, string profileName)
        {
            if (code == EReady) return "";
            if (code == EnoUia) return "Device is configured in no UIA mode";
            if (code == ENotInit) return InitErrText;
            if (code == EClaimed) return "Device is used by other device";
            if (code == EClosed) return "Device is disconnected";
            if (code == EOffLine) return "Device is disconnected";
            if (code == ENoDevice) return "Device error";
            if (code == EKeys) return "Key injection error";
            if (code == EBadProfile) return "Bad Profile";
            if (code == ECannotUploadEmvConfig) return "Cannot upload Emv config";
            if (code == EWrongJposFile) return "Can't read 'ijpos.xml' file";
            if (code == EBadProfileName)
                return String.Format("Jpos entry with logical name '{0}' is absent in ijpos.xml", profileName);
            if (code == EEmptyProfileName) return "The property PinPadProfileName is not defined";
            return "Unknown error";
        }

        /// <summary>
        /// With justCheck it only reports whether the card reader is in OPOS state 2 (idle),
        /// returning 0 or EClosed without bringing any device up. Otherwise it needs OnSubscribe
        /// and a healthy set of objects, brings every device up, runs OnSubscribe and shows the
        /// start screen.
        /// </summary>
        public static int Ready(string profileName, bool justCheck = false)
        {
            if (justCheck)
                return Msr.State == 2 ? 0 : EClosed;
            var unsubscribeAction = OnSubscribe;
            if (unsubscribeAction == null)
                return EnoUia;
            if (!Healthy)
                return InitErrCode;

            // Select is lazy, so Up runs for each type in AllTypes order only until one returns
            // nonzero; later devices stay down and that code is returned. If all succeed,
            // FirstOrDefault yields 0.
            int res = AllTypes.Select(x => Up(profileName, x, justCheck)).FirstOrDefault(res1 => res1 != 0);
            if (res != 0) return res;

            unsubscribeAction();
            if (!justCheck)
                AttScreen();
            return 0;
        }

        /// <summary>
        /// Ensures the terminal holds the embedded EMVCNTB2B.XML; with EMV disabled it returns
        /// EReady at once. The card reader is claimed for the check, and the terminal file's size
        /// is compared with the resource's length in characters: equal means no upload and EReady.
        /// Otherwise the text is written to a new folder under the temp path and sent with DirectIO
        /// 145, and the card reader is released and closed, returning UploadingEmvConfig; a failure
        /// at any step gives ECannotUploadEmvConfig.
        /// </summary>
        public static int UploadEmvConfig(string profileName)
        {
            if (!EnableEmv)
                return EReady;
            // The resource name is built from the assembly name, e.g. "App.Uia.EMVCNTB2B.XML" for
            // an assembly named App.
            var xmlResource = String.Format("{0}.Uia.EMVCNTB2B.XML", Assembly.GetExecutingAssembly().GetName().Name);
            string xmlConfig;
            int xmlConfigSize;
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(xmlResource))
            {
                if(stream == null)
                    return ECannotUploadEmvConfig;
                using (var reader = new StreamReader(stream))
                {
                    xmlConfig = reader.ReadToEnd();
                    xmlConfigSize = xmlConfig.Length;
                }
            }

            // A failed claim also closes the card reader that Open has just opened.
            if (Claim(CcoTypes.CcoTypeMsr, false) != 0)
            {
                Close(CcoTypes.CcoTypeMsr);
                return ECannotUploadEmvConfig;
            }

            if (GetFileSize("EMVCNTB2B.XML") == xmlConfigSize)
            {
                Release(CcoTypes.CcoTypeMsr);
                return EReady;
            }

            string tmpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmpFile);
            string xmlConfigPath = Path.Combine(tmpFile, "EMVCNTB2B.XML");
            File.WriteAllText(xmlConfigPath, xmlConfig);


            // downloadAction 1 with the temp file path is the upload request; the temp file is
            // deleted once the call returns.
            int downloadAction = 1;
            string fileName = xmlConfigPath;
            int result = _msr.DirectIO(145, ref downloadAction, ref fileName);
            Release(CcoTypes.CcoTypeMsr);

            File.Delete(xmlConfigPath);

            if (result != EReady)
                return ECannotUploadEmvConfig;

            // On success the card reader is closed, so the caller gets UploadingEmvConfig rather
            // than an open device.
            Close(CcoTypes.CcoTypeMsr);
            return UploadingEmvConfig;
        }

        /// <summary>
        /// Asks the terminal about a file with DirectIO 149 and reads the size from the reply: the
        /// text after the last run of three spaces, up to its first single space, is parsed as an
        /// int. A reply such as "EMVCNTB2B.XML   4096 bytes" gives 4096; a failed call or
        /// unparsable text gives -1.
        /// </summary>
        public static int GetFileSize(string fileName)
        {
            int msgData = 0;
            var fileMessage = fileName;
            int result = _msr.DirectIO(149, ref msgData, ref fileMessage);
            if (result != 0) return -1;
            var data = fileMessage.Split(new[] { "   " }, StringSplitOptions.None);
            if (data.Length == 0) return -1;
            var messageData = data[data.Length - 1].Split(' ');
            if (messageData.Length == 0) return -1;
            var size = 0;
            return int.TryParse(messageData[0], out size) ? size : -1;
        }

        /// <summary>
        ///     Shows text on the line display.
        /// </summary>
        /// <param name="data">string message. Maximum characters, depends line display</param>
        /// <param name="attribute">display attribute</param>
        /// <returns>Return 0 if success, or an error code otherwise.</returns>
        public static int DisplayText(string data, int attribute = 0)
        {
            return !Healthy ? InitErrCode : LineDisplay.DisplayText(data, attribute);
        }

        /// <summary>
        ///     Shows text on the line display at the given position.
        /// </summary>
        /// <param name="row">row where message will be displayed.</param>
        /// <param name="column">column where message will be displayed.</param>
        /// <param name="data">string message. Maximum characters, depends line display</param>
        /// <param name="attribute">display attribute</param>
        /// <returns>Return 0 if success, or an error code otherwise.</returns>
        public static int DisplayTextAt(int row, int column, string data, int attribute = 0)
        {
            return !Healthy ? InitErrCode : LineDisplay.DisplayTextAt(row, column, data, attribute);
        }

        /// <summary>
        ///     This method clear selected device's screen
        /// </summary>
        /// <param name="type">The CCO object type. Unsupported types will be ignored</param>
        /// <returns>Return 0 if success, or an error code otherwise.</returns>
        public static int ClearScreen(CcoTypes type)
        {
            // Sends DirectIO 49 with empty arguments to the chosen device; an unknown type returns
            // -1 from DirectIo without any call.
            if (!Healthy) return InitErrCode;
            var tag = 0;
            string @params = "";
            return DirectIo(49, ref tag, ref @params, type);
        }

        /// <summary>
        ///     This method shows start screen on the device
        /// </summary>
        /// <returns>Return 0 if success, or an error code otherwise.</returns>
        public static int AttScreen()
        {
            // The start screen is the OFFLINE.K3Z form, opened through ShowForm on the card
            // reader.
            return !Healthy ? InitErrCode : ShowForm("OFFLINE.K3Z");
        }

        /// <summary>
        ///     Starts and EFT transaction
        /// </summary>
        /// <param name="pinPrompt">The line-display prompt to display along with PIN text. </param>
        /// <param name="pinPromptLang">Code that represents the language for the prompt.</param>
        /// <param name="accountNumber">Customer's account number.</param>
        /// <param name="encryptionType">The encryption key type</param>
        /// <param name="keyIndex">The index to the encryption key.</param>
        /// <returns>Return 0 if success, or an error code otherwise.</returns>
        public static int BeginEftTransaction(int pinPrompt, int pinPromptLang, string accountNumber, string encryptionType,
                                              int keyIndex)
        {
            // The prompt, language and account number are set on the PIN pad before
            // BeginEFTTransaction, so the transaction starts with them.
            if (!Healthy)
                return InitErrCode;
            PinPad.Prompt = pinPrompt;
            PinPad.PromptLanguage = pinPromptLang;
            PinPad.AccountNumber = accountNumber;
            return PinPad.BeginEFTTransaction(encryptionType, keyIndex);
        }

        /// <summary>
        /// Returns false both when unhealthy and when EnablePINEntry gives a nonzero result, so the
        /// caller cannot tell the two apart.
        /// </summary>
        public static bool EnablePinEntry()
        {
            return Healthy && PinPad.EnablePINEntry() == 0;
        }

        public static int EndEftTransaction(int cc)
        {
            return !Healthy ? InitErrCode : PinPad.EndEFTTransaction(cc);
        }

        /// <summary>
        /// Starts signature capture on the named form, then sets the prompt line and the second
        /// display line with DirectIO 161 on the card reader; the first nonzero result is returned
        /// and later steps are skipped. Unlike ShowForm, null texts are still sent, as the bare
        /// key.
        /// </summary>
        public static int BeginCapture(string formName, string promptLine, string lineDisplay)
        {
            if (!Healthy)
                return InitErrCode;
            int res = SigCap.BeginCapture(formName);
            if (res != 0)
                return res;
            var tag = 0;
            string data = "PROMPTLINE1=" + promptLine;
            res = _msr.DirectIO(161, ref tag, ref data);
            if (res != 0)
                return res;
            data = "linedisplay1=" + lineDisplay;
            res = _msr.DirectIO(161, ref tag, ref data);
            return res;
        }

        /// <summary>
        /// Reads the captured points straight from the signature capture object without a Healthy
        /// check, so SigCap is created on demand here.
        /// </summary>
        public static string PointArray()
        {
            return SigCap.PointArray;
        }

        /// <summary>
        ///     Describes a bit-mapped signature raster image, and includes decompression char
        /// </summary>
        /// <returns></returns>
        public static string RawData()
        {
            return SigCap.RawData;
        }

        public static int EndCapture()
        {
            return !Healthy ? InitErrCode : SigCap.EndCapture();
        }

        /// <summary>
        /// Only shows the start screen, and only when asked and healthy; nothing else is cleared.
        /// </summary>
        public static void CLearAll(bool showAttScreen = true)
        {
            if (!Healthy) return;
            if (showAttScreen)
                AttScreen();
        }

        /// <summary>
        ///     Clear LineDisplay info
        /// </summary>
        /// <returns></returns>
        public static int ClearText()
        {
            // Exceptions from the line display are logged and give EFailure instead of
            // propagating.
            if (!Healthy) return InitErrCode;
            int result = EFailure;
            try
            {
                result = LineDisplay.ClearText();
            }
            catch (Exception ex)
            {
                Log("#ingPA" + ex);
            }
            return result;
        }
        #region Properties

        /// <summary>
        /// Returns the value for code from the terminal's property list, or an empty string when
        /// unhealthy, when the query fails or when the key is absent. Each call queries the
        /// terminal again.
        /// </summary>
        public static string GetAProp(string code)
        {
            if (!Healthy) return String.Empty;
            var data = GetProps();
            if (data == null) return String.Empty;
            return data.ContainsKey(code) ? data[code] : String.Empty;
        }

        #endregion
    }
}
