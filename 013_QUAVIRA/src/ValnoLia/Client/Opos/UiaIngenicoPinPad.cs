/*
 * Adapts an Ingenico device that is driven through the UIA API to the IngenicoPinPad base class.
 * The constructor calls InitApi, which checks the device id and builds an IngenicoUiaApi wired to
 * this object's callbacks. InitApi also hooks re-subscription and EMV fallback, then applies the
 * API's EMV terminal capabilities. Card data comes back through OnCardDataReceived and is stored
 * in base-class fields. Transaction and screen control (Reset, ClearCardData, FinalMessage) is
 * sent through IngenicoPa.
 */
using System;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoApi.Uia;
using ValnoLia.Client.IngenicoApi.Socket;
using DaldeNo.Opos.DeviceMngr;

namespace ValnoLia.Client.Opos
{
    /// <summary>
    /// Wrapper around the Ingenico eSuite line of devices (iPP310, etc)
    /// </summary>
    public class UiaIngenicoPinPad: IngenicoPinPad
    {
        public UiaIngenicoPinPad(string port, string gatewayid, int pinpadid)
            : base(port, gatewayid, pinpadid)
        {
            InitApi(pinpadid);
        }

        /// <summary>
        /// _ID and _SupportsDebitCards are assigned before the id check, so a wrong id throws after
        /// those fields have already changed.
        /// </summary>
        public void InitApi(int pinpadId)
        {
            _ID = pinpadId;

            _SupportsDebitCards = true;

            if (pinpadId != IngePaTerminals.UIA_device_id)
                throw new Exception("an UIA device is expected!");

            _Name = "UIA Ingenico iSC250";

            // The delegates passed here are how the API reports card data, cancellation,
            // signatures and status changes back into this object.
            ingenicoApi = new IngenicoUiaApi(OnCardDataReceived, OnCancel, OnSignatureReceived, OnDeviceStatusChanged, Logger);

            IngenicoPa.OnSubscribe = ((IngenicoUiaApi)ingenicoApi).IngePaSubscribe;  // need to reconnect when when server is restarted
            ingenicoApi.OnEmvFallback += OnEmvFallback;

            // This must come after ingenicoApi is created, because the credit and debit
            // capabilities are read from it.
            ApplyEmvTerminalCapabilities(ingenicoApi.EmvTerminalCapabilitiesCredit, ingenicoApi.EmvTerminalCapabilitiesDebit);
        }

        /// <summary>
        /// The swipe string goes through ManualEnterSwipe with the current _CardType, and the other
        /// stored values overwrite whatever an earlier card left in the base fields.
        /// </summary>
        private void OnCardDataReceived(
                string swipeString,
                string pin,
                string ksi,
                string deviceID,
                string encryptCounter,
                bool cless,
                bool emv,
                string emvData,
                string taKeyId,
                string taEncryptedBlock,
                bool isPinBypassed,
                string cvm)
        {
            ManualEnterSwipe(_CardType, swipeString);
            _PIN = pin;
            _KSI = ksi;
            _DeviceID = deviceID;
            _EncryptCounter = encryptCounter;
            _ContactlessPayment = cless;
            _EMVPayment = emv;
            _EMVData = emvData;
        }

        public override bool IsUIA { get { return true; } }

        public override void Disconnect()
        {
            // FinalMessage runs before base.Disconnect, so the final screen is requested first.
            FinalMessage();
            base.Disconnect();
        }

        public override void Reset()
        {
            // Reset only ends the current EFT transaction with an UNDEFINED result and does not
            // call base.Reset.
            IngenicoPa.EndEftTransaction(IngenicoPa.TransactionResult.UNDEFINED);
        }
        public override bool IsPinpadActive()
        {
            // Always reports active; readiness is checked separately by DeviceIsReady.
            return true;
        }

        public override bool DeviceIsReady()
        {
            // Readiness comes from OposDeviceManager.CheckConnected, not from state kept in this
            // object.
            return OposDeviceManager.CheckConnected();
        }

        public override void ClearCardData()
        {
            base.ClearCardData();
            // The base-class card fields are cleared first, then the MSR data held by IngenicoPa.
            IngenicoPa.CLearMsr();
        }

        protected override void PostTran(MelreVex.Wireless.Documents.Sales.CardTransactionProcResponce ClientResult)
        {
            // Posted is set only while the status is active, but ClientResult is called with true,
            // 3 and the localized Approved text in either case.
            if (StatusIsActive)
                SetStatus(PinPadStatuses.Posted);
            ClientResult(true, 3,
                ResManager.GetString(ResourceMessage.Approved));
        }

        public override void Wait4Processing()
        {
            // Waiting for processing is delegated entirely to the UIA API object created in
            // InitApi.
            ingenicoApi.Wait4Processing();
        }

        public override void FinalMessage()
        {
            // Shows the attract screen through IngenicoPa; Disconnect calls this before
            // disconnecting.
            IngenicoPa.AttScreen();
        }
    }
}
