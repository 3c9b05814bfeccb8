/*
 * Runs card payments on a pin pad reached through IngenicoPa. StartPayment shows the swipe form
 * and resets the shared payment state. Device events reach the handlers wired in IngePaSubscribe.
 * A swipe flows through MsrDataProcess and ParseTracks, then either asks for the chip, starts PIN
 * entry for debit (finished in OnPinPadDataRecieved), or raises card data in ProcessCardData. A
 * chip insert flows through OnMsrDirectIo, StartEmv and the AC1/ARQC handlers, and the host answer
 * goes back through SendEmvTransactionResponse. Signatures go through SendSignatureRequest and
 * OnSigCapDataRecieved, and delayed offline screens are dropped when a newer payment starts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using ValnoLia.Client.IngenicoApi.Cryptography;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoECR.Utils;
using System.Threading;

namespace ValnoLia.Client.IngenicoApi.Uia
{
    /// <summary>
    /// Most payment state, such as PaymentStarted, EmvFallbackCount, the tracks and the PIN fields,
    /// is inherited and shared by all the handlers below. The fields here only add counters and
    /// flags for this device flow.
    /// </summary>
    public class IngenicoUiaApi : IngenicoApiBase, IPinPadApi, IDisposable
    {
        #region Private Members

        /// <summary>
        /// Failed reads counted by CheckAttempts. From the third failure on, the hand-card message
        /// is shown, and the count stays there until a successful ProcessCardData calls
        /// CheckAttempts(false).
        /// </summary>
        private int _attempts;
        /// <summary>
        /// Consecutive failed swipes in MsrDataProcess. It is reset by a good swipe or right after
        /// the third failure shows the hand-card message.
        /// </summary>
        private int _errorCount;
        private readonly PinPadActivityLog _logger;
        private readonly SignProc _signCapturer;
        /// <summary>
        /// SendSignature is cached as a delegate so OnSigCapDataRecieved can queue it on a
        /// Dispatcher instead of building the image inside the device event.
        /// </summary>
        private readonly Action _sndSgn;
        /// <summary>
        /// Set when OnAc2Received shows "Use Mag Stripe". ReStartPayment then skips redrawing the
        /// swipe form once, so that message stays visible.
        /// </summary>
        private bool _msrFallbackScreen;
        /// <summary>
        /// Set and cleared by the chip insert and remove direct IO events. Wait4Processing reads it
        /// to decide whether to ask for card removal.
        /// </summary>
        private bool _cardInserted;
        /// <summary>
        /// Guards _offlineRequest between StartPayment on the caller's thread and the background
        /// threads started by SendOffline(int).
        /// </summary>
        private readonly object _offlineLock = new object();
        /// <summary>
        /// Token for delayed offline screens. SendOffline(int) captures it, StartPayment increments
        /// it, and a delayed screen is shown only if the token is unchanged.
        /// </summary>
        private int _offlineRequest;

        protected int DisplayChartsWidth = 21;
        #endregion

        #region Public Methods
        /// <summary>
        /// Only wires the callbacks and the signature helper. IngePaSubscribe is not called here,
        /// so no device event reaches the handlers below until it is called.
        /// </summary>
        public IngenicoUiaApi(CardDataReceived cardDataReceived, TransactionCanceled canceled,
                               SignatureReceived signatureReceived, DeviceStatusChanged statusChanged, PinPadActivityLog absLogger)
        {
            SupportsSignatureCapture = true;
            _logger = absLogger;
            // IngenicoPa is handed the same logger, so its entries and this class's entries go to
            // one log.
            IngenicoPa.ActLogger = _logger;
            OnCardDataReceived += cardDataReceived;
            OnCancel += canceled;
            OnSignatureReceived += signatureReceived;
            OnDeviceStatusChange += statusChanged;
            _sndSgn = SendSignature;
            _signCapturer = new SignProc();
            _logger.WriteToEventLog("(uiaEcr1) UIA IngenicoECR Constructor 1");
        }

        public override bool Connect()
        {
            
            return true;
        }

        public void Disconnect()
        {
        }

        public override bool ValidateDevice(out string message)
        {
            message = null;
            return true;
        }

        public void SendReset()
        {
            // ClearState is inherited. Unlike SendOffline, the reset leaves the pad's screen as it
            // is.
            ClearState();
        }

        /// <summary>
        /// Clears state and then shows IngenicoPa.AttScreen at once. When reached from
        /// SendOffline(int), this runs on the background thread while it holds _offlineLock.
        /// </summary>
        public override void SendOffline()
        {
            ClearState();
            IngenicoPa.AttScreen();
        }
        public override void SendOffline(int delayInSeconds)
        {
            // The delayed offline screen runs on a background thread, so the caller does not
            // block. Errors are only logged. A payment started during the delay cancels it.
            int request;
            lock (_offlineLock)
            {
                // Example: the token is 5 here. If StartPayment runs during the delay it becomes
                // 6, the comparison below fails, and the offline screen is skipped.
                request = _offlineRequest;
            }
            new Thread(
                () =>
                {
                    try
                    {
                        // A negative delay makes Sleep throw. The exception lands in the catch
                        // below and is only logged.
                        System.Threading.Thread.Sleep(delayInSeconds * 1000);
                        lock (_offlineLock)
                        {
                            // The check and SendOffline share one lock. A StartPayment that
                            // arrives meanwhile waits, so its payment form is drawn after the
                            // offline screen, never beneath it.
                            if (request == _offlineRequest)
                            {
                                SendOffline();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.WriteToEventLog($"(IngenicoPa) SendOffline error ={ex.Message}");
                    }
                }
            )
            { IsBackground = true }.Start();
        }

        public void AddTextLine(string text)
        {
        }

        public void ClearTextLines()
        {
        }

        /// <summary>
        /// Redraws the swipe form after a chip read problem or a card removal. The flag is cleared
        /// either way, so only one redraw is ever skipped.
        /// </summary>
        public void ReStartPayment()
        {
            if (!_msrFallbackScreen)
            {
                // Pumps the UI for about 1.5 s (15 × 100 ms) before redrawing, which leaves the
                // previous message readable.
                WaitUi(15);
                IngenicoPa.ShowForm("ca_pay.K3Z", IngenicoPa.PleaseSwipe,
                                    "TRANSACTION AMOUNT: $" + TransactionAmount.ToString("n", new CultureInfo("en-US")));
            }
            _msrFallbackScreen = false;
        }

        public override void Wait4Processing()
        {
            // Only for a credit split return paid by chip with the card still inserted. The pad
            // asks for removal and waits about 2 s before the processing screen.
            if (IsCreditSplitReturn() && EmvPayment && _cardInserted )
            {
                IngenicoPa.ShowForm("msg.k3z", "Please remove card", null);
                WaitUi(20);
            }

            IngenicoPa.Processing();
        }

        public void StartPayment(PaymentType paymType, TransactionType tType, decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig)
        {
            _logger.WriteToEventLog($"(uiaEcr14) Send_PaymentType PaymType ={paymType}, amount = {amount}");
            // The token is bumped first, so a pending delayed offline screen cannot replace the
            // form drawn below.
            lock (_offlineLock)
            {
                _offlineRequest++;
            }
            TransactionType = tType;
            _msrFallbackScreen = false;
            // Re-enables the reader, which CancelOperation(true) turns off.
            IngenicoPa.Msr.DeviceEnabled = true;
            EmvIsRequiredSignature = false;
            EmvFlowStarted = false;
            NeedRemoveCard = false;
            IngenicoPa.FlowStarted = true;
            IngenicoPa.EnableEmv = enableEmv;
            // If ShowForm fails, the method returns here. The amount, payment type and
            // PaymentStarted are then not set, but the EMV flags above are already reset.
            int st = IngenicoPa.ShowForm("ca_pay.K3Z", IngenicoPa.PleaseSwipe,
                                         "TRANSACTION AMOUNT: $" + amount.ToString("n", new CultureInfo("en-US")));
            if (st != 0)
            {
                _logger.WriteToEventLog($"(uiaEcr14) ErrorCode ={st}");
                return;
            }
            // Only Debit and Credit are copied. Any other value leaves PaymentType as it was
            // before.
            switch (paymType)
            {
                case PaymentType.Debit:
                    PaymentType = PaymentType.Debit;
                    break;
                case PaymentType.Credit:
                    PaymentType = PaymentType.Credit;
                    break;
            }
            TransactionAmount = amount;
            // Fallback counters are reset per payment, so a chip failure from an earlier sale does
            // not push this one toward mag stripe fallback.
            EmvFallbackCount = 0;
            ChipError = false;
            EmvToMsrFallback = false;
            AllowEmvCards = allowEmvCards;
            PaymentStarted = true;
        }

        public void CancelOperation(bool stop)
        {
            // With stop false the call does nothing. With true it shows the attract screen,
            // disables the reader and drops the payment state.
            if (stop)
            {
                IngenicoPa.AttScreen();
                IngenicoPa.Msr.DeviceEnabled = false;
                PaymentStarted = false;
                ClearState();
            }
        }

        public void SendDisplayCustomFormRequest(string formName)
        {
        }

        public void SendCommand(string strCommand)
        {
        }

        public void SendCommand(decimal code)
        {
        }

        public void SendTransactionResponse(TransactionResponse tranResponse)
        {
            // Only a decline sends the pad offline by default, after the 3 s delay of
            // SendTransactionResponse(…, true).
            SendTransactionResponse(tranResponse, tranResponse == TransactionResponse.Declined);
        }

        public void SendTransactionResponse(TransactionResponse tranResponse, bool goOffline)
        {
            // Any response other than Approved, UnableToGoOnline included, is shown as "Declined".
            string res = tranResponse == TransactionResponse.Approved ? "Approved" : "Declined";
            string msg =
                $"TerminalSerialNumber = {TerminalSerialNumber}, TransactionNumber = {TransactionNumber}, Date{DateTime.Now:yyMMdd}, {res}";
            _logger.WriteToEventLog("(uiaEcr15) Send_TransResponce " + msg);
            IngenicoPa.ShowForm("msg.k3z", res, null);
            if (goOffline)
            {
                // The delay leaves the result on screen, and it is cancelled if a new payment
                // starts within 3 s.
                SendOffline(3);
            }
        }

        public void SendEmvTransactionResponse(TransactionResponse tranResponse, string emvData)
        {
            // Split returns skip the EMV response to the chip. The result screen is shown without
            // going offline there, and the delayed offline below covers it.
            if (IsCreditSplitReturn())
            {
                SendTransactionResponse(tranResponse, false);

                // After a final answer, OfflineAfterCardRemoved makes OnCardRemoved return the pad
                // to offline. An UnableToGoOnline answer keeps the payment open.
                if (tranResponse != TransactionResponse.UnableToGoOnline)
                {
                    OfflineAfterCardRemoved = true;
                    PaymentStarted = false;
                    ChipError = false;
                }
                SendOffline(3);
                return;
            }

            _logger.WriteToEventLog($"(ecr#15) SendEmvTransResponse");

            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(emvData))
            {
                // Host EMV data is parsed as TLV. Only the tags in AuthResEmvTags are forwarded,
                // in the order GetTagSequence returns them.
                var tlv = TlvUtils.ParseTlv(emvData);
                if (tlv.Count > 0)
                {
                    var res = TlvUtils.GetTagSequence(tlv, AuthResEmvTags);
                    foreach (var t in res)
                    {
                        sb.Append(IngenicoApiBase.Fs);
                        // Each tag is written as "T<tag>:<length>:h<hex value>" after a field
                        // separator, matching the fixed entries below.
                        sb.AppendFormat("T{0}:{1}:h{2}", t.Item1, t.Item2, t.Item3);
                    }
                }
            }
            else
            {
                // Without host data, fixed tag strings stand in for the answer. UnableToGoOnline
                // adds a second tag after another separator.
                sb.Append(IngenicoApiBase.Fs);

                switch (tranResponse)
                {
                    case TransactionResponse.Approved:
                        sb.Append("T8A:02:h3030");

                        break;
                    case TransactionResponse.Declined:
                        sb.Append("T8A:02:h3035");

                        break;
                    case TransactionResponse.UnableToGoOnline:
                        sb.Append("T8A:02:h5A33");
                        sb.Append(IngenicoApiBase.Fs);

                        sb.Append("T9F10:05:h0000000001");
                        break;
                }
            }

            // The list always ends with a separator, even when emvData parsed to no tags and
            // nothing else was appended.
            sb.Append(Fs);


            var emvFlag = 4;
            string paramsEmv = sb.ToString();

            // emvFlag and paramsEmv are passed by ref to DirectIO, so they are locals rather than
            // constants.
            IngenicoPa.Msr.DirectIO((int)DirectIOMessageToApplication.msgEMVResponse, ref emvFlag, ref paramsEmv);
            // A host decline with online PIN closes the payment here. Other declines leave
            // PaymentStarted for the card removal logic.
            if (tranResponse == TransactionResponse.Declined && !string.IsNullOrEmpty(emvData) && OnlinePin)
            {
                PaymentStarted = false;
            }
            // CardResponse is recorded after the chip is answered, for the other handlers to read.
            CardResponse = tranResponse;
            
        }

        public void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio)
        {
            if (IsRequiredSignatureCapture)
            {
                SendSignatureRequest(sigwidth, sigheight, scaleratio);
            }
        }

        public void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio)
        {
            _logger.WriteToEventLog("(uiaEcr16) Send_SignatureRequest");
            // With SupportsSignatureCapture false the request is skipped silently. The constructor
            // sets it to true.
            if (SupportsSignatureCapture)
            {
                // Resetting and re-subscribing before every capture keeps exactly one handler per
                // signature event, because SigCapReSubscribe removes before adding.
                IngenicoPa.ResetSigCap();
                SigCapReSubscribe();
                _signCapturer.SetRatio(sigwidth, sigheight, scaleratio);

                // Returns wait 1.5 s on the calling thread before opening the signature form.
                if (TransactionType == TransactionType.Return)
                {
                    System.Threading.Thread.Sleep(1500);
                }

                int st = IngenicoPa.BeginCapture("EDYNASIGN1.k3z", "Please sign below and press 'Enter'",
                                                    "TRANSACTION AMOUNT: $" + TransactionAmount.ToString("n", new CultureInfo("en-US")));

                // A failed BeginCapture is only logged. No signature event is raised, so the
                // caller gets no callback for this request.
                if (st != 0)
                {
                    _logger.WriteToEventLog("(uiaEcr16) SignatureRequest Error " + st);
                }
            }
        }

        public void SendStopSignatureCaptureProcess()
        {
            _logger.WriteToEventLog("(uiaEcr17) Send_StopSignatureCaptureProcess");
            IngenicoPa.EndCapture();
        }

        /// <summary>
        /// Always reports false and ignores writes.
        /// </summary>
        public bool DeviceIsInOperation { get => false; set {} }

        #endregion

        #region Private Function

        /// <summary>
        /// Clear() uses its default and shows the attract screen before IngenicoPa.Release, so the
        /// pad is left offline when this object is collected.
        /// </summary>
        ~IngenicoUiaApi()
        {
            _logger.WriteToEventLog("(uiaEcr30) ~IngenicoECR()");
            Clear();
            IngenicoPa.Release();
        }

        public void Clear(bool showAttScreen = true)
        {
            // MsrDataProcess passes false so its read-error message is not replaced by the attract
            // screen.
            IngenicoPa.CLearAll(showAttScreen);
            ClearCardData();
            EmvPayment = false;
            TransactionType = TransactionType.Undefined;
            PaymentType = PaymentType.Undefined;
            EmvFlowStarted = false;
        }

        private bool CheckTrack1()
        {
            // A track 1 is kept only if it has more than 17 characters and contains '%', '^' and
            // '?'. Anything else is replaced by an empty string.
            Track1IsReady = !string.IsNullOrEmpty(Track1) && Track1.Length > 17 &&
                            Track1.IndexOf('%') != -1 &&
                            Track1.IndexOf('^') != -1 &&
                             Track1.IndexOf('?') != -1;
            if (!Track1IsReady)
            {
                Track1 = string.Empty;
                // Debit treats a missing track 1 as ready. The caller ParseTracks still rejects
                // it, because it also needs a non-empty Track1.
                if (PaymentType == PaymentType.Debit)
                {
                    Track1IsReady = true;
                }
            }
            return Track1IsReady;
        }
        private bool CheckTrack2()
        {
            // A track 2 is kept only if it has more than 11 characters and contains ';', '=' and
            // '?'. Example: ";4111=2512101?" has 14 characters and passes.
            Track2IsReady = !string.IsNullOrEmpty(Track2) && Track2.Length > 11 &&
                            Track2.IndexOf(';') != -1 &&
                            Track2.IndexOf('=') != -1 &&
                            Track2.IndexOf('?') != -1;
            if (!Track2IsReady)
            {
                Track2 = string.Empty;
            }
            return Track2IsReady;
        }

        public void IngePaSubscribe()
        {
            // Each handler is removed before it is added, so repeated calls leave one subscription
            // per event instead of firing handlers twice.
            IngenicoPa.MsrDirectIoHappened -= OnMsrDirectIo;
            IngenicoPa.MsrDirectIoHappened += OnMsrDirectIo;

            IngenicoPa.MsrDataRecieved -= OnMsrDataRecieved;
            IngenicoPa.MsrDataRecieved += OnMsrDataRecieved;

            IngenicoPa.PinPadDataRecieved -= OnPinPadDataRecieved;
            IngenicoPa.PinPadDataRecieved += OnPinPadDataRecieved;

            IngenicoPa.PinPadDirectIoHappened -= OnPinPadDirectIo;
            IngenicoPa.PinPadDirectIoHappened += OnPinPadDirectIo;

            IngenicoPa.MsrErrorOccured -= OnMsrDeviceError;
            IngenicoPa.MsrErrorOccured += OnMsrDeviceError;

            IngenicoPa.PinPadErrorOccured -= OnDeviceError;
            IngenicoPa.PinPadErrorOccured += OnDeviceError;

            IngenicoPa.DeviceErrorOccured -= OnDeviceError;
            IngenicoPa.DeviceErrorOccured += OnDeviceError;

            SigCapReSubscribe();           
        }

        public void SigCapReSubscribe()
        {
            IngenicoPa.SigCapDataRecieved -= OnSigCapDataRecieved;
            IngenicoPa.SigCapDataRecieved += OnSigCapDataRecieved;

            IngenicoPa.SigCapDirectIoHappened -= OnSigCapDirectIoHappened;
            IngenicoPa.SigCapDirectIoHappened += OnSigCapDirectIoHappened;
        }

        public void MsrSubscribe()
        {            
            // Unlike IngePaSubscribe, this adds without removing first, so each call adds another
            // handler. It is meant to be paired with MsrUnSubscribe.
            IngenicoPa.MsrDirectIoHappened += OnMsrDirectIo;
            IngenicoPa.MsrDataRecieved += OnMsrDataRecieved;
        }
        public void MsrUnSubscribe()
        {
            IngenicoPa.MsrDirectIoHappened -= OnMsrDirectIo;
            IngenicoPa.MsrDataRecieved -= OnMsrDataRecieved;
        }

        /// <summary>
        /// Receive PINPad Direct Data - !!Only for diagostic!!
        /// </summary>
        void OnPinPadDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            _logger.WriteToEventLog($"PinPad directIO resieved with eventnumber = {eventnumber}, pdata = {pdata}, pstring = {pstring}");
        }
        /// <summary>
        /// Receive the Pinpad Data
        /// </summary>
        void OnPinPadDataRecieved(int status)
        {
            _logger.WriteToEventLog($"PinPad data resieved with status  = {status}");
            // Status 1 means the PIN was entered. Any other status counts as a failed attempt.
            if (status == 1)   //OK
            {
                // The order matters: the EFT transaction is closed, the PIN fields are filled for
                // ProcessCardData, and only then is the chip told to continue online.
                IngenicoPa.EndEftTransaction(0);
                ParsePinBlock();
                ProcessCardData();
                ResumeEmv();
                return;
            }
            CheckAttempts();
        }

        /// <summary>
        /// With incr true it counts a failure and shows a retry message. With false it only resets
        /// the count.
        /// </summary>
        private void CheckAttempts(bool incr = true)
        {
            if (incr)
            {
                _attempts++;
                // Example: failures 1 and 2 show "Try Again", and failure 3 and every later one
                // show "Hand Card to Cashier".
                if (_attempts > 2)
                {
                    IngenicoPa.ShowResponse("Please Hand Card to Cashier", IngenicoPa.PleaseSwipe);
                }
                else
                {
                    IngenicoPa.ShowResponse("Card Read Error. Try Again", IngenicoPa.PleaseSwipe);
                }
            }
            else
            {

                _attempts = 0;
            }
        }

        private bool ParseTracks()
        {
            // Reads the encrypted track data the MSR exposes as Track3Data. OnAc1Received passes
            // the chip's track data to the overload instead.
            return ParseTracks(IngenicoPa.Msr.Track3Data);
        }
        private bool ParseTracks(string track3Data)
        {
            try
            {
                // Base64 text is decoded, decrypted with IngenicoPa's key pair, and split on ';'.
                // Example: "%B4111^X^2512?;4111=2512?" gives Track1 "%B4111^X^2512?" and Track2
                // ";4111=2512?".
                var data = Convert.FromBase64String(track3Data);
                var ig15Crypto = new Crypto(IngenicoPa.PrivateKey, IngenicoPa.PublicKey);
                var decrypted = ig15Crypto.Decrypt(data);
                var tr2 = decrypted.Split(';');
                Track1 = tr2[0];
                // A single non-empty piece returns false without the track checks or an attempt
                // count.
                if (decrypted.Length > 0 && tr2.Length == 1)
                {
                    //in case is card no last four
                    return false;
                }
                // Split removed the ';' that starts track 2, so it is put back to pass
                // CheckTrack2.
                Track2 = ";" + tr2[1];
            }
            catch (Exception ex)
            {
                // A decode or decrypt failure is only logged. The checks below then run on
                // whatever Track1 and Track2 hold at this point.
                _logger.WriteToEventLog("Bad encrypted track 3 => " + track3Data);
                _logger.WriteToEventLog(ex.ToString());
            }

            // Track2 alone is enough. Track1 is checked only when Track2 fails; an empty Track1,
            // which CheckTrack1 accepts for debit, is not enough.
            if (!CheckTrack2())
            {
                _logger.WriteToEventLog("Bad track 2 " + Track2);
                // Track 1 alone is accepted only when it is non-empty, so a debit card whose track
                // 1 was blanked is still rejected.
                if (!CheckTrack1() || string.IsNullOrEmpty(Track1))
                {
                    _logger.WriteToEventLog("Bad track 1 " + Track1);
                    CheckAttempts();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Receive SignCap Direct Data - !!Only for diagostic!!
        /// </summary>
        void OnSigCapDirectIoHappened(int eventnumber, ref int pdata, ref string pstring)
        {
            _logger.WriteToEventLog($"SigCap directIO resieved with eventnumber = {eventnumber}, pdata = {pdata}, pstring = {pstring}");
        }
        /// <summary>
        /// Receiev Device Error (for all devices)
        /// </summary>
        void OnDeviceError(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
        {
            string error = $"resultcode={resultcode}, resultcodeextended = {resultcodeextended}, errorlocus = {errorlocus}, perrorresponse = {perrorresponse}";
            _logger.WriteToEventLog("(uiaEcr24) OnDeviceError " + error, false);
            // Every device error becomes DeviceStatus.Error, carrying the same text that is
            // logged.
            OnDeviceStatusChangeEvent(DeviceStatus.Error, error);
        }

        void OnMsrDeviceError(int resultcode, int resultcodeextended, int errorlocus, ref int perrorresponse)
        {
            // An MSR error is reported like any device error and also counts as a failed read
            // attempt.
            OnDeviceError(resultcode, resultcodeextended, errorlocus, ref perrorresponse);
            CheckAttempts();
        }

        /// <summary>
        /// Receive SigCap Data
        /// </summary>
        void OnSigCapDataRecieved(int status)
        {
            _logger.WriteToEventLog("(uiaEcr23) OnSigCapDataRecieved - status = " + status.ToString(), false);

            // Capture is ended before the status is checked, so the pad leaves the signature form
            // whether the signature was accepted or cancelled.
            IngenicoPa.EndCapture();
            if (status != 1)   //OK
            {
                string res = "Signature has been canceled";
                IngenicoPa.ShowForm("msg.k3z", res, null);
                _logger.WriteToEventLog("(uiaEcr23) OnSigCapDataRecieved  - " + res, false);
                // A cancelled signature is reported as a null image and null data, not as an
                // error.
                OnSignatureReceivedEvent(null, null);
                return;
            }

            IngenicoPa.ShowForm("msg.k3z", "Signature has been accepted", null);

            // The points are stored first. The image is built later, when the dispatcher of the
            // thread raising this event runs the queued SendSignature.
            _signCapturer.SetPoints(IngenicoPa.PointArray());
            // ReSharper disable once UnusedVariable
            var res11 = System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(_sndSgn, null);
        }

        private void SendSignature()
        {
            // Uses the ratio from SendSignatureRequest and the points from OnSigCapDataRecieved,
            // so it must run after both.
            var image = _signCapturer.GetSignatureImage();
            OnSignatureReceivedEvent(image.Item1, image.Item2);
        }

        /// <summary>
        /// Magnetic Card Event Fire
        /// </summary>
        private void OnMsrDataRecieved(int status)
        {
            _logger.WriteToEventLog("(uiaEcr25) OnMsrDataRecieved - status = " + status.ToString(), false);

            MsrDataProcess(status);
        }

        void MsrDataProcess(int status)
        {
            // Card data and EMV flags are cleared even for a cancel, so nothing from an earlier
            // card survives a new swipe.
            ClearCardData();
            EmvPayment = false;
            EmvFlowStarted = false;

            //Cancel Logic
            if (status == 2)
            {
                // Status 2 is treated as a cancel and returns without a message or cancel event.
                return;
            }


            // ParseTracks runs only for a non-zero status. Its failure takes the error path below,
            // after its own attempt count.
            if (status != 0 && ParseTracks())
            {
                _errorCount = 0;
                var serviceCode = IngenicoPa.Msr.ServiceCode;
                // A service code starting with '2' or '6' counts as a chip card. A null service
                // code counts as no chip.
                var hasChip = serviceCode != null && (serviceCode.StartsWith("2") || serviceCode.StartsWith("6"));
                var contactless = ContactlessPayment;
                // The account number is the track 2 text before the first '='.
                var accNum = GetAccNum(IngenicoPa.Msr.Track2Data);

                if (!hasChip)
                {
                    PosEntryMode = "";
                    ErrorRespCode = null;
                }

                // Unless this swipe is a fallback, a chip card is sent back to the chip reader
                // when EMV is enabled. If chip cards are not allowed, the payment is cancelled
                // instead.
                if (!EmvToMsrFallback && hasChip && IngenicoPa.EnableEmv)
                {
                    if (AllowEmvCards)
                    {
                        IngenicoPa.ShowForm("pay_mcs.k3z", "Insert card in chip reader", null);
                        return;
                    }

                    IngenicoPa.ShowForm("pay_mcs.k3z", "EMV card is not allowed", null);
                    OnCancelEvent(CancelReasons.EmvCardNotAllowed, string.Empty);
                }
                else if (EmvToMsrFallback && contactless && hasChip)
                {
                    // During a fallback, a contactless read of a chip card clears the fallback and
                    // asks for insertion again.
                    EmvToMsrFallback = false;
                    IngenicoPa.ShowForm("pay_mcs.k3z", "Insert card in chip reader", null);
                }
                else if (EmvToMsrFallback && hasChip && !AllowedEmvFallback(accNum))
                {
                    IngenicoPa.ShowForm("pay_mcs.k3z", "Fallback is not allowed by card brand", null);
                    OnCancelEvent(CancelReasons.FallbackIsNotSupported, string.Empty);
                }
                else
                {
                    if (!EmvToMsrFallback)
                    {
                        // PosEntryMode and ErrorRespCode are kept only for a real fallback, where
                        // ProcessCardData may forward PosEntryMode as tag 9F39.
                        PosEntryMode = "";
                        ErrorRespCode = null;
                    }
                    EmvFallbackCount = 0;
                    ChipError = false;
                    EmvToMsrFallback = false;
                    if (PaymentType == PaymentType.Debit)
                    {
                        // Debit opens a PIN session for the account number. The result comes back
                        // in OnPinPadDataRecieved, not here.
                        int res = IngenicoPa.BeginEftTransaction(1, 1033, GetAccNum(IngenicoPa.Msr.Track2Data), "DUKPT", 5);
                        // A failed start or failed PIN enable clears the state and cancels with
                        // UnexpectedData.
                        if (res != 0 || !IngenicoPa.EnablePinEntry())
                        {
                            Clear();
                            _logger.WriteToEventLog("(uiaEcr26) BeginEftTransaction - status = " + res.ToString());
                            OnCancelEvent(CancelReasons.UnexpectedData, string.Empty);
                        }
                    }
                    else
                    {
                        ProcessCardData();
                    }
                }
                
            }
            else
            {
                // false keeps the attract screen off so the read-error message below stays
                // visible.
                Clear(false);
                _errorCount++;
                // Example: failures 1 and 2 show "Try Again". The third shows "Hand Card to
                // Cashier" and resets the count, so the fourth shows "Try Again" again.
                var msg = _errorCount > 2 ? "Please Hand Card to Cashier" : "Card Read Error. Try Again";
                IngenicoPa.ShowForm("msg.k3z", msg, null);
                WaitUi(15);
                if (_errorCount > 2)
                {
                    _errorCount = 0;
                }
                OnCancelEvent(CancelReasons.UnexpectedData, string.Empty);
            }
        }

        private void WaitUi(int count)
        {
            // Runs DoEvents between 100 ms sleeps, so count 15 waits about 1.5 s on the calling
            // thread while its UI keeps painting.
            for (int i = 0; i < count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }

        private string GetAccNum(string track)
        {
            // Returns the text before the first '='. Without '=' the whole string is returned.
            return track.Split('=').First();
        }


        /// <summary>
        /// Receive Magnetic Direct Data - !!Only for diagostic!!
        /// </summary>
        private void OnMsrDirectIo(int eventnumber, ref int pdata, ref string pstring)
        {
            // Any direct IO event resets ResponseWaitHandle before the event is looked at.
            if (ResponseWaitHandle != null)
            {
                ResponseWaitHandle.Reset();
            }
            if (eventnumber == 1)
            {
                // Event 1 only records whether the card was read contactless. It does not stop the
                // EMV checks below.
                ContactlessPayment = pdata == 1;
            }
            if (eventnumber == (int)DirectIOMessageToDevice.msgEMV && pdata == 1)
            {
                // Characters 3 and 4 mark chip insert ("I-") or removal ("R-"). Both return before
                // the decision checks.
                if (pstring.Length > 4 && pstring[3] == 'I' && pstring[4] == '-')
                {
                    _cardInserted = true;
                    OnCardInserted();
                    return;
                }
                if (pstring.Length > 4 && pstring[3] == 'R' && pstring[4] == '-')
                {
                    _cardInserted = false;
                    OnCardRemoved();
                    return;
                }
                // Character 28 and then character 29 are tested. Only a Device decision starts
                // online PIN, and the other listed decisions are ignored.
                if (pstring.Length > 28 && pstring[28] == '1')
                {
                    OnEmvSuspended(pstring);
                }
                if (pstring.Length > 29 && pstring[29] == (char)PaymentDecisionType.Device)
                {
                    OnOnlinePinRequest(pstring);
                    return;
                }
                if (pstring.Length > 29 && pstring[29] == (char)PaymentDecisionType.DeviceOnline)
                {
                    return;
                }
                if (pstring.Length > 29 && pstring[29] == (char)PaymentDecisionType.OnlineRefferal)
                {
                    return;
                }
                if (pstring.Length > 29 && pstring[29] == (char)PaymentDecisionType.OfflineDescline)
                {
                    return;
                }
            }
            // Events that are not handled, including msgEMV with pdata 1 and no matching pattern,
            // fall to the log branch below.
            if (eventnumber == (int)DirectIOMessageToDevice.msgEMV && pdata == 2)
            {
                OnAc1Received(pstring);
            }
            else if (eventnumber == (int)DirectIOMessageToDevice.msgEMV && pdata == 3)
            {
                OnArqcReceived(pstring);
            }
            else if (eventnumber == (int)DirectIOMessageToDevice.msgEMV && pdata == (int)DirectIOMessageToApplication.msgEMVClearingTransactionAcknowledged)
            {
                OnAc2Received(pstring);
            }
            else
            {
                _logger.WriteToEventLog($"Msr directIO resieved with eventnumber = {eventnumber}, pdata = {pdata}, pstring = {pstring}");
            }
            
        }


        public override void OnAc2Received(string scommand)
        {

            base.OnAc2Received(scommand);
            // After three or more fallback steps the pad asks for the stripe. OnCardRemoved then
            // sets EmvToMsrFallback for the next swipe.
            if (EmvFallbackCount >= 3)
            {
                IngenicoPa.ShowForm("msg.k3z", "Use Mag Stripe", null);
                _msrFallbackScreen = true;
            }
        }

        protected void OnEmvSuspended(string pstring)
        {
        }

        protected void OnAc1Received(string pstring)
        {
            // A first AC means the chip is being read, so earlier fallback progress is dropped.
            EmvFlowStarted = true;
            EmvFallbackCount = 0;
            ChipError = false;
            EmvToMsrFallback = false;
            var val = pstring.Split(new[] { FsChar }, StringSplitOptions.RemoveEmptyEntries);
            // Tag names must be unique in pstring, since ToDictionary throws on a repeated key. A
            // field with fewer than three ':' parts maps to "".
            var emvTags = val.ToDictionary(s => s.Split(':')[0], s => s.Split(':').Length > 2 ? s.Split(':')[2] : "");
            emvTags.TryGetValue("TFF21", out var emvTrack);
            // The first character of the TFF21 value is dropped before decoding. The tracks are
            // rebuilt only if the decoded track 2 passes CheckTrack2.
            if (emvTrack != null && emvTrack.Length > 1 && ParseTracks(emvTrack.Substring(1)) && Track2IsReady)
            {
                // For ";4111=2512101?" the account number is "4111", copied into AccountNumber as
                // well.
                string accNum = AccountNumber = Track2.Substring(1, Track2.IndexOf('=') - 1);
                // For ";4111=2512101?" the length is 14 − 4 − 3 = 7, so expDate is "2512101":
                // everything between '=' and the closing '?'.
                string expDate = Track2.Substring(Track2.IndexOf('=') + 1, Track2.Length - accNum.Length - 3);
                if (expDate.EndsWith("F")) expDate = expDate.Substring(0, expDate.Length - 1);
                emvTags.TryGetValue("T5F20", out var chName);
                if (chName != null)
                {
                    // A leading "a" is removed from the name before it is placed in the rebuilt
                    // Track1 "%4111^NAME^2512101?".
                    if (chName.StartsWith("a")) chName = chName.Substring(1);

                    Track1 = $"%{accNum}^{chName}^{expDate}?";
                }
            }

            if (IsCreditSplitReturn())
            {
                if (TransactionType == TransactionType.SplitReturn)
                {
                    // The first card removal after a split return is then ignored by
                    // OnCardRemoved.
                    NeedRemoveCard = true;
                }
                var emv = ParseEmvTags(val, false);

                // Tags starting with FF are removed before ProcessEmvTags, for the credit split
                // return path here and for OnArqcReceived below.
                emv.RemoveAll(x=>x.Item1.StartsWith("FF"));//Remove FF tags


                ProcessEmvTags(emv, val);
                // Split returns treat the chip read as approved locally, without going online.
                CardResponse = TransactionResponse.Approved;
            }
        }

        protected void OnArqcReceived(string pstring)
        {
            if (IsCreditSplitReturn())
            {
                // Split returns are handled fully in OnAc1Received, so their ARQC is ignored.
                return;
            }
            var val = pstring.Split(new[] { FsChar }, StringSplitOptions.RemoveEmptyEntries);
            var emv = ParseEmvTags(val, false);

          
            emv.RemoveAll(x => x.Item1.StartsWith("FF"));//Remove FF tags
            ProcessEmvTags(emv, val);
        }

        protected void OnCardInserted()
        {
            // EMV starts with the amount stored by StartPayment, so an insert before StartPayment
            // succeeds uses the previous or zero amount.
            StartEmv(TransactionAmount);
            OfflineAfterCardRemoved = false;
            ChipError = false;
            PosEntryMode = "";
            ErrorRespCode = null;
        }

        protected void OnCardRemoved()
        {
            // One removal is consumed silently after a split return's AC1 when signatures are
            // supported.
            if (NeedRemoveCard && SupportsSignatureCapture)
            {
                NeedRemoveCard = false;
                return;
            }
            NeedRemoveCard = false;
            // From the third chip failure on, the next swipe is treated as a mag stripe fallback.
            if (EmvFallbackCount >= 3)
            {
                EmvToMsrFallback = true;
            }
            if (IsCreditSplitReturn())
            {
                if (TransactionType == TransactionType.SplitReturn)
                {
                    // Split return: after a chip error during an open payment, the swipe form is
                    // shown again. Otherwise the pad goes offline after 1 s.
                    if (ChipError && PaymentStarted && !Processing && EmvFallbackCount>0)
                    {
                        ReStartPayment();
                    }
                    else
                    {
                        SendOffline(1);
                    }
                }
                else//PED only
                {
                    // Other credit split returns redraw the form when no track 2 was read yet, or
                    // go offline once a final answer set OfflineAfterCardRemoved.
                    if (PaymentStarted && !Processing && string.IsNullOrEmpty(Track2)) //single swipe
                    {
                        ReStartPayment();
                    }
                    else if (OfflineAfterCardRemoved)
                    {
                        OfflineAfterCardRemoved = false;
                        SendOffline(3);
                    }
                }
            }
            else if (ChipError)
            {
                // Outside split returns, a chip error reopens the swipe form during an open
                // payment, or goes offline after 1 s.
                if (PaymentStarted && !Processing)
                {
                    ReStartPayment();
                }
                else
                {
                    SendOffline(1);
                }
            }
            else if (OfflineAfterCardRemoved)
            {
                // A removal after a final EMV answer returns the pad offline after 1 s.
                SendOffline(1);
            }
            
        }

        private void StartEmv(decimal amount)
        {
            int emvFlag = 0;
            const char fs = '\x1c';
            // The version field is "01" for credit split returns and "00" otherwise.
            string emvVersion = IsCreditSplitReturn() ? "01" : "00";
            const string ackDec = "N";
            const int adviceInd = 0;
            const string freeLenMsg = "000";


            // The amount becomes whole cents and is truncated, not rounded: 12.34 gives "1234",
            // and 12.345 gives "1234" as well.
            string am = ((int)(amount * 100)).ToString();
            // Example: amount 12.34 outside split returns builds FS + "00" + "N" + "0" + "1234" +
            // FS + "000".
            string paramsEmv = fs + emvVersion + ackDec + adviceInd + am + fs + freeLenMsg;

            IngenicoPa.Msr.DirectIO((int)DirectIOMessageToDevice.msgEMV, ref emvFlag, ref paramsEmv);
        }

        private void ResumeEmv()
        {
            // Sent after a PIN is captured in OnPinPadDataRecieved, so the chip transaction
            // continues online with that PIN.
            int emvFlag = (int)DirectIOMessageToDevice.msgEMVContinueOnline;
            string paramsEmv = $"\x001CR\x001C";
            IngenicoPa.Msr.DirectIO((int)DirectIOMessageToDevice.msgEMV, ref emvFlag, ref paramsEmv);
        }

        private void ParsePinBlock()
        {
            var pinPadAddSec = IngenicoPa.PinPad.AdditionalSecurityInformation;
            Pin = IngenicoPa.PinPad.EncryptedPIN;
            // AdditionalSecurityInformation is cut into Ksi (10 characters), DeviceId (5) and
            // EncryptCounter (5). With fewer than 20 characters, Substring throws
            // ArgumentOutOfRangeException.
            Ksi = pinPadAddSec.Substring(0, 10);
            DeviceId = pinPadAddSec.Substring(10, 5);
            EncryptCounter = pinPadAddSec.Substring(15, 5);
        }

        private bool CheckPinValues()
        {
            // Any empty PIN field clears all card data, so a debit payment cannot go on with a
            // partial PIN block.
            if (string.IsNullOrEmpty(Pin) || string.IsNullOrEmpty(Ksi) || string.IsNullOrEmpty(DeviceId) ||
                string.IsNullOrEmpty(EncryptCounter))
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


        protected override void ProcessCardData()
        {
            // At least one track must be ready, or an EMV track 2 during an EMV flow. Debit also
            // needs a complete PIN block. Otherwise the attempt is counted and nothing is raised.
            if (!(Track2IsReady || Track1IsReady || EmvFlowStarted && EmvTrack2IsReady) || (PaymentType == PaymentType.Debit && !CheckPinValues()))
            {
                CheckAttempts();
                return;
            }
            // A successful read resets the attempt counter.
            CheckAttempts(false);
            // The processing screen is skipped when a signature will be asked for, so the
            // signature form is not covered.
            if (!EmvIsRequiredSignature && !IsRequiredSignatureCapture)
            {
                IngenicoPa.Processing();
            }

            _logger.WriteToEventLog("(uiaEcr20) OnCardDataReceived (ProcessCardDara)", false);
            if ((!EmvPayment) && !string.IsNullOrEmpty(PosEntryMode))
            {
                // For a non-EMV read with a fallback entry mode, EmvData carries only tag 9F39
                // with length 01 and that value.
                var res = new Tuple<string, string, string>("9F39", "01", PosEntryMode);
                EmvData = TlvUtils.FormatTlv(new[] { res }, false);
            }

            // Track1 and Track2 are sent as one concatenated string, with an empty Track1
            // contributing nothing.
            OnCardDataReceivedEvent(Track1 + Track2, Pin, Ksi, DeviceId, EncryptCounter, ContactlessPayment, EmvPayment, EmvData, null, null, false, null);
        }

        protected void OnOnlinePinRequest(string pstring)
        {
            // Uses the AccountNumber set in OnAc1Received. PIN entry is enabled only when the EFT
            // session starts with status 0, and the PIN then returns through OnPinPadDataRecieved.
            if (IngenicoPa.BeginEftTransaction((int)BeginEftTransactionFlag.Debit, (int)CurrencyCode.UsDollar, AccountNumber, "DUKPT", 5) == 0)
            {
                IngenicoPa.PinPad.EnablePINEntry();
            }
        }
        #endregion
    }
}
