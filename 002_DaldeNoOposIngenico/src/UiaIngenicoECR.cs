/*
 * Runs one card payment at a time through the static IngenicoPa facade. Send_PaymentType shows the
 * amount and records whether the sale is credit or debit, and IngePaSubscribe wires up the MSR,
 * PIN pad, error and signature handlers that the device then calls. A swipe is decrypted from
 * track 3 into Track1 and Track2 and validated. For credit the card data goes straight to the
 * CardDataReceived callback; for debit a PIN entry runs first, and its result fills PIN, KSI,
 * DeviceID and EncryptCounter before the same callback fires. Read failures share one attempts
 * counter that asks for a retry and, from the third failure on, asks for the card to be handed
 * over. Clear resets both the device and the cached card fields.
 */
using System;
using System.Timers;
using System.Windows.Threading;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoECR;
using ValnoLia.Client.IngenicoECR.Interfaces;
using ValnoLia.Client.IngenicoApi.Uia;
using System.Globalization;
using MelreVex.Wireless.Client.Cryptography;
using System.Threading;
using System.Linq;

namespace DaldeNo.Opos.Ingenico
{
    /// <summary>
    /// SwipeString is Track1 followed directly by Track2. The four PIN-related arguments are filled
    /// only on the debit path, by ParsePINBlock.
    /// </summary>
    public delegate void CardDataReceived(string SwipeString, string PIN, string KSI, 
        string DeviceID, string EncryptCounter);

    public delegate void TransactionCanceled(CancelReasons reason, string comment);

    public delegate void DeviceStatusChanged(DeviceStatus CurrentStatus, string TextOnTheScreen);

    public delegate void SendSign();

    /// <summary>
    /// The handlers in this class only log the event number and the two ref values; none of them
    /// writes back through the refs.
    /// </summary>
    public delegate void DirectIoEvent(int eventnumber, ref int pdata, ref string pstring);

    public delegate void ErrorEvent(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse);

    public delegate void StatusUpdateEvent(int status);

    public enum ManualEntryStatuses 
    {
        OFF = 0, 
        ON, PAN, EXP, CVV2, CREATETRACKS
    }
   
    public enum CardSources 
    {
        EMV = 0,
        NonEMV
    }

    public enum CcoTypes
    {
        CcoTypeLineDisplay = 0,
        CcoTypeMsr,
        CcoTypePinPad,
        CcoTypeSigCap
    }

    public enum DirectIoFunctions
    {
        DIO_SEND_RAW_DATA = 0,
        DIO_CLEAR_LD = 48,
        DIO_CLEAR_SCREEN = 49,
        DIO_DELETE_FILE = 147,
        DIO_DELETE_RECEIPT_CONTENTS = 53,
        DIO_DEVICE_RESET = 9,
        DIO_DISPLAY_TEXT_AT = 52,
        DIO_FILE_STATUS = 149,
        DIO_GET_CHECKBOX = 18,
        DIO_GET_RADIO = 19,
        DIO_GET_HEALTH_STAT = 13,
        DIO_SET_UIA_VARIABLE = 161,
        DIO_GET_UIA_VARIABLE = 162,
        DIO_RETRIEVE_FILE = 148,
        DIO_RUN_FILE = 146,
        DIO_SAVE_FILE = 145,
        DIO_DEVICE_LIGHT_CONTROL = 166,
        DIO_POSITION_TEXT_CURSOR = 54,
        DIO_TMS_TRIGGER = 239,
        DIO_ACTIVATE = 106,
        DIO_SMARTCARD = 103,
        DIO_UPDATE_POLL_STATE = 512
    }

    /// <summary>
    /// The values are Windows locale identifiers; MsrDataProcess passes the English value 1033 as a
    /// literal rather than through this enum.
    /// </summary>
    public enum LangCodes
    {
        English = 1033,
        Spanish = 2058,
        French = 3084
    }

