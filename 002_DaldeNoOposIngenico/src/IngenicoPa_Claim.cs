using System;
using System.Collections.Generic;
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
    #region Device Names

    /// <summary>
    /// Logical device name passed to Open for all four controls, so the reader, PIN pad, signature
    /// pad and display must all be configured under this one name.
    /// </summary>
    public const string DeviceName = "iSC250";
    /// <summary>
    /// Milliseconds; ShowResponse uses it as the time a status message stays before the follow-up
    /// text replaces it.
    /// </summary>
    public const int ClaimTimeout = 3000;

    #endregion

    #region Private Fields

    private const string SigFormName = "Sigform";

    /// <summary>
    /// DirectIO command numbers sent to the line display and card reader; each pairs with a
    /// specific control in the calls below, so using one on another control is not interchangeable.
    /// </summary>
    private const int LddClear = 49;
    private const int LddStoreFile = 145;
    private const int LddExclusiveMode = 146;
    private const int MsrReadProps = 13;

    #endregion

        


    #region init

    /// <summary>
    /// Set only by NotInit, when creating a control object throws; until then it keeps its default
    /// of zero, which equals EReady.
    /// </summary>
    public static int InitErrCode { get; private set; }

    public static string InitErrText { get; private set; }

    #endregion

    // Keypad flow started
    private static volatile bool flowStarted = false;
    /// <summary>
    /// Order matters: Ready brings the devices up in this order and stops at the first failure, and
    /// ReleaseAll tears them down in the same order.
    /// </summary>
    public static List<CcoTypes> allTypes = new List<CcoTypes> { CcoTypes.CcoTypeSigCap, CcoTypes.CcoTypeLineDisplay, CcoTypes.CcoTypeMsr,
                                                              CcoTypes.CcoTypePinPad };

    #region Opos Objects Access

    private static OPOSLineDisplay lineDisplay;
    /// <summary>
    /// Reading this property creates any control object that does not exist yet, so the first call
    /// has side effects and can set InitErrCode and InitErrText.
    /// </summary>
    public static bool Healthy { get { return (LineDisplay != null && Msr != null && PinPad != null && SigCap != null); } }


    // Keypad flow started
    public static bool FlowStarted
    {
      // Backed by a volatile field because ShowResponse writes it on a background thread and other
      // threads read it.
      get { return flowStarted; }
      set { flowStarted = value; }
    }

    public static OPOSLineDisplay LineDisplay
    {
      get
      {
        // Created lazily once and cached; a failed creation leaves the field null, so every later
        // access tries again.
        if (lineDisplay != null) return lineDisplay;
        try
        {
          return lineDisplay = (OPOSLineDisplay)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90102-B81E-11D2-AB74-0040054C3719")));
        }
        catch (Exception e) { NotInit(e); }
        return null;
      }
    }

    private static string supportContactless = "";

    public static bool SupportContactless
    {
      get
      {
        // Cached only after a non-empty answer; while the reader returns nothing, each read
        // queries the device again.
        if (string.IsNullOrEmpty(supportContactless))
          supportContactless = GetAProp("CLESS").Trim();
        // Only the exact value "1" counts as support; any other value or an empty reply means no
        // contactless.
        return supportContactless == "1";
      }
    }

    private static string firmwareVersion;

    public static string FirmwareVersion
    {
      get
      {
        // Same caching rule as SupportContactless: an empty reply is not cached and is fetched
        // again next time.
        if (string.IsNullOrEmpty(firmwareVersion))
          firmwareVersion = GetAProp("APP_VERS").Trim();
        return firmwareVersion;
      }
    }

    private static OPOSMSR msr;
    public static OPOSMSR Msr
    {
      get
      {
        if (msr != null) return msr;
        try
        {
          return msr = (OPOSMSR)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90122-B81E-11D2-AB74-0040054C3719")));
        }
        catch (Exception e) { NotInit(e); }
        return null;
      }
    }

    private static OPOSPINPad pinPad;
    public static OPOSPINPad PinPad
    {
      get
      {
        if (pinPad != null) return pinPad;
        try
        {
          return pinPad = (OPOSPINPad)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90132-B81E-11D2-AB74-0040054C3719")));
        }
        catch (Exception e) { NotInit(e); }
        return null;
      }
    }

    private static OPOSSigCap sigCap;
    public static OPOSSigCap SigCap
    {
      get
      {
        if (sigCap != null) return sigCap;
        try
        {
          return sigCap = (OPOSSigCap)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90192-B81E-11D2-AB74-0040054C3719")));
        }
        catch (Exception e) { NotInit(e); }
        return null;
      }
    }

    #endregion

    #region Events

    /// <summary>
    /// Occurs when status of Device is changed.
    /// </summary>
    public static event StatusUpdateEvent DeviceStatusUpdated;

    /// <summary>
    /// This method routes the OPOS DeviceStatusUpdateEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnStatusUpdate(int status)
    {
      // Copy to a local first so a handler removed on another thread between the check and the
      // call cannot cause a null invocation.
      var handler = DeviceStatusUpdated;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when status of LineDisplay device is changed.
    /// </summary>
    public static event StatusUpdateEvent LineDisplayStatusUpdated;

    /// <summary>
    /// This method routes the OPOS LineDisplayStatusUpdateEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnLineDisplayStatusUpdated(int status)
    {
      var handler = LineDisplayStatusUpdated;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when status of MSR device is changed.
    /// </summary>
    public static event StatusUpdateEvent MsrStatusUpdated;

    /// <summary>
    /// This method routes the OPOS MsrStatusUpdateEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnMsrStatusUpdated(int status)
    {
      var handler = MsrStatusUpdated;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when status of PinPad device is changed.
    /// </summary>
    public static event StatusUpdateEvent PinPadStatusUpdated;

    /// <summary>
    /// This method routes the OPOS PinPadStatusUpdateEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnPinPadStatusUpdated(int status)
    {
      var handler = PinPadStatusUpdated;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when status of SigCap device is changed.
    /// </summary>
    public static event StatusUpdateEvent SigCapStatusUpdated;

    /// <summary>
    /// This method routes the OPOS SigCapStatusUpdateEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnSigCapStatusUpdated(int status)
    {
      var handler = SigCapStatusUpdated;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when device recieves input data.
    /// </summary>
    public static event StatusUpdateEvent DataRecieved;

    /// <summary>
    /// This method routes the OPOS DateRecievedEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnDataRecieved(int status)
    {
      var handler = DataRecieved;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when MSR recieves input data.
    /// </summary>
    public static event StatusUpdateEvent MsrDataRecieved;

    /// <summary>
    /// This method routes the OPOS MsrDateRecievedEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnMsrDataRecieved(int status)
    {
      var handler = MsrDataRecieved;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when PinPad recieves input data.
    /// </summary>
    public static event StatusUpdateEvent PinPadDataRecieved;

    /// <summary>
    /// This method routes the OPOS PinPadDateRecievedEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnPinPadDataRecieved(int status)
    {
      var handler = PinPadDataRecieved;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when SigCap recieves input data.
    /// </summary>
    public static event StatusUpdateEvent SigCapDataRecieved;

    /// <summary>
    /// This method routes the OPOS SigCapDateRecievedEvent to the Forms.Control
    /// </summary>
    /// <param name="status">OPOS status</param>
    public static void OnSigCapDataRecieved(int status)
    {
      var handler = SigCapDataRecieved;
      if (handler != null) handler(status);
    }

    /// <summary>
    /// Occurs when DirectIo has happened.
    /// </summary>
    public static event DirectIoEvent DirectIoHappened;

    /// <summary>
    /// This method routes the OPOS DirectIoEvent to the Forms.Control
    /// </summary>
    /// <param name="eventnumber">Device event number</param>
    /// <param name="pdata">Pointer to event-specific data</param>
    /// <param name="pstring">Pointer to event-specific data for events that return a string</param>
    public static void OnDirectIo(int eventnumber, ref int pdata, ref string pstring)
    {
      var handler = DirectIoHappened;
      // Handlers receive pdata and pstring by reference, so anything they change is passed back to
      // the caller.
      if (handler != null) handler(eventnumber, ref pdata, ref pstring);
    }

    /// <summary>
    /// Occurs when DirectIo for LineDisplay of Device has happened.
    /// </summary>
    public static event DirectIoEvent LineDisplayDirectIoHappened;

    /// <summary>
    /// This method routes the OPOS DirectIoEvent for LineDisplay of Device to the Forms.Control
    /// </summary>
    /// <param name="eventnumber">Device event number</param>
    /// <param name="pdata">Pointer to event-specific data</param>
    /// <param name="pstring">Pointer to event-specific data for events that return a string</param>
    public static void OnLineDisplayDirectIo(int eventnumber, ref int pdata, ref string pstring)
    {
      var handler = LineDisplayDirectIoHappened;
      if (handler != null) handler(eventnumber, ref pdata, ref pstring);
    }

    /// <summary>
    /// Occurs when DirectIo for MSR of Device has happened.
    /// </summary>
    public static event DirectIoEvent MsrDirectIoHappened;

    /// <summary>
    /// This method routes the OPOS DirectIoEvent for MSR of Device to the Forms.Control
    /// </summary>
    /// <param name="eventnumber">Device event number</param>
    /// <param name="pdata">Pointer to event-specific data</param>
    /// <param name="pstring">Pointer to event-specific data for events that return a string</param>
    public static void OnMsrDirectIo(int eventnumber, ref int pdata, ref string pstring)
    {
      var handler = MsrDirectIoHappened;
      if (handler != null) handler(eventnumber, ref pdata, ref pstring);
    }

    /// <summary>
    /// Occurs when DirectIo for PinPad of Device has happened.
    /// </summary>
    public static event DirectIoEvent PinPadDirectIoHappened;

    /// <summary>
    /// This method routes the OPOS DirectIoEvent for PinPad of Device to the Forms.Control
    /// </summary>
    /// <param name="eventnumber">Device event number</param>
    /// <param name="pdata">Pointer to event-specific data</param>
    /// <param name="pstring">Pointer to event-specific data for events that return a string</param>
    public static void OnPinPadDirectIo(int eventnumber, ref int pdata, ref string pstring)
    {
      var handler = PinPadDirectIoHappened;
      if (handler != null) handler(eventnumber, ref pdata, ref pstring);
    }

    /// <summary>
    /// Occurs when DirectIo for SigCap of Device has happened.
    /// </summary>
    public static event DirectIoEvent SigCapDirectIoHappened;

    /// <summary>
    /// This method routes the OPOS DirectIoEvent for SigCap of Device to the Forms.Control
    /// </summary>
    /// <param name="eventnumber">Device event number</param>
    /// <param name="pdata">Pointer to event-specific data</param>
    /// <param name="pstring">Pointer to event-specific data for events that return a string</param>
    public static void OnSigCapDirectIo(int eventnumber, ref int pdata, ref string pstring)
    {
      var handler = SigCapDirectIoHappened;
      if (handler != null) handler(eventnumber, ref pdata, ref pstring);
    }

    /// <summary>
    /// Occurs when an error has occured on Device.
    /// </summary>
    public static event ErrorEvent DeviceErrorOccured;

    /// <summary>
    /// This method routes the OPOS ErrorEvent to the Forms.Control
    /// </summary>
    /// <param name="resultcode">Device event number</param>
    /// <param name="resultcodeextended">Pointer to event-specific data</param>
    /// <param name="errorlocus">Pointer to event-specific data for events that return a string</param>
    /// <param name="perrorresponse">Pointer to event-specific data for events that return a string</param>
    public static void OnDeviceError(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
    {
      var handler = DeviceErrorOccured;
      // perrorresponse is passed by reference so a handler can set the error response returned to
      // the device.
      if (handler != null) handler(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
    }

        

    /// <summary>
    /// Occurs when an error has occured on MSR device.
    /// </summary>
    public static event ErrorEvent MsrErrorOccured;

    /// <summary>
    /// This method routes the OPOS MsrErrorEvent to the Forms.Control
    /// </summary>
    /// <param name="resultcode">Device event number</param>
    /// <param name="resultcodeextended">Pointer to event-specific data</param>
    /// <param name="errorlocus">Pointer to event-specific data for events that return a string</param>
    /// <param name="perrorresponse">Pointer to event-specific data for events that return a string</param>
    public static void OnMsrErrorOccured(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
    {
      // The retry prompt is shown only when someone is subscribed; with no handler the error
      // produces no message on the display.
      var handler = MsrErrorOccured; 
      if (handler != null)
      {
        // Shows the error message first, then after ClaimTimeout goes back to the swipe prompt,
        // unless a keypad flow has started by then.
        ShowResponse("Card Read Error. Try Again", PleaseSwipe);
        handler(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
      }
    }

    /// <summary>
    /// Occurs when an error has occured on PinPad device.
    /// </summary>
    public static event ErrorEvent PinPadErrorOccured;

    /// <summary>
    /// This method routes the OPOS PinPadErrorEvent to the Forms.Control
    /// </summary>
    /// <param name="resultcode">Device event number</param>
    /// <param name="resultcodeextended">Pointer to event-specific data</param>
    /// <param name="errorlocus">Pointer to event-specific data for events that return a string</param>
    /// <param name="perrorresponse">Pointer to event-specific data for events that return a string</param>
    public static void OnPinPadErrorOccured(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
    {
      var handler = PinPadErrorOccured;
      if (handler != null) handler(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
    }

    /// <summary>
    /// Occurs when an error has occured while capturing a signature.
    /// </summary>
    public static event ErrorEvent SigCapErrorOccured;

    /// <summary>
    /// This method routes the OPOS SigCapErrorEvent to the Forms.Control
    /// </summary>
    /// <param name="resultcode">Device event number</param>
    /// <param name="resultcodeextended">Pointer to event-specific data</param>
    /// <param name="errorlocus">Pointer to event-specific data for events that return a string</param>
    /// <param name="perrorresponse">Pointer to event-specific data for events that return a string</param>
    public static void OnSigCapErrorOccured(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
    {
      var handler = SigCapErrorOccured;
      if (handler != null) handler(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
    }

    #endregion



   
        
  }
}
