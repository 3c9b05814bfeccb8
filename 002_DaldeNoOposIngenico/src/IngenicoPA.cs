using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoECR;
using RALDATIA.Helper;
using ValnoLia.Client.IngenicoApi.Uia;
using OposLineDisplay_CCO;
using OposMSR_CCO;
using OposPINPad_CCO;
using OposSigCap_CCO;
using Ec = MelreVex.Wireless.Client.Cryptography.Crypto;
using Config = MelreVex.Wireless.Client.Cryptography.OposConfig;

namespace DaldeNo.Opos.Ingenico
{
  public static partial class IngenicoPa
  {
    #region ErrorCodes

    /// <summary>
    /// These codes are returned alongside raw OPOS result codes from the same methods, so callers
    /// compare against both sets.
    /// </summary>
    public const int EFailure = 999; //Unable to complete the request
    public const int ENotEnabled = 991; //Capability is not supported
    public const int ENoUIA = 997; //Device is configured in no UIA mode
    public const int ENotClaimed = 103;
    public const int ENotInit = 998; 
    public const int EClaimed = 102; //Device is used by other device
    public const int EClosed = 101;
    /// <summary>
    /// 100 is not treated as a failure here: TryClaim and Up accept it after Open as if it were
    /// EReady.
    /// </summary>
    public const int EOpened = 100; // No errors
    public const int EOffLine = 108; //Device is disconnected
    public const int ENoDevice = 111; //Device error
    public const int EKeys = 112; //Device error
    public const int ENoKeys = 992; //Device error
    public const int EReady = 0;

    #region CCOs

    static IngenicoPa()
    {
      // Empty means not yet read; SupportContactless queries the device again while the value
      // stays empty.
      supportContactless = "";

      InitErrText = "Unknown error";
    }

    #endregion
    #endregion

    #region Single Devices Access

    public static UiaIngenicoECR Ecr { get; set; }

    public static string TranzInfo { get; set; }

    #endregion

    #region EventsFwd

    
    #endregion

    #region API

    public static string ReleaseAll()
    {
      // Returns an empty string on success, or a message naming the first device that failed;
      // later devices are left untouched after a failure.
      if (!Healthy) return InitErrText;

      foreach (CcoTypes e in allTypes)
      {
        // The attract screen is requested before the display is released, while the display is
        // still claimed.
        if (e == CcoTypes.CcoTypeLineDisplay) AttScreen();
        int eRes = Down(e);
        if (eRes != EReady)
        {
          return (String.Format("{0} {2} failed: {1}", e, eRes, "Releasing"));
        }
      }

      return String.Empty;
    }

    public static int Version(CcoTypes type)
    {
      // Returns InitErrCode when not healthy and -1 for an unknown type, so the caller cannot tell
      // these apart from a version number by range alone.
      if (!Healthy) return InitErrCode;
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.ServiceObjectVersion;
        case CcoTypes.CcoTypeMsr: return Msr.ServiceObjectVersion;
        case CcoTypes.CcoTypePinPad: return PinPad.ServiceObjectVersion;
        case CcoTypes.CcoTypeSigCap: return SigCap.ServiceObjectVersion;
      }
      return -1;
    }

    public static int TryClaim(CcoTypes type)
    {
      // Unlike Up, this opens without first checking Claimed and does no key injection.
      if (!Healthy) return InitErrCode;
      int eRes = Open(type);
      switch (eRes)
      {
        case EReady:
        case EOpened:
          eRes = Claim(type);
          switch (eRes)
          {
            case EReady:
            // EClaimed is accepted as success here, so a device that is already claimed is still
            // enabled.
            case EClaimed: if (!Enable(type, true)) return ENotEnabled;
              break;
            default: return eRes;
          }
          break;
        default: Log("#ingPA Open failed = " + eRes);
          return eRes;
      }
      return EReady;
    }

    public static string Status(int code)
    {
      if (code == EReady) return "";
      if (code == ENoUIA) return "Device is configured in no UIA mode";
      if (code == ENotInit) return InitErrText;
      if (code == EClaimed) return "Device is used by other device";
      if (code == EClosed) return "Device is disconnected";
      if (code == EOffLine) return "Device is disconnected";
      if (code == ENoDevice) return "Device error";
      if (code == EKeys) return "Key injection error";
      return "Unknown error";
    }