    public class UiaIngenicoECR
    {
        #region callbacks
        private CardDataReceived OnCardDataReceived;
        private DeviceStatusChanged OnDeviceStatusChange;
        private TransactionCanceled OnCancel;
        private ValnoLia.Client.IngenicoECR.Interfaces.SignatureReceived OnSignatureReceived;
        /// <summary>
        /// Points at SendSignature so the signature can be queued on a dispatcher with BeginInvoke
        /// instead of being built inside the device callback.
        /// </summary>
        private SendSign SndSgn;
        #endregion

        #region PinPad
        /// <summary>
        /// Created with only a callback, so it has no due time and fires only after Change is
        /// called on it; each firing runs Clear.
        /// </summary>
        private System.Threading.Timer OfflineTimer;
        #endregion        

        #region variables
        private ValnoLia.Client.IngenicoECR.PinPadActivityLog Logger;
        private PaymentType CurrentPaymentType;
        private string Track1, Track2, PIN, KSI, DeviceID, EncryptCounter;
        /// <summary>
        /// Set by CheckTrack1 and CheckTrack2 and read by ProcessCardData to decide whether a swipe
        /// is usable.
        /// </summary>
        private bool Track1IsReady, Track2IsReady;
        private string TerminalSerialNumber, TransactionNumber;
        private bool EMVFlow;

        /// <summary>
        /// Receives the scaling ratio before capture and the point array after it, then renders the
        /// image that SendSignature delivers.
        /// </summary>
        private SignProc SignCapturer;
        #endregion
       
        #region Constructor
        /// <summary>
        /// Stores the callbacks and also replaces the static actLogger, so ActLogger always returns
        /// the logger of the most recently constructed instance.
        /// </summary>
        public UiaIngenicoECR(CardDataReceived CardDataReceived, TransactionCanceled Canceled, 
            ValnoLia.Client.IngenicoECR.Interfaces.SignatureReceived SignatureReceived,
            DeviceStatusChanged StatusChanged, ValnoLia.Client.IngenicoECR.PinPadActivityLog AbsLogger)
        {
            Logger = AbsLogger;
            actLogger = Logger;
            OnCardDataReceived = CardDataReceived;
            OnCancel = Canceled;
            OnSignatureReceived = SignatureReceived;
            OnDeviceStatusChange = StatusChanged;
            SndSgn = new SendSign(SendSignature);
            SignCapturer = new SignProc();
            Logger.WriteToEventLog("(uiaEcr1) UIA IngenicoECR Constructor 1");
            OfflineTimer = new System.Threading.Timer(new TimerCallback(OfflineTimerEvent));
        }

        private void OfflineTimerEvent(object state)
        {
           Clear();
        }
        #endregion

        #region Deconstructor
        /// <summary>
        /// Runs on the finalizer thread, and both calls act on the shared static IngenicoPa state
        /// rather than on anything owned by this instance alone.
        /// </summary>
        ~UiaIngenicoECR()
        {
            Logger.WriteToEventLog("(uiaEcr30) ~IngenicoECR()");
            Clear();
            Release();
        }
        #endregion

