/*
 * Adapts an Ingenico UPP device API to the AbstractPinPad contract used by sales code. The COM
 * constructor stores the serial settings and calls InitCom, which builds an IngenicoUppApi wired
 * to four callbacks (card data, cancel, signature, device status) and applies its EMV terminal
 * capabilities. Those callbacks write card, PIN and signature data into base-class fields and move
 * the shared status through SetStatus, which the rest of the class and its callers read back.
 * Initialize must run after construction to connect and validate the device, and Reset
 * disconnects, rebuilds the API and reconnects. A sale starts the device with SwipeCard, reports
 * through Purchase, Return or their voids, and ProcessGatewayResponse passes the host's approval
 * or decline to the device.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Linq;

using ValnoLia.Common.Enums;
using ValnoLia.Common;
using ValnoLia.Client.IngenicoApi;

using ValnoLia.Documents.UI;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Client.IngenicoApi.Upp;
using System.Linq.Expressions;
using ValnoLia.Client.IngenicoApi.Interfaces;

namespace MelreVex.Wireless.Client.Sales
{
    public class UppIngenicoPinPad : AbstractPinPad
    {
        /// <summary>
        /// Device API instance, replaced each time InitCom runs; the protected constructor leaves
        /// it null, which the null-checking members below turn into false or no action.
        /// </summary>
        protected IPinPadApi ingenicoApi;
        /// <summary>
        /// Signature area size sent with BigSignatureScaleRatio in both signature request methods.
        /// </summary>
        private const int BaseSignatureWidth = 270;
        private const int BaseSignatureHeight = 50;
        private const float BigSignatureScaleRatio = 2.0f;

        // COM port settings
        private int _COMBaudRate;
        /// <summary>
        /// Serial settings taken from the COM constructor and read by InitCom when it creates the
        /// API, so they must be set before InitCom runs.
        /// </summary>
        private string _COMParity;
        private float _COMStopBits;
        private int _COMDataBits;
        // 2.13.3 added
        private int _COMWriteReadTimeout;

        private int _USBVendorId;
        private int _USBProductId;

        /// <summary>
        /// Raised from OnSignatureReceived, and only when a handler exists and both images are
        /// non-null.
        /// </summary>
        public event SignatureReceived SignatureReceivedEvent;


        /// <summary>
        /// Does not call InitCom, so ingenicoApi is not created here.
        /// </summary>
        protected UppIngenicoPinPad(string port, string gatewayid, int pinpadid)
            : base(port, gatewayid, pinpadid)
        {
        }

        public UppIngenicoPinPad(
            string port,
            string gatewayid,
            int pinpadid,
            int COMBaudRate,
            string COMParity,
            float COMStopBits,
            int COMDataBits,
            int COMWriteReadTimeout)
            : base(port, gatewayid, pinpadid)
        {
            Logger.WriteToEventLog("(in_pp#1) IngenicoPinPad (COM - constructor) 1\nid: " + ID.ToString());
            // Strips colons from the port name, e.g. "COM3:" becomes "COM3", before InitCom passes
            // it to the API.
            _Port = _Port.Replace(":", "");

            // Stored first because InitCom reads these fields to build the API.
            _COMBaudRate = COMBaudRate;
            _COMParity = COMParity;
            _COMStopBits = COMStopBits;
            _COMDataBits = COMDataBits;
            // 2.13.3
            _COMWriteReadTimeout = COMWriteReadTimeout;
            InitCom(pinpadid);
            Logger.WriteToEventLog("(in_pp#2) IngenicoPinPad (COM - constructor) 2");

        }

        /// <summary>
        /// Sets model id and name, disposes any earlier API, creates a new one with this instance's
        /// callbacks and COM settings, then applies the new API's EMV terminal capabilities.
        /// </summary>
        public void InitCom(int pinpadID)
        {
            _ID = pinpadID;
            _SupportsDebitCards = true;
            // Model ids other than Lane/3000 and Lane/5000 leave _Name as it was.
            switch (pinpadID)
            {
                case (int)EPinPadModelID.SE_LANE_3000:
                    _Name = "Ingenico Lane/3000";
                    break;
                case (int)EPinPadModelID.SE_LANE_5000:
                    _Name = "Ingenico Lane/5000";
                    break;
            }
            // Reset calls InitCom again, so an API from a previous call is disposed before being
            // replaced.
            if (ingenicoApi != null)
            {
                ((IDisposable)ingenicoApi).Dispose();
            }

            // The first argument is true only for the Lane/5000 model.
            ingenicoApi = new IngenicoUppApi(pinpadID == (int)EPinPadModelID.SE_LANE_5000,
                _Port,
                new CardDataReceived(OnCardDataReceived),
                new TransactionCanceled(OnCancel),
                new SignatureReceived(OnSignatureReceived),
                new DeviceStatusChanged(OnDeviceStatusChanged),
                _COMBaudRate,
                _COMParity,
                _COMStopBits,
                _COMDataBits,
                _COMWriteReadTimeout, Logger);
            // Each newly created API gets its own subscription to the shared static fallback
            // handler.
            ingenicoApi.OnEmvFallback += AbstractPinPad.OnEmvFallback;
            ingenicoApi.IsPinBypassedAllowed = IsPinBypassedAllowed;

            // 2.14.1 apply Terminal Capabilities
            ApplyEmvTerminalCapabilities(
                ingenicoApi.EmvTerminalCapabilitiesCredit,
                ingenicoApi.EmvTerminalCapabilitiesDebit);
        }

        /// <summary>
        /// Re-applies the credit and debit capabilities from the current API without rebuilding it;
        /// ingenicoApi must already exist.
        /// </summary>
        public override void RereadProperties()
        {
            // 2.14.1 apply Terminal Capabilities
            ApplyEmvTerminalCapabilities(
                ingenicoApi.EmvTerminalCapabilitiesCredit,
                ingenicoApi.EmvTerminalCapabilitiesDebit);
        }

        /// <summary>
        /// These getters answer false when no API exists and otherwise pass the API's value
        /// through.
        /// </summary>
        public override bool SupportsSignatureCapture
        {
            get
            {
                return ingenicoApi != null && ingenicoApi.SupportsSignatureCapture;
            }
        }

        public override bool CardInserted
        {
            get
            {
                return ingenicoApi != null && ingenicoApi.CardInserted;
            }
        }

        public override bool PinPadOffline
        {
            get
            {
                return ingenicoApi != null && ingenicoApi.PinPadOffline;
            }
        }

        public override bool IsRequiredSignatureCapture
        {
            get
            {
                return ingenicoApi != null && ingenicoApi.IsRequiredSignatureCapture;
            }
        }

        /// <summary>
        /// The getter is the base value only; the setter also switches the API's payment type, true
        /// giving DEBIT and false giving CREDIT.
        /// </summary>
        public override bool IsDebitCardProcessed
        {
            get { return base.IsDebitCardProcessed; }
            set
            {
                base.IsDebitCardProcessed = value;
                ingenicoApi.PaymentType = value ? PaymentType.DEBIT : PaymentType.CREDIT;
            }
        }

        public override bool NeedRemoveCard
        {
            get { return ingenicoApi.NeedRemoveCard; }
        }

        /// <summary>
        /// Drops incoming card data while the status is return-by-device, idle or remove-card, so
        /// data arriving in those states leaves the stored card fields unchanged.
        /// </summary>
        private void OnCardDataReceived(string SwipeString, string PIN, string KSI, string DeviceID, string EncryptCounter, bool ContactlessPayment, bool EMVPayment, string EMVData, string taKeyId, string taEncryptedBlock, bool isPinBypassed, string cvm)
        {
            if (StatusID == (int)EEMVPurchaseState.ReturnByDevice ||
                StatusID == (int)EDeviceStatus.IDLE ||
                StatusID == (int)EDeviceStatus.REMOVE_CARD)
                return;

            // The swipe string is parsed through ManualEnterSwipe with the current card type; the
            // remaining values are stored as received.
            ManualEnterSwipe(_CardType, SwipeString);
            _PIN = PIN;
            _KSI = KSI;
            _DeviceID = DeviceID;
            _EncryptCounter = EncryptCounter;
            _ContactlessPayment = ContactlessPayment;
            _EMVPayment = EMVPayment;
            _EMVData = EMVData;
            _taKeyId = taKeyId;
            _taEncryptedBlock = taEncryptedBlock;
            _isPinBypassed = isPinBypassed;
            _cvm = cvm;
        }

        /// <summary>
        /// Maps each device cancel reason to status changes; most reasons also clear card data.
        /// </summary>
        protected void OnCancel(CancelReasons reason, string comment)
        {
            if (reason == CancelReasons.CRCFailed)
            {
                // Two status changes in order: the CRC error is reported first, then the status
                // moves to PLEASE_WAIT after card data is cleared.
                SetStatus((int)EPinpadRequestStatus.UAP_CRC_ERROR_CODE);
                ClearCardData();
                SetStatus((int)EDeviceStatus.PLEASE_WAIT);
            }
            else if (reason == CancelReasons.Timeout)
            {
                // A timeout keeps any card data and only moves the status to PINPAD_INIT.
                SetStatus((int)EDeviceStatus.PINPAD_INIT);
            }
            else if (reason == CancelReasons.Cancel)
            {
                ClearCardData();
                SetStatus((int)EDeviceStatus.CANCELED);
            }
            else if (reason == CancelReasons.EMVFallbackNotSupported)
            {
                ClearCardData();
                SetStatus((int)EDeviceStatus.INCORRECT_CARD, comment);
            }
            else if (reason == CancelReasons.EMVCardNotapproved)
            {
                ClearCardData();
                SetStatus((int)EDeviceStatus.INCORRECT_CARD, "EMV card is not accepted. Prompt customer to use non-EMV card.");
            }
            else if (reason == CancelReasons.FallBackNotAllowed)
            {
                ClearCardData();
                SetStatus((int)EDeviceStatus.INCORRECT_CARD, "Fallback is not supported by the card brand.");
            }
            else if (reason == CancelReasons.RemoveCardPrematurely)
            {
                ClearCardData();
                // Premature removal is reported with the EMV state RejectedByCard rather than a
                // device status.
                SetStatus((int)EEMVPurchaseState.RejectedByCard, "Card Removed Prematurely. Transaction Cancelled.");
            }
            else if (reason == CancelReasons.CardBlocked)
            {
                ClearCardData();
                SetStatus((int)EDeviceStatus.INCORRECT_CARD, "Card/Application Blocked.");
            }
            else 
            {
                // The swipe-request check is taken before base.CancelOperation changes the status;
                // if it held, a new swipe starts with the stored card type and EMV flags and with
                // sendConfig and auth false.
                bool isTimeout = StatusID == (int)EDeviceStatus.SWIPE_CARD_REQUEST;
                base.CancelOperation(false);
                if (isTimeout)
                    SwipeCard(_CardType, _IsEmvEnabled, _AllowEmvCards, false, false);
            }
        }

        /// <summary>
        /// Stores both images, then reports SIGNATURE_RECEIVED followed by IDLE before notifying
        /// event subscribers.
        /// </summary>
        protected void OnSignatureReceived(byte[] SignatureImage, byte[] BigSignatureImage)
        {
            _Signature = SignatureImage;
            _BigSignature = BigSignatureImage;
            SetStatus((int)EDeviceStatus.SIGNATURE_RECEIVED);
            SetStatus((int)EDeviceStatus.IDLE);

            if (SignatureReceivedEvent != null && SignatureImage != null && BigSignatureImage != null)
                SignatureReceivedEvent(SignatureImage, BigSignatureImage);
        }
        
        private void OnSsnReceived(string ssn)
        {
            _SSN = ssn;
            SetStatus((int)EDeviceStatus.SSN_RECEIVED);
            SetStatus((int)EDeviceStatus.IDLE);
        }

        // 2.24.1
        protected void OnDeviceStatusChanged(DeviceStatus CurrentStatus, string TextOnTheScreen)
        {
            // Only replaces the prompt text, keeping the same status id, when a swipe is awaited
            // and the device reports InsertCard.
            if (StatusID == (int)EDeviceStatus.SWIPE_CARD_REQUEST &&
                CurrentStatus == DeviceStatus.InsertCard)
                SetStatus(StatusID, ResManager.GetString(ResourceMessage.pleaseSwipeOrInsertCard));
        }

        /// <summary>
        /// Does nothing when already connected; _isConnected becomes true only if both Connect and
        /// ValidateDevice succeed, and a validation failure shows the API's message in a modal stop
        /// box.
        /// </summary>
        public override void Initialize()
        {
            if (_isConnected)
                return;

            Logger.WriteToEventLog("(in_pp#3) Initialize 1");
            SetStatus((int)EPinpadRequestStatus.UAP_CONNECTING);

            bool connected = false;
            if (ingenicoApi.Connect())
            {
                string deviceNotSupoortedMsg;
                if (((IngenicoApiBase)ingenicoApi).ValidateDevice(out deviceNotSupoortedMsg))
                {
                    SetStatus((int)EPinpadRequestStatus.UAP_CONNECTED);
                    connected = true;
                }
                else
                {
                    SetStatus((int)EPinpadRequestStatus.UAP_DISCONNECTED);
                    MessageBox.Show(deviceNotSupoortedMsg, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                SetStatus((int)EPinpadRequestStatus.UAP_DISCONNECTED);
            }

            _isConnected = connected;
            Logger.WriteToEventLog("(in_pp#4) Initialize 2 Connected: " + connected.ToString());
        }

        /// <summary>
        /// Does nothing when not connected; sends the offline screen before disconnecting, then
        /// clears the flag and runs the base disconnect.
        /// </summary>
        public override void Disconnect()
        {
            if (!_isConnected)
                return;

            Logger.WriteToEventLog("(in_pp#5) Disconnect 1");
            if (ingenicoApi != null)
            {
                ingenicoApi.SendOffline();
                ingenicoApi.Disconnect();
            }
            Logger.WriteToEventLog("(in_pp#6) Disconnect 2");
            _isConnected = false;
            base.Disconnect();
        }


        public override void SendOffline()
        {
            Logger.WriteToEventLog("(in_pp#5) SendOffline 1");
            if (ingenicoApi != null)
            {
                ingenicoApi.SendOffline();
            }
        }

        /// <summary>
        /// Disconnect clears _isConnected, so the closing Initialize really reconnects; for
        /// Lane/3000 and Lane/5000 the constructor steps are repeated to rebuild the API, while
        /// other ids keep the existing API.
        /// </summary>
        public override void Reset()
        {
            Disconnect();
            switch (_ID)
            {
                case (int)EPinPadModelID.SE_LANE_3000:
                case (int)EPinPadModelID.SE_LANE_5000:
                    Logger.WriteToEventLog("(in_pp#1) IngenicoPinPad (COM - constructor) 1\nid: " + ID.ToString());
                    // Has no effect on a port already stripped by the constructor.
                    _Port = _Port.Replace(":", "");
                    InitCom(_ID);
                    Logger.WriteToEventLog("(in_pp#2) IngenicoPinPad (COM - constructor) 2");
                    break;
                default:
                    break;
            }
            Initialize();
        }

        /// <summary>
        /// Clears DeviceIsInOperation, sends a reset and polls up to 300 times with 10 ms sleeps
        /// (about 3 seconds plus message handling) for the API to set the flag again; DoEvents
        /// keeps the UI message loop running while waiting.
        /// </summary>
        public override bool IsPinpadActive()
        {
            if (ingenicoApi != null)
            {
                ingenicoApi.DeviceIsInOperation = false;
                ingenicoApi.SendReset();
                for (int i = 0; i < 300; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    if (ingenicoApi.DeviceIsInOperation)
                        return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        public override void AddTextLine(string text)
        {
            ingenicoApi.AddTextLine(text);
        }

        public override void ClearTextLines()
        {
            ingenicoApi.ClearTextLines();
        }

        /// <summary>
        /// Runs a WMI query on the local machine and returns the named property of the first result
        /// cast to T, or default(T) when there are no results; a ManagementException is rethrown
        /// wrapped with a message.
        /// </summary>
        internal static T RunQuery<T>(string wql, string key)
        {
            var connectionOptions = new ConnectionOptions();
            var managementScope = new ManagementScope(@"\\localhost", connectionOptions);
            var objectQuery = new ObjectQuery(wql);
            // The using statement covers the whole try/catch, so the searcher is disposed on both
            // return and exception.
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            try
            {
                using (ManagementObjectCollection results = searcher.Get())
                {
                    if (results.Count == 0)
                        return default(T);

                    return (T)results.Cast<ManagementObject>().FirstOrDefault()[key];
                }
            }
            catch (ManagementException ex)
            {
                throw new Exception("Error processing WQL", ex);
            }
        }

        /// <summary>
        /// Returns at once when the status is inactive; if an EMV flow is under way, the device is
        /// first told the transaction was canceled and the reply is awaited, before the API and
        /// base cancels run.
        /// </summary>
        public override void CancelOperation(bool stop)
        {
            if (StatusIsInActive)
                return;
            if (ingenicoApi.EmvFlowStarted)
            {
                ingenicoApi.SendEmvTransactionResponse(TransactionResponse.Canceled, null);
                ingenicoApi.WaitResponse();
            }
            
            ingenicoApi.CancelOperation(stop);
            base.CancelOperation(stop);
        }

        /// <summary>
        /// Stops capture on the device before the base bookkeeping runs.
        /// </summary>
        public override void CancelSigningProcess()
        {
            ingenicoApi.SendStopSignatureCaptureProcess();
            base.CancelSigningProcess();
        }

        /// <summary>
        /// The base call always gets null for returnCCNum. Card type Unknown maps to DEBIT, EBT to
        /// EBT, anything else to CREDIT. A Return with a negative register amount becomes
        /// SplitTenderReturn when split, else CreditReturn; e.g. Return with -10.00 in a split sale
        /// is sent as SplitTenderReturn.
        /// </summary>
        public override void SwipeCard(CardPaymentType cardType, bool enableEmv, bool allowEmvCards, bool sendConfig, bool auth, string returnCCNum = null)
        {
            // call base version of method
            base.SwipeCard(cardType, enableEmv, allowEmvCards, sendConfig, auth, null);

            PaymentType paymentType = PaymentType.CREDIT;
            switch (cardType)
            {
                case CardPaymentType.Unknown:
                    paymentType = PaymentType.DEBIT;
                    break;
                case CardPaymentType.EBT:
                    paymentType = PaymentType.EBT;
                    break;
            }
            TransactionType transactionType = ingenicoApi.TransactionType;
            if (transactionType == TransactionType.Return && CashRegisterAmount < 0)
                transactionType = IsSplitTransaction ? TransactionType.SplitTenderReturn : TransactionType.CreditReturn;

            ingenicoApi.StartPayment(paymentType, transactionType, Amount, enableEmv, allowEmvCards, sendConfig);
        }

        protected virtual void PostTran(MelreVex.Wireless.Documents.Sales.CardTransactionProcResponce ClientResult)
        {
            // Error state is captured before the REMOVE_CARD status change can overwrite it, so
            // the callback gets the original code and message.
            bool hasError = HasError;
            int code = StatusID;
            string message = StatusMessage;
            if (StatusIsActive)
                SetStatus((int)EDeviceStatus.REMOVE_CARD);

            if (hasError)
                ClientResult(false, code, message);
            else
                ClientResult(true, (int)EDeviceStatus.PLEASE_WAIT,
                    ResManager.GetString(ResourceMessage.strTransactionRequest));

            // Marks the API as processing after the caller has been notified.
            if (ingenicoApi != null)
                ingenicoApi.Processing = true;
        }

        /// <summary>
        /// Purchase, VoidPurchase, Return and VoidReturn all only report current state through
        /// PostTran; the device work was started by SwipeCard.
        /// </summary>
        public override void Purchase(CardTransactionProcResponce ClientResult)
        {
            PostTran(ClientResult);
        }

        public override void VoidPurchase(CardTransactionProcResponce ClientResult)
        {
            PostTran(ClientResult);
        }

        public override void Return(CardTransactionProcResponce ClientResult)
        {
            PostTran(ClientResult);
        }

        public override void VoidReturn(CardTransactionProcResponce ClientResult)
        {
            PostTran(ClientResult);
        }


        /// <summary>
        /// Maps the host result to Approved or Declined. On the EMV path nothing is sent unless the
        /// status is REMOVE_CARD; otherwise the device gets the offline screen (skipped when
        /// IsUIA), the payment is marked EMV, and false is returned. The non-EMV path sends the
        /// response and returns true whether approved or declined.
        /// </summary>
        public override bool ProcessGatewayResponse(bool successfull, string emvData)
        {
            TransactionResponse tranResponse = successfull ? TransactionResponse.Approved : TransactionResponse.Declined;
            if (ingenicoApi.EmvFlowStarted || emvData != null)
            {
                if (StatusID != (int)EDeviceStatus.REMOVE_CARD)
                {
                    if (!IsUIA)
                        ingenicoApi.SendOffline(3);
                    _EMVPayment = true;
                    return false;
                }
                // A host decline returns false right after sending; an approval waits for the
                // card's own decision.
                ingenicoApi.SendEmvTransactionResponse(tranResponse, emvData);
                if (!successfull)
                {
                    return false;
                }
                else
                {
                    ingenicoApi.WaitResponse();
                    if (ingenicoApi.CardResponse != TransactionResponse.Approved)
                    {
                        // The rejection message depends on whether the port is still open,
                        // separating a card decline from a lost connection.
                        if (ingenicoApi.IsPortOpen)
                        {
                            SetStatus((int)EEMVPurchaseState.RejectedByCard, "DECLINED BY 2ND GENERATE AC");
                        }
                        else
                        {
                            SetStatus((int)EEMVPurchaseState.RejectedByCard, "PIN Pad communication error.");
                        }
                        return false;
                    }
                }

            }
            else
            {
                ingenicoApi.SendTransactionResponse(tranResponse);
            }
            
            return true;
        }
                        
        /// <summary>
        /// Continues only if the base call left the status at SIGNATURE_REQUEST; the conditional
        /// request is sent when IsUIA is set or no card removal is pending.
        /// </summary>
        public override void RequestSignature()
        {
            base.RequestSignature();
            if (StatusID != (int)EDeviceStatus.SIGNATURE_REQUEST)
                return;
            if (IsUIA || !ingenicoApi.NeedRemoveCard)
                ingenicoApi.SendSignatureRequestIfRequired(BaseSignatureWidth, BaseSignatureHeight, BigSignatureScaleRatio);
        }

        /// <summary>
        /// Uses the same base.RequestSignature and status check, but always sends an unconditional
        /// request and skips the card-removal check.
        /// </summary>
        public override void RequestAdditionalSignature()
        {
            base.RequestSignature();
            if (StatusID != (int)EDeviceStatus.SIGNATURE_REQUEST)
                return;
            ingenicoApi.SendSignatureRequest(BaseSignatureWidth, BaseSignatureHeight, BigSignatureScaleRatio);
        }

        /// <summary>
        /// Passes the form name to the API unchanged.
        /// </summary>
        public override void RequestDisplayCustomForm(string formName)
        {
            ingenicoApi.SendDisplayCustomFormRequest(formName);
        }
    }
}