    #endregion

    public static int Ready(bool justCheck = false)
    {
      // Checked before Healthy, so without an Ecr no control object is created.
      if (Ecr == null) return ENoUIA;
      if (!Healthy) return InitErrCode;
      // Select is lazy and FirstOrDefault stops at the first non-ready result, so later devices
      // are never brought up; with no failure the default int 0 equals EReady.
      int res = allTypes.Select(Up).FirstOrDefault(res1 => res1 != EReady);
      if (res != EReady) return res;
      // Subscribes only after every device came up ready.
      Ecr.IngePaSubscribe();
      if (!justCheck) AttScreen();
      return EReady;
    }

    #region Display

    /// <summary>
    /// Displays a string of characters to the display
    /// </summary>
    /// <param name="data">Text to display on the display</param>
    /// <param name="attribute">Specifies which of the device's defined attributes to apply to the text in ‘data’. Note that the ‘Attribute’ direct I/O command can be used to add or edit the attributes which will be applicable to this method. 
    /// Predefined attributes include DISP_DT_NORMAL = 0;  DISP_DT_BLINK = 1; DISP_DT_REVERSE = 2; DISP_DT_BLINK_REVERSE = 3; DISP_DT_UNDERLINE = 4; (min)DISP_DT_USER_ATTR = 0x101 (max)DISP_DT_USER_ATTR = 0xFF</param>
    /// <returns>Error status</returns>
    public static int DisplayText(string data, int attribute = 0)
    {
      if (!Healthy) return InitErrCode;
      return LineDisplay.DisplayText(data, attribute);
    }

    /// <summary>
    /// Displays a string of characters to the display at a specific cursor row and column
    /// </summary>
    /// <param name="row">Row on the display where the text should be displayed.</param>
    /// <param name="column">Column on the display where the text should be displayed.</param>
    /// <param name="data">Text to display on the display</param>
    /// <param name="attribute">Specifies which of the device's defined attributes to apply to the text in ‘data’. Note that the ‘Attribute’ direct I/O command can be used to add or edit the attributes which will be applicable to this method. 
    /// Predefined attributes include DISP_DT_NORMAL = 0;  DISP_DT_BLINK = 1; DISP_DT_REVERSE = 2; DISP_DT_BLINK_REVERSE = 3; DISP_DT_UNDERLINE = 4; (min)DISP_DT_USER_ATTR = 0x101 (max)DISP_DT_USER_ATTR = 0xFF</param>
    /// <returns>Error status</returns>
    public static int DisplayTextAt(int row, int column, string data, int attribute = 0)
    {
      if (!Healthy) return InitErrCode;
      return LineDisplay.DisplayTextAt(row, column, data, attribute);
    }
    public static int ClearScreen(CcoTypes type)
    {
      if (!Healthy) return InitErrCode;
      int data = 0;
      string dataStr = "";
      return DirectIo(LddClear, ref data, ref dataStr, type);
    }
    public static int AttScreen()
    {
      if (!Healthy) return InitErrCode;
      int data = 0;
      // File name passed with the exclusive-mode command to show the attract screen.
      string dataStr = "UIAPOSTBOOT.K3Z";
      int res = LineDisplay.DirectIO(LddExclusiveMode, ref data, ref dataStr);
      return res;
    }


    #endregion 
    #region PinPad

    /// <summary>
    ///This method initiates a PIN key entry operation.
    /// </summary>
    /// <param name="pinPrompt">Prompt message</param>
    /// <param name="pinPromptLang">Language of prompt message</param>
    /// <param name="accountNumber">Account number used in PIN calculation</param>
    /// <param name="encryptionType">Type of PIN block encryption to use for PIN entry</param>
    /// <param name="keyIndex">Zero-based index of array of keys to be used for PIN entry</param>
    /// <returns></returns>
    public static int BeginEftTransaction(int pinPrompt, int pinPromptLang, string accountNumber, string encryptionType, int keyIndex)
    {
      if (!Healthy) return InitErrCode;
      // The prompt, language and account number must be set before BeginEFTTransaction, which
      // reads them.
      PinPad.Prompt = pinPrompt;
      PinPad.PromptLanguage = pinPromptLang;
      PinPad.AccountNumber = accountNumber;
      int res = PinPad.BeginEFTTransaction(encryptionType, keyIndex);
      return res;
    }