        #region Public access to logger for other classes
        private static ValnoLia.Client.IngenicoECR.PinPadActivityLog actLogger;
        public static ValnoLia.Client.IngenicoECR.PinPadActivityLog ActLogger
        {
            get { return actLogger; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns an empty string on success and error text otherwise. If initialization never
        /// succeeded, ReleaseAll is skipped and the initialization error is returned instead.
        /// </summary>
        public virtual string Release()
        {
            if (!IngenicoPa.Healthy)
            {
                Logger.WriteToEventLog("#Ecr Initilatization failed: " + IngenicoPa.InitErrText);
                return IngenicoPa.InitErrText;
            }

            string Res = IngenicoPa.ReleaseAll();
            if (string.IsNullOrEmpty(Res))
            {
                return "";
            }
            Logger.WriteToEventLog("#Ecr Releasing failed: " + Res);
            return Res;
        }

        /// <summary>
        /// Resets the device first, then the cached card fields. The attempts counter is not reset
        /// here.
        /// </summary>
        public void Clear()
        {
            IngenicoPa.CLearAll();
            ClearCardData();
        }

        /// <summary>
        /// Always true, so Send_SignatureRequest effectively gates only on the payment type.
        /// </summary>
        public bool SupportsSignatureCapture
        {
            get { return true; }
        }

        /// <summary>
        /// Resetting CurrentPaymentType to Unknown means that a swipe arriving before the next
        /// Send_PaymentType takes the non-debit path in MsrDataProcess, and
        /// IsRequiredSignatureCapture reports false.
        /// </summary>
        private void ClearCardData()
        {
            Track1 = string.Empty;
            Track2 = string.Empty;
            PIN = string.Empty;
            KSI = string.Empty;
            DeviceID = string.Empty;
            EncryptCounter = string.Empty;
            Track1IsReady = false;
            Track2IsReady = false;
            TerminalSerialNumber = string.Empty;
            TransactionNumber = string.Empty;
            CurrentPaymentType = PaymentType.Unknown;
        }

        #region IEcr5
        /// <summary>
        /// Total width of the padded amount string on the line display.
        /// </summary>
        protected int DisplayChartsWidth = 21;
        public void Send_PaymentType(PaymentType PaymType, decimal amount)
        {
            int res = 0;
            Logger.WriteToEventLog(string.Format("(uiaEcr14) Send_PaymentType PaymType ={0}, " +
                "amount = {1}", PaymType, amount));
            // For example, 1234.5 formats as "$1,234.50" (9 characters) and is padded with 12
            // leading spaces to 21.
            string strAmount = "$" + amount.ToString("n", new CultureInfo("en-US"));
            strAmount = strAmount.PadLeft(DisplayChartsWidth, ' ');
            // Set before any screen call, so it stays true even if the display calls below fail.
            IngenicoPa.FlowStarted = true;

            // The return codes are summed so one check covers all three calls. On a nonzero sum
            // the method returns before CurrentPaymentType is updated, so the previous value stays
            // in place.
            res = IngenicoPa.ClearScreen(CcoTypes.CcoTypeLineDisplay);
            IngenicoPa.TranzInfo = "TRANSACTION AMOUNT: " + strAmount;
            res += IngenicoPa.DisplayText(IngenicoPa.TranzInfo, 0);
            res += IngenicoPa.DisplayBottom(IngenicoPa.PleaseSwipe, false);
            if (res != 0)
            {
                Logger.WriteToEventLog(string.Format("(uiaEcr14) ErrorCode ={0}", res));
                return;
            }
            // Payment types other than Credit and Debit leave CurrentPaymentType unchanged.
            switch (PaymType)
            {
                default: break;
                     
                case PaymentType.Credit:
                   CurrentPaymentType = PaymentType.Credit;
                   break;

                case PaymentType.Debit:
                    CurrentPaymentType = PaymentType.Debit;
                    break;
            }
        }

        private bool CheckTrack1()
        {
            // A usable track 1 must be longer than 17 characters and contain the '%', '^' and '?'
            // markers. A failed track is emptied so that it adds nothing to the SwipeString.
            Track1IsReady = !string.IsNullOrEmpty(Track1) && Track1.Length > 17 
                           && Track1.IndexOf('%') != -1
                           && Track1.IndexOf('^') != -1 && Track1.IndexOf('?') != -1;
            if (!Track1IsReady)
            {
                Track1 = string.Empty;
                //If DEBIT doesn't include track1 in algorithm is not encripted.
                //So if swipe doesn't include track1 treat it as CREDIT
                if (CurrentPaymentType == PaymentType.Debit)
                    Track1IsReady = true;
            }
            return Track1IsReady;
        }

        private bool CheckTrack2()
        {
            // A usable track 2 must be longer than 11 characters and contain ';', '=' and '?'.
            // ParseTracks prepends the ';' itself, so after a successful split only the length,
            // '=' and '?' checks can fail.
            Track2IsReady = !string.IsNullOrEmpty(Track2) && Track2.Length > 11 &&
                            Track2.IndexOf(';') != -1 && Track2.IndexOf('=') != -1
                            && Track2.IndexOf('?') != -1;
            if (!Track2IsReady)
            {
               Track2 = string.Empty;
            }
            return Track2IsReady;
        }

        /// <summary>
        /// Each handler is removed before it is added, so repeated calls leave exactly one
        /// subscription per event. Both PIN pad errors and general device errors go to
        /// OnDeviceError.
        /// </summary>
        public void IngePaSubscribe()
        {
            IngenicoPa.MsrDirectIoHappened -= new DirectIoEvent(OnMsrDirectIo);
            IngenicoPa.MsrDirectIoHappened += new DirectIoEvent(OnMsrDirectIo);


            IngenicoPa.MsrDataRecieved -= new StatusUpdateEvent(OnMsrDataRecieved);
            IngenicoPa.MsrDataRecieved += new StatusUpdateEvent(OnMsrDataRecieved);
            
            IngenicoPa.PinPadDataRecieved -= new StatusUpdateEvent(OnPinPadDataRecieved);
            IngenicoPa.PinPadDataRecieved += new StatusUpdateEvent(OnPinPadDataRecieved);
            
            IngenicoPa.PinPadDirectIoHappened -= new DirectIoEvent(OnPinPadDirectIo);
            IngenicoPa.PinPadDirectIoHappened += new DirectIoEvent(OnPinPadDirectIo);


            IngenicoPa.MsrErrorOccured -= new ErrorEvent(OnMsrDeviceError);
            IngenicoPa.MsrErrorOccured += new ErrorEvent(OnMsrDeviceError);

            IngenicoPa.PinPadErrorOccured -= new ErrorEvent(OnDeviceError);
            IngenicoPa.PinPadErrorOccured += new ErrorEvent(OnDeviceError);

            IngenicoPa.DeviceErrorOccured -= new ErrorEvent(OnDeviceError);
            IngenicoPa.DeviceErrorOccured += new ErrorEvent(OnDeviceError);


            SigCapReSubscribe();
        }

        public void SigCapReSubscribe()
        {
            IngenicoPa.SigCapDataRecieved -= new StatusUpdateEvent(OnSigCapDataRecieved);
            IngenicoPa.SigCapDataRecieved += new StatusUpdateEvent(OnSigCapDataRecieved);

            IngenicoPa.SigCapDirectIoHappened -= new DirectIoEvent(OnSigCapDirectIoHappened);
            IngenicoPa.SigCapDirectIoHappened += new DirectIoEvent(OnSigCapDirectIoHappened);
        }

        /// <summary>
        /// Adds without removing first, so calling this after IngePaSubscribe without a matching
        /// MsrUnSubscribe makes each MSR event run the handler twice.
        /// </summary>
        public void MsrSubscribe()
        {
            IngenicoPa.MsrDirectIoHappened += new DirectIoEvent(OnMsrDirectIo);
            IngenicoPa.MsrDataRecieved += new StatusUpdateEvent(OnMsrDataRecieved);
        }
        public void MsrUnSubscribe()
        {
            IngenicoPa.MsrDirectIoHappened -= new DirectIoEvent(OnMsrDirectIo);
            IngenicoPa.MsrDataRecieved -= new StatusUpdateEvent(OnMsrDataRecieved);
        }

        private void OnPinPadDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            Logger.WriteToEventLog(string.Format("PinPad directIO resieved with eventnumber = {0}, pdata = {1}, pstring = {2}",
                eventnumber, pdata, pstring));
        }

        /// <summary>
        /// Status 1 means PIN entry succeeded. The EFT transaction is ended before the PIN block is
        /// read and the card data is delivered; any other status counts as a failed attempt.
        /// </summary>
        private void OnPinPadDataRecieved(int status)
        {
            Logger.WriteToEventLog(string.Format("PinPad data resieved with status  = {0}", status));
            if (status == 1)
            {
                IngenicoPa.EndEftTransaction(0);
                ParsePINBlock();
                ProcessCardData();
            }
            else
                CheckAttempts();
        }

        private int attempts = 0;
        /// <summary>
        /// With incr true it counts a failure: failures 1 and 2 show "Try Again", and failure 3 and
        /// later show "Hand Card to Cashier" and return false. With incr false it resets the
        /// counter to 0 after a successful read.
        /// </summary>
        private bool CheckAttempts(bool incr = true)
        {
            if (incr)
            {
                attempts++;
                //We have failed two times to read data
                //force user to hand a card to center
                if (attempts > 2)
                {
                    IngenicoPa.ShowResponse("Please Hand Card to Cashier", IngenicoPa.PleaseSwipe);
                    return false;
                }
                else
                {
                    IngenicoPa.ShowResponse("Card Read Error. Try Again", IngenicoPa.PleaseSwipe);
                }
                return true;
            }
            attempts = 0;
            return true;
        }

        /// <summary>
        /// Track 3 carries base64 text that Crypto decrypts into "track1;track2". Bad base64, a
        /// decryption error or a result without a second part is caught and logged, and the track
        /// fields then keep whatever they held before. Track 2 is preferred; track 1 is accepted
        /// only when it is non-empty, so the debit override in CheckTrack1 alone does not pass
        /// here. A total failure counts one attempt.
        /// </summary>
        private bool ParseTracks()
        {
            try
            {
                byte[] sw3 = Convert.FromBase64String(IngenicoPa.Msr.Track3Data);

                //desrypt track 3 encrpyted with Standart tables
                Crypto cp = new Crypto();
                string decrTracks = cp.Decrypt(sw3);
                //split
                var tracks = decrTracks.Split(';');
                Track1 = tracks[0];
                Track2 = ";" + tracks[1];
            }
            catch (Exception ex)
            {
                Logger.WriteToEventLog("Bad encrypted track 3");
                Logger.WriteToEventLog(ex.ToString());
            }

            if (CheckTrack2())
            {
                return true;
            }
            Logger.WriteToEventLog("Bad track 2 " + Track2);

            if (CheckTrack1() && !string.IsNullOrEmpty(Track1))
            {
                return true;
            }
            Logger.WriteToEventLog("Bad track 1 " + Track1);
            CheckAttempts();
            return false;
        }

        private void OnSigCapDirectIoHappened(int eventnumber, ref int pdata, ref string pstring)
        {
            Logger.WriteToEventLog(string.Format("SigCap directIO resieved with eventnumber = {0}, pdata = {1}, pstring = {2}",
                eventnumber, pdata, pstring));
        }

        /// <summary>
        /// Any error reported here is passed on as DeviceStatus.Offline, with the formatted codes
        /// as the screen text.
        /// </summary>
        private void OnDeviceError(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
        {
            String ErrorMessage = String.Format("resultcode={0}, resultcodeextended = {1}, errorlocus = {2}, perrorresponse = {3}",
                resultcode, resultcodeextended, errorlocus, perrorresponse);
            Logger.WriteToEventLog("(uiaEcr24) OnDeviceError " + ErrorMessage, false);
            if (OnDeviceStatusChange != null)
            {
                OnDeviceStatusChange(DeviceStatus.Offline, ErrorMessage);
            }
        }

        /// <summary>
        /// An MSR error also counts as a failed read, so repeated reader errors lead to the
        /// hand-card prompt.
        /// </summary>
        private void OnMsrDeviceError(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
        {
            OnDeviceError(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
            CheckAttempts();
            
        }
        #region Callbacks
        /// <summary>
        /// Capture is ended first whatever the status. Only status 1 is accepted; any other status
        /// sends null for both signature values.
        /// </summary>
        private void OnSigCapDataRecieved(int status)
        {
            Logger.WriteToEventLog("(uiaEcr23) OnSigCapDataRecieved - status = " + status, false);
            IngenicoPa.EndCapture();       
            if (status != 1)
            {
                string res1 = "Signature has been canceled";
                IngenicoPa.DisplayBottom(res1, true);
                Logger.WriteToEventLog("(uiaEcr23) OnSigCapDataRecieved  - " + res1, false);
                if (OnSignatureReceived != null)
                    OnSignatureReceived(null, null);
            }
            else
            {
                IngenicoPa.DisplayBottom("Signature accepted", true);
                SignCapturer.SetPoints(IngenicoPa.PointArray());
                if (OnSignatureReceived != null)
                {
                    // CurrentDispatcher belongs to the thread raising this event, so SendSignature
                    // runs only if that thread pumps a dispatcher loop.
                    Dispatcher cd = Dispatcher.CurrentDispatcher;
                    cd.BeginInvoke(SndSgn);
                }
            }     

        }

        /// <summary>
        /// Renders the stored points and passes the tuple's two items as the callback's two
        /// arguments.
        /// </summary>
        private void SendSignature()
        {
            var res = SignCapturer.GetSignatureImage();
            OnSignatureReceived(res.Item1, res.Item2);
        }

        private void OnMsrDataRecieved(int status)
        {
            Logger.WriteToEventLog("(uiaEcr25) OnMsrDataRecieved - status = " + status, false);
            MsrDataProcess(status);
        }

        private void MsrDataProcess(int status)
        {
            // Short-circuit evaluation skips ParseTracks when status is 0. Either failure clears
            // the state and cancels with FailedDevice.
            if (status == 0 || !ParseTracks())
            {
                Clear();
                OnCancel(CancelReasons.FailedDevice, string.Empty);
                return;
            }

            if (CurrentPaymentType == PaymentType.Debit)
            {
                // Debit cards need a PIN. The account number comes from the raw Msr.Track2Data
                // rather than the decrypted Track2, and the card data is delivered later by
                // OnPinPadDataRecieved instead of here.
                int iRes = IngenicoPa.BeginEftTransaction(1, 1033, GetAccNum(IngenicoPa.Msr.Track2Data), "DUKPT", 5);
                if (iRes != IngenicoPa.EReady || !IngenicoPa.EnablePinEntry())
                {
                    Clear();
                    Logger.WriteToEventLog("(uiaEcr26) BeginEftTransaction - status = " + iRes);
                    OnCancel(CancelReasons.FailedDevice, string.Empty);
                    return;
                }
            }
            else//credit
            {
                // Any non-debit type, including Unknown, delivers the card data immediately.
                ProcessCardData();
            }
        }

        /// <summary>
        /// Static, so all instances share it. Any value above 5 wraps to 0, so incrementing cycles
        /// 0 through 5; negative values are stored unchanged.
        /// </summary>
        public static int KeyIndex
        {
            get { return keyIndex; }
            set 
            {
                keyIndex = value;
                if (keyIndex > 5)
                    keyIndex = 0;
            }
        }

        private static int keyIndex = 0;

        /// <summary>
        /// Returns everything before the first '=', or the whole string if there is none. For
        /// ";1234=5678?" it yields ";1234".
        /// </summary>
        private string GetAccNum(string track)
        {
            return track.Split('=').First();
        }

        private void OnMsrDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            Logger.WriteToEventLog(string.Format("Msr directIO resieved with eventnumber = {0}, pdata = {1}, pstring = {2}",
                eventnumber, pdata, pstring));
        }
        #endregion

        /// <summary>
        /// Any response other than Approved is shown as Declined.
        /// </summary>
        public void Send_TransResponce(TransactionResponce TranResponce)
        {
            string AnswerType = TranResponce == TransactionResponce.Approved ? "Approved" : "Declined";
            string logText = string.Format("TerminalSerialNumber = {0}, TransactionNumber = {1}, Date{2}, {3}",
                TerminalSerialNumber, TransactionNumber, DateTime.Now.ToString("yyMMdd"), AnswerType);
            Logger.WriteToEventLog("(uiaEcr15) Send_TransResponce " + logText);
            IngenicoPa.ShowResponse(AnswerType, "ATT");

        }
        /// <summary>
        /// AdditionalSecurityInformation is split by position: characters 0–9 are KSI, 10–14 are
        /// DeviceID and 15–19 are EncryptCounter. A string shorter than 20 characters makes
        /// Substring throw.
        /// </summary>
        private void ParsePINBlock() //40 symbols length
        {
            string KsiString = IngenicoPa.PinPad.AdditionalSecurityInformation;
            PIN = IngenicoPa.PinPad.EncryptedPIN;
            KSI = KsiString.Substring(0, 10);
            DeviceID = KsiString.Substring(10, 5);
            EncryptCounter = KsiString.Substring(15, 5);
        }

        /// <summary>
        /// An empty part rejects the PIN data and also resets CurrentPaymentType to Unknown through
        /// ClearCardData.
        /// </summary>
        private bool CheckPinValues()
        {
            if (string.IsNullOrEmpty(PIN) || string.IsNullOrEmpty(KSI) || string.IsNullOrEmpty(DeviceID)
                || string.IsNullOrEmpty(EncryptCounter))
            {
                Display("The data is incorect");
                ClearCardData();
                return false;
            }
            return true;
        }

        private void Display(string msg)
        {
            IngenicoPa.DisplayText(msg, 0);
        }

        /// <summary>
        /// One valid track is enough. Debit also needs all four PIN parts, and CheckPinValues is
        /// evaluated only for debit because of the short-circuit. A rejection counts an attempt; a
        /// success resets the counter before the display shows processing.
        /// </summary>
        private void ProcessCardData()
        {
            if (OnCardDataReceived == null)
            {
                Logger.WriteToEventLog("(uiaEcr20) OnCardDataReceived is not set", false);
                return;
            }
            bool DataIsReady = Track2IsReady || Track1IsReady;
            DataIsReady = DataIsReady && (CurrentPaymentType != PaymentType.Debit || CheckPinValues());
            if (!DataIsReady)
            {
                CheckAttempts();/*Will show error if attempts is high than 2*/
                return;
            }

            CheckAttempts(false);

            IngenicoPa.Processing();
            Logger.WriteToEventLog("(uiaEcr20) OnCardDataReceived (ProcessCardDara)", false);
            OnCardDataReceived(Track1 + Track2, PIN, KSI, DeviceID, EncryptCounter);
        }

        /// <summary>
        /// Only credit sales capture a signature. Signature capture is reset and its handlers are
        /// re-subscribed before the ratio is set and capture begins. The result arrives later
        /// through OnSigCapDataRecieved, and a start error is only logged.
        /// </summary>
        public void Send_SignatureRequest(int sigwidth, int sigheight, float scaleratio)
        {
            Logger.WriteToEventLog("(uiaEcr16) Send_SignatureRequest");
            if (SupportsSignatureCapture && CurrentPaymentType == PaymentType.Credit)
            {
                IngenicoPa.ResetSigCap();
                SigCapReSubscribe();
                SignCapturer.SetRatio(sigwidth, sigheight, scaleratio);
                int res = IngenicoPa.BeginCapture();
                if (res != IngenicoPa.EReady)
                {
                    Logger.WriteToEventLog("(uiaEcr16) SignatureRequest Error " + res);
                }
            }
        }
        /// <summary>
        /// OnSigCapDataRecieved also calls EndCapture, so this call is needed only to stop a
        /// capture that has not finished.
        /// </summary>
        public void Send_StopSignatureCaptureProcess()
        {
            Logger.WriteToEventLog("(uiaEcr17) Send_StopSignatureCaptureProcess");
            IngenicoPa.EndCapture();

        }

        /// <summary>
        /// True only while the current payment type is Credit, matching the condition in
        /// Send_SignatureRequest.
        /// </summary>
        public bool IsRequiredSignatureCapture 
        {
            get { return CurrentPaymentType == PaymentType.Credit;  }
        }
 
        #endregion
        #endregion
    }
}
