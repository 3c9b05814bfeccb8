/*
 * Wraps an Ingenico PIN pad behind the AbstractPinPad contract, driving either a serial (COM) or a
 * USB driver object depending on which public constructor is used. The constructors store port
 * settings and call InitCom or InitUSB, which replace the ingenicoApi driver and wire this class's
 * callback methods into it, so device events arrive as status changes and card fields on the base
 * class. Initialize must succeed before card work, since it connects, validates the device and
 * sets _isConnected, which Disconnect and Reset depend on. A sale runs through SwipeCard, the
 * OnCardDataReceived callback, PostTran via Purchase or Return, and ProcessGatewayResponse, which
 * sends the host decision back to the device and, for EMV, waits for the card's final answer.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoApi.Rba;
using ValnoLia.Common.Enums;
using ValnoLia.Documents;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Client.Opos;
using System.Threading;

namespace MelreVex.Wireless.Client.Sales
{
    public class IngenicoPinPad : AbstractPinPad
    {
        /// <summary>
        /// Width and height passed, together with BigSignatureScaleRatio, to both signature request
        /// calls made by RequestSignature and RequestAdditionalSignature.
        /// </summary>
        private const int BaseSignatureWidth = 270;
        private const int BaseSignatureHeight = 50;
        private const float BigSignatureScaleRatio = 2f;
        
        /// <summary>
        /// Driver for the device, replaced by each InitCom or InitUSB call; it stays null after the
        /// protected constructor, which is why the status getters below test it for null and return
        /// false in that case.
        /// </summary>
        protected IPinPadApi ingenicoApi;

        #region Members

        //Port configuration
        private int _COMBaudRate;
        /// <summary>
        /// Serial settings are kept in fields so Reset can rebuild the COM driver through InitCom
        /// without the constructor arguments.
        /// </summary>
        private string _COMParity;
        private float _COMStopBits;
        private int _COMDataBits;
        private int _COMWriteReadTimeout;
        /// <summary>
        /// USB identifiers are kept for the same reason, so InitUSB can be rerun from Reset.
        /// </summary>
        private int _USBVendorId;
        private int _USBProductId;

        // card info
        //Placed in base class AbstractPinPad.cs

        #endregion


        #region events

        //Signature
        public event SignatureReceived SignatureReceivedEvent;

        #endregion


        /// <summary>
        /// Creates no driver, so ingenicoApi is null until a derived class assigns one; members
        /// that call ingenicoApi without a null test need that to happen first.
        /// </summary>
        protected IngenicoPinPad(string port, string gatewayid, int pinpadid)
            : base(port, gatewayid, pinpadid)
        {
        }

        /// <summary>
        /// Set to true only by the USB constructor; the COM and protected constructors leave it
        /// false.
        /// </summary>
        private bool _canShowProducts = false;
        public override bool CanShowProduct
        {
            get { return _canShowProducts; }
        }

        public IngenicoPinPad(string port, string gatewayid, int pinpadid, int COMBaudRate, string COMParity, float COMStopBits, int COMDataBits, int COMWriteReadTimeout)
            : base(port, gatewayid, pinpadid)
        {
            // The port has its colon stripped before InitCom uses it, so "COM3:" becomes "COM3";
            // the settings are stored first because InitCom reads them from the fields.
            Logger.WriteToEventLog("(in_pp#1) IngenicoPinPad (COM - constructor) 1\nid: " + ID);
            _Port = _Port.Replace(":", "");
            _COMBaudRate = COMBaudRate;
            _COMParity = COMParity;
            _COMStopBits = COMStopBits;
            _COMDataBits = COMDataBits;
            _COMWriteReadTimeout = COMWriteReadTimeout;
            InitCom(pinpadid);
            Logger.WriteToEventLog("(in_pp#2) IngenicoPinPad (COM - constructor) 2");
        }

        public IngenicoPinPad(string port, string gatewayid, int pinpadid, int USBVendorId, int USBProductId)
            : base(port, gatewayid, pinpadid)
        {
            // The vendor and product ids must be stored before InitUSB, which passes the fields to
            // the USB driver.
            _canShowProducts = true;
            Logger.WriteToEventLog("(in_pp#7) IngenicoPinPad (USB - constructor) 1\nid: " + ID);
            _USBVendorId = USBVendorId;
            _USBProductId = USBProductId;
            InitUSB(pinpadid);
            Logger.WriteToEventLog("(in_pp#8) IngenicoPinPad (USB - constructor) 2");
        }

        /// <summary>
        /// Sets the id and debit support, and renames the pad only for id 5. Any existing driver is
        /// disposed before a new serial one is created; unlike the USB path, no signature, SSN or
        /// SetStatus hooks are wired here.
        /// </summary>
        public void InitCom(int pinpadID)
        {
            _ID = pinpadID;
            
            _SupportsDebitCards = true;
            if (pinpadID == 5)
            {
                _Name = "Ingenico IPPXX";
            }

            ingenicoApi?.Dispose();
            ingenicoApi = new IngenicoRbaIPP320(_Port, OnCardDataReceived, OnCancel, OnDeviceStatusChanged,
                    _COMBaudRate, _COMParity, _COMStopBits, _COMDataBits, _COMWriteReadTimeout, Logger);
            ingenicoApi.OnEmvFallback += OnEmvFallback;

            ingenicoApi.IsPinBypassedAllowed = IsPinBypassedAllowed;

            // Capabilities read from the new driver are pushed through the static helper on
            // AbstractPinPad; RereadProperties repeats this step without rebuilding the driver.
            AbstractPinPad.ApplyEmvTerminalCapabilities(ingenicoApi.EmvTerminalCapabilitiesCredit, ingenicoApi.EmvTerminalCapabilitiesDebit);
        }

        public void InitUSB(int pinpadID)
        {
            _ID = pinpadID;
            
            _SupportsDebitCards = true;
            // Only id 6 renames the pad; other ids keep whatever name the base class holds.
            if (pinpadID == 6)
            {
                _Name = "Ingenico iSC250";
            }

            ingenicoApi?.Dispose();
            ingenicoApi = new IngenicoRbaIsc250(OnCardDataReceived, OnCancel, OnSignatureReceived, OnDeviceStatusChanged,
                    _USBVendorId, _USBProductId, Logger);

            ingenicoApi.OnEmvFallback += OnEmvFallback;
            // SSN entry is subscribed only on the USB path, so OnSsnReceived is never reached with
            // the serial driver.
            ingenicoApi.OnSsnReceived += OnSsnReceived;

            ingenicoApi.IsPinBypassedAllowed = IsPinBypassedAllowed;

            // Lets the driver report status codes through this object's SetStatus.
            ingenicoApi.SetStatus = status => SetStatus(status);
            AbstractPinPad.ApplyEmvTerminalCapabilities(ingenicoApi.EmvTerminalCapabilitiesCredit, ingenicoApi.EmvTerminalCapabilitiesDebit);
        }

        public override void RereadProperties()
        {
            AbstractPinPad.ApplyEmvTerminalCapabilities(ingenicoApi.EmvTerminalCapabilitiesCredit, ingenicoApi.EmvTerminalCapabilitiesDebit);
        }
        
        #region Properties

        public override bool SupportsSignatureCapture
        {
            get { return ingenicoApi != null && ingenicoApi.SupportsSignatureCapture; }
        }

        public override bool CardInserted
        {
            get { return ingenicoApi != null && ingenicoApi.CardInserted; }
        }

        public override bool PinPadOffline
        {
            get { return ingenicoApi != null && ingenicoApi.PinPadOffline; }
        }

        public override bool IsRequiredSignatureCapture
        {
            get { return ingenicoApi != null && ingenicoApi.IsRequiredSignatureCapture; }
        }

        public override bool IsDebitCardProcessed
        {
            get { return base.IsDebitCardProcessed; }
            // Mirrors the debit flag onto the driver's payment type, e.g. true gives
            // PaymentType.DebitCard; this setter needs a driver to exist.
            set
            {
                base.IsDebitCardProcessed = value;
                ingenicoApi.PaymentType = value
                    ? PaymentType.DebitCard
                    : PaymentType.CreditCard;
            }
        }

        public override bool NeedRemoveCard
        {
            get { return ingenicoApi.NeedRemoveCard; }
        }

        #endregion

        #region ingenico api callbacks

        private void OnCardDataReceived(string SwipeString, string PIN, string KSI, string DeviceID,
            string EncryptCounter,
            bool ContactlessPayment, bool EMVPayment, string EMVData, string taKeyId, string taEncryptedBlock, bool isPinBypassed, string cvm)
        {
            // Late card data is ignored once the transaction is cancelled, successful or
            // card-approved, so captured values cannot be overwritten after that point.
            if (StatusID == (int)ClientResults.Cancelled ||
                StatusID == (int)ClientResults.Successfull ||
                StatusID == (int)ClientResults.StatusCardApprove)
            {
                return;
            }

            // The raw swipe string goes through ManualEnterSwipe with the current card type; the
            // remaining values are copied as they arrive into base fields read by later
            // transaction steps.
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

        protected void OnCancel(CancelReasons reason, string comment)
        {
            // Timeout reports TimeOut, clears card data and returns to waiting; a user cancel
            // keeps card data; every card-specific reason clears the card data before setting an
            // error or retry status with a message.
            switch (reason)
            {
                case CancelReasons.Timeout:
                    SetStatus((int)ClientResults.TimeOut);
                    ClearCardData();
                    SetStatus((int)ClientResults.StatusWaiting);
                    break;
                case CancelReasons.UserCancelled:
                    SetStatus((int)ClientResults.CancelledByUser);
                    break;
                case CancelReasons.CardError:
                    ClearCardData();
                    SetStatus((int)ClientResults.StatusCardSwipeRequest);
                    break;
                case CancelReasons.NotAEmvApplication:
                    ClearCardData();
                    SetStatus((int)ClientResults.ResultError, "EMV card is not accepted. Prompt customer to use non-EMV card.");
                    break;
                case CancelReasons.NotSupportedEmvOnlyCard:
                    ClearCardData();
                    SetStatus((int)ClientResults.ResultError, "Fallback is not supported by the card brand.");
                    break;
                case CancelReasons.CardRemovedPrematurely:
                    ClearCardData();
                    SetStatus((int)ClientResults.TimeOut, "Card Removed Prematurely. Transaction Cancelled.");
                    break;
                case CancelReasons.CardApplicationIsBlocked:
                    ClearCardData();
                    SetStatus((int)ClientResults.ResultError, "Card/Application Blocked.");
                    break;
                default:
                    // The status is read before base.CancelOperation runs, so the restart decision
                    // reflects whether a swipe was pending at cancel time; the swipe is then
                    // restarted with the stored card and EMV settings, without config or auth.
                    bool needRestartSwipe = (StatusID == (int)ClientResults.StatusSwipeRequest);
                    base.CancelOperation(false);
                    if (needRestartSwipe)
                        SwipeCard(_CardType, _IsEmvEnabled, _AllowEmvCards, false, false, "");
                    break;
            }
        }

        /// <summary>
        /// Both images and the status change are applied regardless; the event fires only when
        /// there is a subscriber and both images are non-null. Status passes through StatusSigned
        /// to Successfull.
        /// </summary>
        protected void OnSignatureReceived(byte[] SignatureImage, byte[] BigSignatureImage)
        {
            _Signature = SignatureImage;
            _BigSignature = BigSignatureImage;

            SetStatus((int)ClientResults.StatusSigned);
            SetStatus((int)ClientResults.Successfull);

            if (SignatureReceivedEvent != null && SignatureImage != null && BigSignatureImage != null)
            {
                SignatureReceivedEvent(SignatureImage, BigSignatureImage);
            }
        }

        private void OnSsnReceived(string ssn)
        {
            // The SSN is stored, then the status goes through StatusRequestingCashBack to
            // Successfull.
            _SSN = ssn;
            SetStatus((int)ClientResults.StatusRequestingCashBack);
            SetStatus((int)ClientResults.Successfull);
        }

        #endregion

        /// <summary>
        /// Reacts only when the device reports a cancelled transaction while a swipe is awaited;
        /// StatusID is kept and only the message is replaced. Every other combination is ignored.
        /// </summary>
        protected void OnDeviceStatusChanged(DeviceStatus CurrentStatus, string TextOnTheScreen)
        {
            if (StatusID == (int)ClientResults.StatusSwipeRequest &&
                CurrentStatus == DeviceStatus.TransactionCanceled)
            {
                SetStatus(StatusID, ResManager.GetString(ResourceMessage.ApplicationIsInactive));
            }
        }

        #region interface wireless.cli.sales.IPinPad

        public override void Initialize()
        {
            // Returns at once when already connected; Reset calls Disconnect first so this guard
            // does not skip reconnection.
            if (_isConnected)
            {
                return;
            }

            Logger.WriteToEventLog("(in_pp#3) Initialize 1");
          
            SetStatus((int) ClientResults.StatusInitializing);

            bool connected = false;
            if (ingenicoApi.Connect())
            {
                string errorMessage;
                // The cast requires the driver to derive from IngenicoApiBase, otherwise an
                // InvalidCastException is thrown. A failed validation shows a blocking error box,
                // while a failed connect only sets the status.
                if (((IngenicoApiBase)ingenicoApi).ValidateDevice(out errorMessage))
                {
                    SetStatus((int) ClientResults.StatusReady);
                    connected = true;
                }
                else
                {
                    SetStatus((int) ClientResults.StatusInitializeFailed);
                    MessageBox.Show(errorMessage, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                SetStatus((int) ClientResults.StatusInitializeFailed);
            }

            // The flag is written once at the end, so it is true only when both connect and
            // validation succeeded.
            _isConnected = connected;
            Logger.WriteToEventLog("(in_pp#4) Initialize 2 Connected: " + connected);
        }

        public override void Disconnect()
        {
            if (!_isConnected)
            {
                return;
            }

            Logger.WriteToEventLog("(in_pp#5) Disconnect 1");

            // The device is told to go offline before the link is closed; _isConnected is cleared
            // and base.Disconnect runs even when no driver exists.
            if (ingenicoApi != null)
            {
                ingenicoApi.SendOffline();
                ingenicoApi.Disconnect();
            }
            
            Logger.WriteToEventLog("(in_pp#6) Disconnect 2");
            _isConnected = false;

            base.Disconnect();
        }

        /// <summary>
        /// Sends the offline command only, without closing the link or changing _isConnected.
        /// </summary>
        public override void SendOffline()
        {
            Logger.WriteToEventLog("(in_pp#5) SendOffline 1");

            if (ingenicoApi != null)
            {
                ingenicoApi.SendOffline();
            }
        }

        public override void Reset()
        {
            Disconnect();

            // IPP320 COM and kiosk IPP350 ids rebuild the serial driver, with the colon stripped
            // from the port again; every other id, including unknown ones, takes the USB path.
            // Initialize then reconnects the new driver.
            switch (_ID)
            {
                case (int) PinpadType.IngenicoIPP320Com:
                case (int) PinpadType.KioskIpp350:
                {
                    Logger.WriteToEventLog("(in_pp#1) IngenicoPinPad (COM - constructor) 1\nid: " + ID);
                    _Port = _Port.Replace(":", "");
                    InitCom(_ID);
                    Logger.WriteToEventLog("(in_pp#2) IngenicoPinPad (COM - constructor) 2");
                    break;
                }

                case (int) PinpadType.IsmContactLess_SC250_USB:
                default:
                {
                    Logger.WriteToEventLog("(in_pp#7) IngenicoPinPad (USB - constructor) 1\nid: " + ID);
                    InitUSB(_ID);
                    Logger.WriteToEventLog("(in_pp#8) IngenicoPinPad (USB - constructor) 2");
                    break;
                }
            }

            Initialize();
        }

        public override bool IsPinpadActive()
        {
            if (ingenicoApi != null)
            {
                // Clears the flag, asks the device to reset, then polls up to 300 times with a 10
                // ms sleep, roughly three seconds plus message pumping; DoEvents lets UI-thread
                // work run while waiting, and true is returned as soon as the driver sets
                // DeviceIsInOperation.
                ingenicoApi.DeviceIsInOperation = false;
                ingenicoApi.SendReset();
                for (int i = 0; i < 300; ++i)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                    if (ingenicoApi.DeviceIsInOperation)
                        return true;
                }
                return false;
            }

            return false;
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
        /// Runs a WQL query against local WMI and returns the named property of the first result
        /// cast to T, or default(T) when nothing matches; a ManagementException is rethrown
        /// wrapped, and the collection and searcher are disposed on every path.
        /// </summary>
        internal static T RunQuery<T>(string wql, string key)
        {
            var connectionOptions = new ConnectionOptions();
            var scope = new ManagementScope(@"\\localhost", connectionOptions);
            ObjectQuery Query = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(scope, Query);
            ManagementObjectCollection collection = null;
            T returnValue;
            try
            {
                collection = searcher.Get();
                if (collection.Count == 0)
                {
                    return (returnValue = default(T));
                }
                // A value of another type makes the cast throw InvalidCastException, and a null
                // value throws when T is a value type.
                returnValue = (T)(collection.Cast<ManagementObject>().FirstOrDefault()[key]);
            }
            catch (ManagementException e)
            {
                throw new Exception("Error processing WQL", e);
            }
            finally
            {
                collection?.Dispose();
                searcher.Dispose();
            }
            return returnValue;
        }


        public override void CancelOperation(bool stop)
        {
            // Nothing is sent when the status is already inactive. An EMV flow in progress is
            // first told the transaction was cancelled, then the driver cancel runs before the
            // base cancel.
            if (StatusIsInActive)
            {
                return;
            }

            if (ingenicoApi.EmvFlowStarted)
            {
                ingenicoApi.SendEmvTransactionResponse(TransactionResponse.Cancelled, null);
            }

            ingenicoApi.CancelOperation(stop);
            base.CancelOperation(stop);
        }

        public override void CancelSigningProcess()
        {
            // The device's signature capture is stopped before the base class updates its own
            // signing state.
            ingenicoApi.SendStopSignatureCaptureProcess();
            base.CancelSigningProcess();
        }

        public override void SwipeCard(
            CardPaymentType cardType, bool enableEmv, bool allowEmvCards,
            bool sendConfig, bool auth, string returnCCNum = null)
        {
            // The base call runs first so the card type and EMV flags that OnCancel reuses for a
            // restart are recorded.
            base.SwipeCard(cardType, enableEmv, allowEmvCards, sendConfig, auth, returnCCNum);

            // Only Credit maps to CreditCard; any other card type is sent as DebitCard.
            var paymentType = cardType == CardPaymentType.Credit ? PaymentType.CreditCard : PaymentType.DebitCard;
            var transactionType = ingenicoApi.TransactionType;
            // A credit with a negative register amount becomes a return: e.g. an amount of -10
            // gives CreditReturn in a split transaction and AdministrativeCredit otherwise; all
            // other types pass through unchanged.
            if (ingenicoApi.TransactionType == TransactionType.Credit && CashRegisterAmount < 0)
            {
                transactionType = IsSplitTransaction ? TransactionType.CreditReturn : TransactionType.AdministrativeCredit;
            }
            ingenicoApi.StartPayment(paymentType, transactionType, Amount, enableEmv,
                allowEmvCards, sendConfig);
        }

        protected virtual void PostTran(CardTransactionProcResponce ClientResult)
        {
            // Error, status and message are captured before SetStatus below can change them, so
            // the callback reports the values that existed on entry.
            var hasError = HasError;
            var statusId = StatusID;
            var message = StatusMessage;

            if (StatusIsActive)
            {
                // Moving to StatusCardApprove also makes OnCardDataReceived ignore any further
                // card data.
                SetStatus((int)ClientResults.StatusCardApprove);
            }

            if (hasError)
            {
                ClientResult(false, statusId, message);
            }
            else
            {
                ClientResult(true, (int)ClientResults.StatusWaiting, ResManager.GetString(ResourceMessage.TransactionApprove));
            }

            // Processing is set on the driver after the caller has been notified.
            if (ingenicoApi != null)
            {
                ingenicoApi.Processing = true;
            }
        }

        /// <summary>
        /// Purchase, void, return and void return all share PostTran and send nothing extra to the
        /// device here.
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

        public override bool ProcessGatewayResponse(bool successfull, string emvData)
        {
            var transactionResponse = successfull
                ? TransactionResponse.Successful
                : TransactionResponse.Failed;

            // The EMV path is taken when the device started an EMV flow or the gateway returned
            // EMV data; every exit from it sets _EMVPayment to true.
            if (ingenicoApi.EmvFlowStarted || emvData != null)
            {
                // Without card approval no decision is sent; unless IsUIA, the device goes offline
                // with code 3, and false is returned.
                if (StatusID != (int) ClientResults.StatusCardApprove)    
                {
                    if (!IsUIA) ingenicoApi.SendOffline(3);// 3 = Do not want to call gateway for second auth
                    _EMVPayment = true;
                    return false;
                }

                //Send Authorizarion Decision to Ingenico RBA (EmvTransactionResponse)
                ingenicoApi.SendEmvTransactionResponse(transactionResponse, emvData);

                if (!successfull)
                {
                    _EMVPayment = true;
                    return false;
                }

                // Waits for the response for the second receipt
                ingenicoApi.WaitResponse();
                // we have to process the response after sending the second receipt
                if (ingenicoApi.CardResponse != TransactionResponse.Successful)
                {
                    // An open port means the card itself declined; a closed port is reported as a
                    // communication error. Both use the TimeOut status and return false.
                    if (ingenicoApi.IsPortOpen)
                        SetStatus((int)ClientResults.TimeOut, "DECLINED BY 2ND GENERATE AC"); // sends 19
                    else
                        SetStatus((int) ClientResults.TimeOut, "PIN Pad communication error.");

                    _EMVPayment = true;
                    return false;
                }

                _EMVPayment = true;
                return true;
            }

            // Non-EMV cards get the plain response and the method returns true whatever the
            // gateway result was.
            ingenicoApi.SendTransactionResponse(transactionResponse);
            return true;
        }

        public override void RequestSignature()
        {
            // The base call decides whether signing starts; the device is asked only if the status
            // became StatusSigning.
            base.RequestSignature();

            if (StatusID != (int) ClientResults.StatusSigning)
                return;
            
            // Outside IsUIA the request waits until no card removal is pending; the driver decides
            // whether a signature is actually required.
            if (IsUIA || !ingenicoApi.NeedRemoveCard)
                ingenicoApi.SendSignatureRequestIfRequired(BaseSignatureWidth, BaseSignatureHeight, BigSignatureScaleRatio);
        }

        public override void RequestAdditionalSignature()
        {
            // Uses the same base check as RequestSignature, then always requests a signature
            // without the removal or required checks.
            base.RequestSignature();

            if (StatusID != (int)ClientResults.StatusSigning)
                return;

            ingenicoApi.SendSignatureRequest(BaseSignatureWidth, BaseSignatureHeight, BigSignatureScaleRatio);
        }

        public override void RequestDisplayCustomForm(string formName)
        {
            ingenicoApi.SendDisplayCustomFormRequest(formName);
        }

        public override void RequestDisplayProductForm()
        {
            // Skipped under IsUIA; otherwise the product list is shown as a named custom form.
            if (IsUIA) return;
            RequestDisplayCustomForm("PRODLIST.K3Z");
        }

        #endregion
    }
}