    public static int StoreFile(string file)
    {
      if (!Healthy) return InitErrCode;
      int tmpData = 0;
      string pString = file;
      // Always sent to the line display; the file name goes in the string argument.
      int res = DirectIo(LddStoreFile, ref tmpData, ref pString, CcoTypes.CcoTypeLineDisplay);
      return res;
    }
    public static bool EnablePinEntry()
    {
      if (!Healthy) return false;
      int res = PinPad.EnablePINEntry();
      return res == EReady;
    }


    /// <summary>
    /// This method ends PIN key entry operation.
    /// </summary>
    ///<param name="cc">Result of EFT transaction</param>
    /// <returns></returns>
    public static int EndEftTransaction(int cc)
    {
      if (!Healthy) return InitErrCode;
      return PinPad.EndEFTTransaction(cc);
    }

    #endregion

    #region SigCap

    /// <summary>
    /// Starts data collection process
    /// </summary>
    /// <returns>Succes status of operation. In case of an error use ResultCodeExtended to retrieve actual error 
    /// number and ErrorString to retrieve actual description of the error</returns>
    public static int BeginCapture()
    {
      if (!Healthy) return InitErrCode;
      return SigCap.BeginCapture(SigFormName);
    }

    /// <summary>
    /// Serialized points data
    /// </summary>
    public static string PointArray()
    {
      // No Healthy check, so calling this before the controls exist tries to create SigCap and
      // throws if that fails.
      return SigCap.PointArray;
    }

    /// <summary>
    /// Raw data
    /// </summary>
    public static string RawData()
    {
      return SigCap.RawData;
    }

    /// <summary>
    /// Stops data collection process
    /// </summary>
    /// <returns>Succes status of operation. In case of an error use ResultCodeExtended to retrieve actual error 
    /// number and ErrorString to retrieve actual description of the error</returns>
    public static int EndCapture()
    {
      if (!Healthy) return InitErrCode;
      return SigCap.EndCapture();
    }
    #endregion

    public static void CLearAll()
    {
      if (!Healthy) return;
      AttScreen();
    }

    #region Hidden CCO Driver Methods

    public static int ClearText()
    {
      if (!Healthy) return InitErrCode;
      int res = EFailure;
      try
      {
        res = LineDisplay.ClearText();
      }
      catch (Exception e) { Log("#ingPA" + e); }
      return res;
    }

    public static string GetAProp(string code)
    {
      if (!Healthy) return string.Empty;
      var props = GetProps();
      if (props == null) return string.Empty;
      return props.ContainsKey(code) ? props[code] : string.Empty;
    }

    #endregion

    public static void Log(string e)
    {
      if (UiaIngenicoECR.ActLogger != null) UiaIngenicoECR.ActLogger.WriteToEventLog(e);
    }

    #region Private Methods
    private static Dictionary<string, string> GetProps()
    {
      int d = 0;
      string s = "";
      // The reader returns its properties as one string through the string argument, split into
      // key/value pairs on "=".
      int res = Msr.DirectIO(MsrReadProps, ref d, ref s);
      if (res == EReady) return s.Parse2Dict("=");
      return null;
    }
    public static int ResetSigCap()
    {
      // When both data events and the device are already enabled, nothing is changed.
      if (SigCap.DataEventEnabled && SigCap.DeviceEnabled) return EReady;
      if (!Enable(CcoTypes.CcoTypeSigCap, true)) return ENotEnabled;
      return EReady;
    }
    private static int Up(CcoTypes type)
    {
      int res = EReady;
      // An already-claimed device is not opened again; res stays EReady and goes straight to
      // Claim.
      if (!Claimed(type)) res = Open(type);
      switch (res)
      {
        case EReady:
        case EOpened:
          res = Claim(type);
          if (res != EReady) return res;
          // Enable returns the value it sets, so with true this always yields EReady.
          res = Enable(type, true) ? EReady : res;
          if (res != EReady) return res;
          if (type == CcoTypes.CcoTypeLineDisplay) DisplayBottom("Getting ready...");
          // Only the card reader gets keys, and its result becomes the result of Up, so a failed
          // injection stops Ready.
          return type == CcoTypes.CcoTypeMsr ? InjectRsaKeys() : EReady;//no need in key injection for non-msr devices
        default:
          Log("#ingPA Open failed = " + res);
          return res;
      }
    }
    private static int Down(CcoTypes type, bool needClose = true)
    {
      int res = Release(type);
      // With needClose false, the Release result is returned; otherwise the Release result is
      // discarded and only the Close result counts.
      return needClose ? Close(type) : res;
    }

    private static bool Enable(CcoTypes type, bool value)
    {
      switch (type)
      {
        // Returns the value just assigned, not a result read back from the device.
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.DeviceEnabled = value;
        case CcoTypes.CcoTypeMsr:
          Msr.DeviceEnabled = value;
          Msr.DataEventEnabled = value;
          Msr.DecodeData = value;
          Msr.ParseDecodeData = value;
          // Both ParseDecodeData and ParseDecodedData are set because the control exposes both
          // names.
          Msr.ParseDecodedData = value;
          return value;

        case CcoTypes.CcoTypePinPad:
          PinPad.DataEventEnabled = value;
          return PinPad.DeviceEnabled = value;
        case CcoTypes.CcoTypeSigCap:
          SigCap.DataEventEnabled = value;
          return SigCap.DeviceEnabled = value;
      }
      return false;
    }

    private static int Open(CcoTypes type)
    {
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.Open(DeviceName);
        case CcoTypes.CcoTypeMsr: return Msr.Open(DeviceName);
        case CcoTypes.CcoTypePinPad: return PinPad.Open(DeviceName);
        case CcoTypes.CcoTypeSigCap: return SigCap.Open(DeviceName);
      }
      return EFailure;
    }

    private static int Close(CcoTypes type)
    {
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.Close();
        case CcoTypes.CcoTypeMsr: return Msr.Close();
        case CcoTypes.CcoTypePinPad: return PinPad.Close();
        case CcoTypes.CcoTypeSigCap: return SigCap.Close();
      }
      return -1;
    }

    /// <summary>
    /// Claims the device for exclusive use, waiting up to ClaimTimeout ms; a device already
    /// claimed gives EReady.
    /// </summary>
    private static int Claim(CcoTypes type)
    {
      if (!Healthy) return InitErrCode;
      if (Claimed(type)) return EReady;
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.ClaimDevice(ClaimTimeout);
        case CcoTypes.CcoTypeMsr: return Msr.ClaimDevice(ClaimTimeout);
        case CcoTypes.CcoTypePinPad: return PinPad.ClaimDevice(ClaimTimeout);
        case CcoTypes.CcoTypeSigCap: return SigCap.ClaimDevice(ClaimTimeout);
      }
      return EFailure;
    }

    private static bool Claimed(CcoTypes aType)
    {
      switch (aType)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.Claimed;
        case CcoTypes.CcoTypeMsr: return Msr.Claimed;
        case CcoTypes.CcoTypePinPad: return PinPad.Claimed;
        case CcoTypes.CcoTypeSigCap: return SigCap.Claimed;
      }
      return false;
    }

    private static int InjectRsaKeys()
    {
      string key = Config.OposData.Key;
      // With no saved key, all candidate keys are tried instead.
      if (String.IsNullOrEmpty(key))
        return FindRsaKeys();

      int res = InjectKey(key);
      // A saved key that the reader rejects is not trusted: it falls back to searching, which may
      // replace the saved key.
      return res != EReady ? FindRsaKeys() : res;
    }

    private static int FindRsaKeys()
    {
      IEnumerable<string> keys = Ec.GetKeyInjection();
      // With an empty candidate list the result stays ENoKeys; otherwise it is the last key's
      // failure code.
      int res = ENoKeys;
      foreach (string key in keys)
      {
        res = InjectKey(key);
        if (res != EReady) continue;

        // Saves only when the working key differs, so a good saved key does not cause a config
        // write.
        if (Config.OposData.Key != key)
        {
          Config.OposData.Key = key;
          Config.SaveOposData();
        }
        return EReady;
      }
      return res;
    }

    private static int InjectKey(string key)
    {
      int jres = Msr.UpdateKey(key, "RSAOAEP");

      if (jres != EReady)
      {
        // A device error during UpdateKey is reported as a key injection error so that Status
        // shows a key message.
        if (jres == ENoDevice) jres = EKeys;
        Log("#ingPA Key injection failed = " + jres);
      }
      return jres;
    }

    private static int SetBinaryConversion(CcoTypes type, int value)
    {
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.BinaryConversion = value;
        case CcoTypes.CcoTypeMsr: return Msr.BinaryConversion = value;
        case CcoTypes.CcoTypePinPad: return PinPad.BinaryConversion = value;
        case CcoTypes.CcoTypeSigCap: return SigCap.BinaryConversion = value;
      }
      return 0;
    }

    public static int CLearMsr()
    {
      if (!Healthy) return InitErrCode;
      return Msr.ClearInput();
    }

    private static int CLearInput(CcoTypes aType)
    {
      switch (aType)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.ClearText();
        case CcoTypes.CcoTypeMsr: return Msr.ClearInput();
        case CcoTypes.CcoTypePinPad: return PinPad.ClearInput();
        case CcoTypes.CcoTypeSigCap: return SigCap.ClearInput();
      }
      return EFailure;
    }

    private static int DirectIo(int command, ref int pData, ref string pString, CcoTypes type)
    {
      switch (type)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.DirectIO(command, ref pData, ref pString);
        case CcoTypes.CcoTypeMsr: return Msr.DirectIO(command, ref pData, ref pString);
        case CcoTypes.CcoTypePinPad: return PinPad.DirectIO(command, ref pData, ref pString);
        case CcoTypes.CcoTypeSigCap: return SigCap.DirectIO(command, ref pData, ref pString);
      }
      return -1;
    }

    private static int Release(CcoTypes aType)
    {
      if (!Healthy) return InitErrCode;
      switch (aType)
      {
        case CcoTypes.CcoTypeLineDisplay: return LineDisplay.ReleaseDevice();
        case CcoTypes.CcoTypeMsr: return Msr.ReleaseDevice();
        case CcoTypes.CcoTypePinPad: return PinPad.ReleaseDevice();
        case CcoTypes.CcoTypeSigCap: return SigCap.ReleaseDevice();
      }
      return EFailure;
    }

    private static void NotInit(Exception e)
    {
     
      // The exception itself is not kept; only the code and a fixed text are stored.
      InitErrCode = ENotInit;
      InitErrText = "PinPad Initializing failed";
    }

    public static int DisplayBottom(string ms, bool clear = false)
    {
      int res = 0;
      if (clear)
      {
        // With clear set, the screen is wiped and the transaction info is written back before the
        // message; the result is the sum of the codes, so nonzero means at least one call failed.
        ClearScreen(CcoTypes.CcoTypeLineDisplay);
        res += DisplayText(TranzInfo);
      }
      // Row 10 with the message centred in 40 columns, e.g. a 20-character message gets 10 spaces
      // on each side.
      res += DisplayTextAt(10, 0, StringHelper.PadCenter(ms, 40));
      return res;
    }

    public static void ShowResponse(string res, string alt = "")
    {
      new Thread(() =>
      {
        // Reset first so that a keypad flow starting during the sleep sets it to true and stops
        // the follow-up text from overwriting its screen.
        FlowStarted = false; //to process ATT/State display only if no Keypad flow running
        // A background thread does not keep the process alive if it hangs on the device.
        Thread.CurrentThread.IsBackground = true; //kill hanging threads
        DisplayBottom(res);
        Thread.Sleep(ClaimTimeout);
        // alt "ATT" is a marker for the attract screen rather than text; an empty alt writes a
        // blank centred line.
        if (!FlowStarted) { if (alt == "ATT") AttScreen(); else DisplayBottom(alt); }
      }).Start();
    }
    public static void Processing()
    {
      int res = DisplayBottom("Processing... Please wait", true);
      if (res != 0) Log(String.Format("(IngenicoPa) Processing ={0}", res));
    }

    public static string PleaseSwipe
    {
      get { return "Please Swipe card" + (SupportContactless ? " or Tap" : ""); }
    }


    #endregion
  }
}
