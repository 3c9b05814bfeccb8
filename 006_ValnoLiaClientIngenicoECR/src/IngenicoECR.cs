/*
 * Drives a card payment terminal over a byte stream. Outgoing commands are text framed as STX…ETX
 * plus an XOR check byte; they wait in a queue and a background thread writes them one at a time.
 * Each frame normally stays at the queue head until the device ACKs it or rejects it with a third
 * NAK. Bytes from the port arrive in OnDataReceived, which removes acknowledged commands, resends
 * on NAK, reassembles frames, schedules an ACK and hands each frame to AnalyzeResponseCommand.
 * That method drives the transaction: it answers the device's card-entry, EMV and status messages,
 * chains variable reads for track 1, track 2, PIN block and signature blocks, and reports results
 * through the events. The queue is guarded by commandQueueSync, the queue-thread tick and the
 * whole receive path share deviceIsReadyLock, and callers go Connect (where the subclass sets up
 * the port in CreatePort), StartPayment, SendTransactionResponse or SendEmvTransactionResponse
 * with WaitResponse, then Disconnect or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Linq;
using System.Threading;
using System.IO;
using ValnoLia.Client.IngenicoECR.Utils;
using ValnoLia.Client.IngenicoECR.Interfaces;

namespace ValnoLia.Client.IngenicoECR
{
    /// <summary>
    /// Драйвер электронного терминального устройства Ingenico
    ///    Библиотека включает в себя следующие классы:
    ///    <list type="table">
    ///        <item><see cref="IngenicoECR">IngenicoECR</see> -
    ///            Реализует работу с электронным терминальным устройством Ingenico
    ///        </item>
    ///        <item><see cref="Utils">Utils</see> -
    ///            Вспомогательные классы
    ///        </item>
    ///    </list>
    /// </summary>
    ///
    public abstract partial class IngenicoECR : Interfaces.IPinPadApi, IDisposable
    {
        #region Declarations

        #region Events

        /// <summary>
        /// The first four events are wired by the constructor and cleared by Dispose; the rest are
        /// assigned directly by callers. Handlers raised while a frame is analysed run inside
        /// OnDataReceived with deviceIsReadyLock held, so a handler that blocks also stalls the
        /// queue thread's writes and ACKs.
        /// </summary>
        public event CardDataReceived OnCardDataReceived;
        public event SignatureReceived OnSignatureReceived;
        public event DeviceStatusChanged OnDeviceStatusChange;
        public event TransactionCanceled OnCancel;
        /// <summary>
        /// Raised for every variable reply (command 29) whose ID parses, before the driver acts on
        /// the value; the value passed is the reply text from index 11 on.
        /// </summary>
        public event VariableChanged OnVariableChanged;
        /// <summary>
        /// Raised once per well-formed incoming frame, before any other handling, with the
        /// two-digit command number and the fields ParseCommandArgs cuts out of the raw frame.
        /// </summary>
        public event DeviceCommandReceived OnDeviceCommandReceived;
        /// <summary>
        /// The handler receives the account text from the 19. message and sets its out flag to true
        /// to refuse magstripe fallback; with no handler attached, fallback is allowed.
        /// </summary>
        public event EmvFallback OnEmvFallback;
        /// <summary>
        /// Receives the text of a 21. reply from index 4 onwards.
        /// </summary>
        public event SsnReceived OnSsnReceived;

        #endregion

        #region Constants

        // commands to device
        public const int HealthStatCommand = 8;
        /// <summary>
        /// Formatted with OfflineCommandFormat, so the offline frame text is "00.0000".
        /// </summary>
        public const int OfflineCommand = 0;
        /// <summary>
        /// Sent as "01." followed by eight zeros. While an online frame is at the queue head, an
        /// ACK does not remove it; only the device's own 01 reply does.
        /// </summary>
        public const int OnlineCommand = 1;
        public const int SetPaymentTypeCommand = 4;
        public const int ResetCommand = 10;
        public const int StatusCommand = 11;
        public const int AmountMessage = 13;
        public const int SetTransactionTypeCommand = 14;
        /// <summary>
        /// Decimal codes go through CommandFormat, which keeps the given decimals: 14.03 becomes
        /// "14.03".
        /// </summary>
        public const decimal SetReturnTransactionType = 14.03M;

        /// <summary>
        /// Through CommandFormat these become "15.1" and "15.8"; the # placeholders drop trailing
        /// zeros.
        /// </summary>
        public const decimal SoftResetCancelSigCapture = 15.1M;
        public const decimal ClearDisplayCommand = 15.8M;

        public const int SignatureRequestCommand = 20;
        public const int SetVariableCommand = 28;

        /// <summary>
        /// Sent with a plain invariant ToString, giving "28.91000104" with the display text
        /// appended right after it.
        /// </summary>
        public const decimal LineItemDisplay = 28.91000104M;
        public const decimal BottomLineDisplay = 28.91000120M;

        public const int GetVariableCommand = 29;

        /// <summary>
        /// These go on the wire as "29.00000406", "29.00000407" and "29.00000408". The device's 29
        /// reply carries the same number (406, 407 or 408), which GetResponseVariableID reads back
        /// to route the value.
        /// </summary>
        public const decimal GetVariableTrack1 = 29.00000406M;
        public const decimal GetVariableTrack2 = 29.00000407M;
        public const decimal GetVariablePinBlock = 29.00000408M;

        /// <summary>
        /// 712 asks how many signature blocks exist. ProcessSignature completes the base 29.000007
        /// with a two-digit index, so block 2 is requested as "29.00000702" and answered as
        /// variable 702.
        /// </summary>
        public const decimal GetVariableAmountOfSignatureBlocks = 29.00000712M;
        public const decimal GetVariableSignatureBlock = 29.000007M;

        /// <summary>
        /// Formatted with LongCommandFormat, giving "21.00010205" followed by the form name.
        /// </summary>
        public const decimal SSNInputRequest = 21.00010205M;

        public const int AuthCommand = 50;

        // UpdateScreen
        public const int UpdateScreenCommand = 70;

        // DisplayCustomForm
        public const int DisplayCustomForm = 24;

        // * [0x06] acknowledge
        private const byte ACK = (byte)0x06;
        // * [0x15] not acknowledge
        private const byte NAK = (byte)0x15;
        // * [0x02] start-of-text
        private const byte STX = (byte)0x02;
        // * [0x03] end-of-text
        private const byte ETX = (byte)0x03;
        // * [0x1c] field separator
        private const byte FS = (byte)0x1C;
        // * [0x1d] group separator
        private const byte GS = (byte)0x1D;

        /// <summary>
        /// The quoted dot is a literal, so 13 becomes "13." and 1 becomes "01."; no fraction is
        /// emitted.
        /// </summary>
        private const string ShortCommandFormat = "00'.'";
        /// <summary>
        /// Always eight decimals, so decimal codes keep their trailing zeros.
        /// </summary>
        private const string LongCommandFormat = "00.00000000";
        /// <summary>
        /// The int 0 becomes "00.0000".
        /// </summary>
        private const string OfflineCommandFormat = "00.0000";
        /// <summary>
        /// At least one decimal and up to nine: the int 4 becomes "04.0", and 29.000007 becomes
        /// "29.000007".
        /// </summary>
        private const string CommandFormat = "00.0########";

        /// <summary>
        /// SendAmount and SendTotalAmount use their right-padded layout only when
        /// displayChartsWidth equals this value.
        /// </summary>
        private const int DefaultDisplayChartsWidth = 21;
        /// <summary>
        /// Sent in the 33.07 reply when the device reports no AID or no 9F33 tag, or when no
        /// emvTerminalCapabilities prefix matches and the reported value is empty.
        /// </summary>
        private const string DefaultEmvTerminalCapabilities = "E0F8C8";
        private const string NoCvmEmvTerminalCapabilities = "E008C8";

        #endregion

        #region Transaction Data

        /// <summary>
        /// Set by StartPayment or the PaymentType property. ClearState sets it back to Undefined,
        /// so any SendOffline, SendReset or SendCommand call forgets it.
        /// </summary>
        private Interfaces.PaymentType CurrentPaymentType;
        /// <summary>
        /// ClearState copies transactionType into prevTransactionType before clearing it, so
        /// prevTransactionType still names the last transaction after the SendOffline that follows
        /// it. The card-removal handling checks it for SplitReturn.
        /// </summary>
        private Interfaces.TransactionType transactionType = TransactionType.Undefined;
        private Interfaces.TransactionType prevTransactionType = TransactionType.Undefined;
        /// <summary>
        /// Cleared when the device asks for a signature (command 20) or when signature capture is
        /// stopped. While false, one incoming 50 frame is not treated as an authorisation; it falls
        /// through to the point where the flag is set back to true.
        /// </summary>
        private bool allowedToProcessCommand50 = true;
        /// <summary>
        /// Counts writes of the current queue head: a fresh send resets it to 1 and each NAK raises
        /// it. A value above MaxAmountOfCommandRepeat drops the command, so the third NAK discards
        /// it.
        /// </summary>
        private int amountOfCommandRepeat = 1;
        private const int MaxAmountOfCommandRepeat = 3;
        /// <summary>
        /// Held in currency units; commands carry it in cents via amount * 100, e.g. 12.34 becomes
        /// "1234".
        /// </summary>
        private decimal TransactionAmount = 0;

        /// <summary>
        /// Track1 is kept as "%…?" and Track2 as ";…=…?"; ProcessCardDara passes them concatenated.
        /// A failed check empties them.
        /// </summary>
        private string Track1;
        private string Track2;
        /// <summary>
        /// Set by ParsePINBlock when the first 16 characters of the block are not all F.
        /// SendEmvTransactionResponse reads it to decide on the extra reset after a decline.
        /// </summary>
        private bool onlinePIN;
        private string PIN;
        private string KSI;
        private string DeviceID;
        private string EncryptCounter;
        /// <summary>
        /// Set by CheckPinValues, CheckTrack1, CheckTrack2 and CheckEMVTrack2. ProcessCardDara
        /// reads them to decide whether the card data is complete enough to report.
        /// </summary>
        private bool PinDataIsReady;
        private bool Track1IsReady;
        private bool Track2IsReady;
        private bool EMVTrack2IsReady;

        /// <summary>
        /// Set from the 50 reply: true when the character after '@' is 'd'.
        /// </summary>
        private bool ContactlessPayment;

        private bool EMVPayment;
        /// <summary>
        /// TLV text built by TlvUtils.FormatTlv from the EMV tags. For a magstripe read with
        /// PosEntryMode set, ProcessCardDara replaces it with a single 9F39 tag.
        /// </summary>
        private string EMVData;

        // Добавленный функционал
        // PosEntryMode для поддержания EMV FallBack
        private string PosEntryMode;
        /// <summary>
        /// Filled from fixed positions of the 50 reply or from EMV tags 9F1E and 9F36, and echoed
        /// back in SendTransactionResponse.
        /// </summary>
        private string TerminalSerialNumber;
        private string TransactionNumber;
        /// <summary>
        /// Counts signature blocks still to fetch and drops by one as each block arrives. Each
        /// block is inserted at the front, so the list ends in ascending block order.
        /// </summary>
        private int amountOfSignatureBlocks;
        private List<string> SignatureBlocks;

        /// <summary>
        /// Fallback state. chipError marks a failed chip read, emvFallbackCount counts CDIV errors,
        /// and emvToMsrFallback switches the next 19. answer to magstripe handling.
        /// emvToMsrFallback is set at card removal after three counted errors, or at once on CNSUP.
        /// </summary>
        private bool chipError = false;
        private bool emvToMsrFallback = false;
        private int emvFallbackCount = 0;

        /// <summary>
        /// Set when the chip-reader hint replaces the main prompt; HideHint restores the main
        /// prompt after about 500 idle ticks.
        /// </summary>
        private bool isHintShown = false;

        /// <summary>
        /// Set by StartPayment. Card removal restarts the payment only while it is set, so
        /// CancelOperation(true) and a final credit-return response clear it to stop restarts.
        /// </summary>
        private bool paymentStarted;

        /// <summary>
        /// Copied from StartPayment. It decides whether a chip card seen in a 19. message is
        /// accepted ("-") or refused ("0").
        /// </summary>
        private bool allowEmvCards;
        /// <summary>
        /// Set when the card must be pulled before the next step (a split-return EMV read, or a CAN
        /// with no transaction); the next removal message consumes it.
        /// </summary>
        private bool needRemoveCard = false;
        /// <summary>
        /// Set from outside through Processing. While true, card removal does not restart the
        /// payment and an ARRT error does not raise OnCancel. It is reset on removal and at
        /// StartPayment.
        /// </summary>
        private bool processing = false;

        #endregion

        #region Port/Device Properties

        /// <summary>
        /// Subclasses set this before Connect, which hands it to the CommunicationPort constructor.
        /// </summary>
        protected CommunicationPortType communicationPortType = CommunicationPortType.Undefined;
        private CommunicationPort port = null;
        /// <summary>
        /// Subclasses set this. When false, IsRequiredSignatureCapture is false and card removal
        /// never requests a signature.
        /// </summary>
        protected bool supportsSignatureCapture = false;
        /// <summary>
        /// Defaults used when the driver itself requests a signature: card removal after a split
        /// return, or a 24.0C message.
        /// </summary>
        private int BaseSignatureWidth = 270;
        private int BaseSignatureHeight = 50;
        private float BigSignatureScaleRatio = 2.0F;
        /// <summary>
        /// Values for the capture in progress, copied by SendSignatureRequest and
        /// SendSignatureRequestIfRequired. ProcessSignature raises OnSignatureReceived only when
        /// width and height are positive, so blocks that arrive before any request are not
        /// reported.
        /// </summary>
        private int baseSignatureWidth;
        private int baseSignatureHeight;
        private float bigSignatureScaleRatio;
        /// <summary>
        /// Display width in characters. A subclass value other than the default switches SendAmount
        /// and SendTotalAmount to their unpadded layout.
        /// </summary>
        protected int displayChartsWidth = DefaultDisplayChartsWidth;

        /// <summary>
        /// Maps an AID prefix to a 9F33 capabilities value; callers fill it through
        /// EmvTerminalCapabilities. When several prefixes match, the one enumerated last wins.
        /// </summary>
        private readonly Dictionary<string, string> emvTerminalCapabilities = new Dictionary<string, string>();

        /// <summary>
        /// Set by the 33.02 message and cleared by ClearState. It makes IsRequiredSignatureCapture
        /// follow the card's verification result and makes ProcessCardDara require
        /// EMVTrack2IsReady.
        /// </summary>
        private bool emvFlowStarted;

        /// <summary>
        /// emvIsRequiredSignature comes from tag 9F34 in ProcessEmvTags; forceRequestSignature is
        /// true only while the 24.0C message is handled.
        /// </summary>
        private bool emvIsRequiredSignature = false;
        private bool forceRequestSignature=false;

        #endregion

        #region Member Variables
        //errors log
        protected PinPadActivityLog logger;

        // Delay Offline
        private int offlineDelayInSeconds = 0;
        /// <summary>
        /// Set after an EMV result so that card-removal handling reschedules the delayed offline (1
        /// s or 3 s); it is cleared after removal.
        /// </summary>
        private bool offlineAfterCardRemoved = false;

        // Очередь отправки 
        private object commandQueueSync;
        /// <summary>
        /// Each item is a complete STX…ETX frame without its check byte. The head is only peeked
        /// when written, and leaves the queue on ACK, after the third NAK, or when the queue is
        /// cleared. Guarded by commandQueueSync.
        /// </summary>
        private Queue<byte[]> commandQueue;
        private Thread queueThread;

        /// <summary>
        /// Collects partial reads until an STX…ETX pair is present; it is cleared after each
        /// complete frame, ACK or NAK.
        /// </summary>
        private byte[] deviceResponse;

        /// <summary>
        /// Cleared when a frame is written and set again when the ACK removes it. While false, the
        /// queue thread waits up to 200 ticks before writing the head again.
        /// </summary>
        private volatile bool deviceIsReady = false;
        /// <summary>
        /// Set by any incoming data; CheckIsDeviceInOperation polls it to tell whether the device
        /// is answering.
        /// </summary>
        private volatile bool deviceIsInOperation = false;
        /// <summary>
        /// Set when a full frame has been received; the queue thread writes the ACK on its next
        /// tick, ahead of any queued command.
        /// </summary>
        private volatile bool sendACK = false;

        /// <summary>
        /// Serialises a queue-thread tick against the whole receive-and-analyse path, so the queue
        /// thread's writes and the resend on NAK do not overlap with response handling.
        /// </summary>
        private object deviceIsReadyLock;
        /// <summary>
        /// Manual-reset: set when a 33.05 EMV result has been handled and reset by every
        /// AddCommandToQueue. WaitResponse blocks on it.
        /// </summary>
        private EventWaitHandle responseWaitHandle;
        /// <summary>
        /// Auto-reset: signalled whenever a command leaves the queue; SendCommandToDevice takes it
        /// without waiting.
        /// </summary>
        private EventWaitHandle queueWaitHandle;
        /// <summary>
        /// Manual-reset: set on each idle tick with an empty queue and reset by every enqueue.
        /// StartPayment waits on it to see the queue drained.
        /// </summary>
        private EventWaitHandle onlineWaitHandle;

        /// <summary>
        /// Result of the EMV exchange, read through CardResponse once WaitResponse returns.
        /// </summary>
        private Interfaces.TransactionResponse cardResponse;

        /// <summary>
        /// Static and filled once from PinData.txt next to the assembly. It maps a PAN to a
        /// 36-character block that ParsePINBlock uses in place of the device's.
        /// </summary>
        private static Dictionary<string, string> pinData;
        /// <summary>
        /// The tags copied from the host's EMV data into the 33.04 reply, in this order.
        /// </summary>
        private static int[] AuthResEmvTags;
        #endregion

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// создает экземпляр объекта который будет вести работу с терминалом
        /// </summary>
        /// <param name="CardDataReceived">Событие, которое вызывается при получении данных от терминала</param>
        /// <param name="Canceled">Событие, которое вызывается, если операция в терминале была отменена пользователем</param>
        /// <param name="SignatureReceived">Событие, которое вызывается, если было получено подтвеждение подписью</param>
        /// <param name="StatusChanged">Событие, которое вызывается при изменении состояния терминала</param>
        /// <param name="AbsLogger">Объект класса PinPadLogger, хранящий события работы драйвера</param>
        public IngenicoECR(CardDataReceived CardDataReceived, TransactionCanceled Canceled, SignatureReceived SignatureReceived, DeviceStatusChanged StatusChanged, PinPadActivityLog AbsLogger)
        {
            // Stored first because every later step logs through it.
            logger = AbsLogger;

            logger.WriteToEventLog("(ecr#1) IngenicoECR Constructor 1");

            this.OnCardDataReceived = CardDataReceived;
            this.OnCancel = Canceled;
            this.OnSignatureReceived = SignatureReceived;
            this.OnDeviceStatusChange = StatusChanged;

            // The queue, locks and wait handles exist from construction, so commands can be queued
            // before Connect. Connect recreates only the handles that Disconnect disposed.
            this.commandQueue = new Queue<byte[]>();
            this.commandQueueSync = new object();
            this.deviceIsReadyLock = new object();

            this.responseWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            // Starts signalled so the first take in SendCommandToDevice succeeds.
            this.queueWaitHandle = new EventWaitHandle(true, EventResetMode.AutoReset);
            this.onlineWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);

            logger.WriteToEventLog("(ecr#2) IngenicoECR Constructor 2");
        }

        /// <summary>
        /// Runs once per process. It builds the static PIN-block map from PinData.txt in the
        /// assembly's folder and the list of EMV tags returned to the device; a failure while
        /// reading leaves the map with whatever was read before it.
        /// </summary>
        static IngenicoECR()
        {
            pinData = new Dictionary<string, string>();
            AuthResEmvTags = new int[] { 0x8A, 0x71, 0x72, 0x91, 0x9F36 };

            try
            {
                // The first module's full path gives the folder the driver is loaded from.
                string assemblyPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                string directory = Path.GetDirectoryName(assemblyPath);
                string pinDataFile = Path.Combine(directory, "PinData.txt");

                if (File.Exists(pinDataFile))
                {
                    foreach (string line in File.ReadAllLines(pinDataFile))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            // Each non-empty line must be "key=value" with exactly one '='; other
                            // lines are skipped. A repeated key makes Add throw, and the empty
                            // catch then ends loading with the earlier lines kept.
                            string[] parts = line.Split('=');
                            if (parts.Length == 2)
                            {
                                pinData.Add(parts[0], parts[1]);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called by Connect after the CommunicationPort object exists and before it is opened, so
        /// an implementation can configure it through Port.
        /// </summary>
        protected abstract void CreatePort();

        /// <summary>
        /// вызывается при уничтожении объекта
        /// </summary>
        ~IngenicoECR()
        {
            // Reached only when Dispose was not called, since Dispose suppresses finalisation; it
            // runs the same teardown.
            logger.WriteToEventLog("(ecr#30) ~IngenicoECR()");
            Disconnect();
        }

        /// <summary>
        /// Disconnect stops the thread and port first; then the four constructor-wired events are
        /// dropped so the instance no longer holds their handlers.
        /// </summary>
        public void Dispose()
        {
            Disconnect();

            this.OnCardDataReceived = null;
            this.OnSignatureReceived = null;
            this.OnCancel = null;
            this.OnDeviceStatusChange = null;

            GC.SuppressFinalize(this);
        }

        #endregion

        #region Connecting

        /// <summary>
        /// Устанавливает соединение с терминалом
        /// </summary>
        public virtual bool Connect()
        {
            logger.WriteToEventLog("(ecr#3) Connect");

            // A second Connect on a live instance tears the connection down and returns false
            // instead of reconnecting; the caller must call Connect again.
            if (this.port != null || this.queueThread != null)
            {
                Disconnect();
                return false;
            }

            // Disconnect disposes and nulls the handles, so they are recreated here for a
            // reconnect.
            this.responseWaitHandle = this.responseWaitHandle ?? new EventWaitHandle(false, EventResetMode.ManualReset);
            this.queueWaitHandle = this.queueWaitHandle ?? new EventWaitHandle(true, EventResetMode.AutoReset);
            this.onlineWaitHandle = this.onlineWaitHandle ?? new EventWaitHandle(false, EventResetMode.ManualReset);

            // The port reports incoming bytes through OnDataReceived, where all response handling
            // starts.
            this.port = new CommunicationPort(this.communicationPortType, this.OnCancel, new DataReceived(this.OnDataReceived), logger);
            this.CreatePort();

            // The thread copies the caller's cultures, so culture-dependent formatting done on it,
            // such as the prompt number in SendPrompt, matches the caller.
            this.queueThread = new Thread(QueueProcessingThread);
            this.queueThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.queueThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            // On failure the thread has not been started; Disconnect drops the port and the wait
            // handles.
            if (!this.port.Open())
            {
                logger.WriteToEventLog("Can not open port");
                this.Disconnect();
                return false;
            }

            // Started only after Open, because the loop ends as soon as the port is null or
            // closed.
            this.queueThread.Start();

            // Marks the device ready so the first queued command is written without waiting for an
            // ACK.
            this.deviceIsReady = true;
            this.deviceIsInOperation = false;

            logger.WriteToEventLog("(ecr#4) Connect 2");

            // May block for up to about 20 seconds while waiting for the device to send anything.
            return this.CheckIsDeviceInOperation();
        }

        /// <summary>
        /// Разрывает соединение с терминалом
        /// </summary>
        public virtual void Disconnect()
        {
            try
            {
                logger.WriteToEventLog("(ecr#5) Disconnect 1");

                // Cleared first so the queue thread stops writing commands.
                this.deviceIsReady = false;

                if (this.port != null)
                {
                    // Closing and nulling the port also ends the queue thread's loop condition.
                    this.port.Close();
                    this.port = null;
                }

                logger.WriteToEventLog("(ecr#5) Disconnect 1_0");

                if (this.queueThread != null)
                {
                    // Stops the thread even if it is in the middle of a tick.
                    this.queueThread.Abort();
                    this.queueThread = null;
                }

                // Pending frames are discarded, so a later Connect starts with an empty queue.
                if (this.commandQueue != null)
                {
                    lock (this.commandQueueSync)
                    {
                        this.commandQueue.Clear();
                    }
                }

                // The handles are disposed and nulled; AddCommandToQueue skips null handles, and
                // Connect recreates them.
                if (this.responseWaitHandle != null)
                {
                    this.responseWaitHandle.Dispose();
                    this.responseWaitHandle = null;
                }

                if (this.onlineWaitHandle != null)
                {
                    this.onlineWaitHandle.Dispose();
                    this.onlineWaitHandle = null;
                }

                if (this.queueWaitHandle != null)
                {
                    this.queueWaitHandle.Dispose();
                    this.queueWaitHandle = null;
                }

                // Also moves the transaction type into prevTransactionType and clears the card
                // data.
                this.ClearState();

                logger.WriteToEventLog("(ecr#6) Disconnect 2");
            }
            catch (Exception ex)
            {
                logger.WriteToEventLog("(ecr#6) Disconnect Error: " + ex.Message);
            }
        }

        #endregion

        #region Public Properties

        public bool EmvFlowStarted
        {
            get
            {
                return emvFlowStarted;
            }
        }

        /// <summary>
        /// ClearState sets this to Undefined; prevTransactionType keeps the value from before the
        /// last clear.
        /// </summary>
        public TransactionType TransactionType
        {
            get
            {
                return this.transactionType;
            }
        }

        public Interfaces.PaymentType PaymentType
        {
            get
            {
                return this.CurrentPaymentType;
            }
            set
            {
                this.CurrentPaymentType = value;
            }
        }

        /// <summary>
        /// Meaningful once WaitResponse has returned.
        /// </summary>
        public TransactionResponse CardResponse
        {
            get
            {
                return this.cardResponse;
            }
        }

        /// <summary>
        /// Callers may reset it; OnDataReceived sets it again on the next incoming data.
        /// </summary>
        public bool DeviceIsInOperation
        {
            get
            {
                return this.deviceIsInOperation;
            }
            set
            {
                this.deviceIsInOperation = value;
            }
        }
        
        public bool SupportsSignatureCapture
        {
            get
            {
                return this.supportsSignatureCapture;
            }
        }

        /// <summary>
        /// Checked in order: no capture support gives false; a credit return or credit split return
        /// gives true; an EMV flow gives the 9F34 result; otherwise only credit payments need a
        /// signature.
        /// </summary>
        public bool IsRequiredSignatureCapture
        {
            get
            {
                if (!this.supportsSignatureCapture)
                {
                    return false;
                }

                // для проведения частичного возврата (схема AuthCapture) SignatureCapture нужна всегда 
                if (IsCreditSplitReturn()) 
                {
                    return true;
                }

                if (this.emvFlowStarted)
                {
                    return this.emvIsRequiredSignature;
                }

                return this.CurrentPaymentType == PaymentType.Credit;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers add AID-prefix entries before the device's 33.07
        /// request arrives.
        /// </summary>
        public Dictionary<string, string> EmvTerminalCapabilities
        {
            get
            {
                return this.emvTerminalCapabilities;
            }
        }

        /// <summary>
        /// Gives a subclass's CreatePort access to the port Connect created.
        /// </summary>
        internal CommunicationPort Port
        {
            get
            {
                return this.port;
            }
        }

        #endregion

        #region Commands and Messages Sends

        /// <summary>
        /// The decimal is formatted with CommandFormat first, e.g. 29.00000406 becomes
        /// "29.00000406".
        /// </summary>
        protected void AddCommandToQueue(decimal code)
        {
            AddCommandToQueue(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Wraps the text as STX + ASCII bytes + ETX; the check byte is added only at write time.
        /// Null or empty text queues nothing, and characters outside ASCII become '?' under
        /// Encoding.ASCII.
        /// </summary>
        protected void AddCommandToQueue(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return;
            }

            byte[] cmd = new byte[Encoding.ASCII.GetByteCount(str) + 2];

            cmd[0] = STX;
            Encoding.ASCII.GetBytes(str, 0, str.Length, cmd, 1);
            cmd[cmd.Length - 1] = ETX;

            AddCommandToQueue(cmd);
        }

        protected void AddCommandToQueue(byte[] command)
        {
            if (command == null)
            {
                return;
            }


            // Every enqueue resets both handles. WaitResponse therefore only sees a 33.05 Set that
            // no later enqueue has undone, and StartPayment only sees an idle tick after the last
            // enqueue.
            if (this.responseWaitHandle != null)
            {
                this.responseWaitHandle.Reset();
            }

            if (this.onlineWaitHandle != null)
            {
                this.onlineWaitHandle.Reset();
            }

            
            // The lock pairs with the Peek and Dequeue done on the queue thread and in the receive
            // path.
            lock (this.commandQueueSync)
            {
                this.commandQueue.Enqueue(command);
            }
        }

        /// <summary>
        /// Reads the count under the lock; callers that act on it check again inside their own
        /// lock, because the count can change right after.
        /// </summary>
        private int GetCommandQueueCount()
        {
            int count;

            lock (this.commandQueueSync)
            {
                count = this.commandQueue.Count;
            }

            return count;
        }

        /// <summary>
        /// Loops until the port is gone or closed, one tick roughly every 10 ms, so 100 ticks are
        /// about 1 s. A tick sends a pending ACK; with an empty queue it advances the idle timers;
        /// otherwise it writes the queue head when the device is ready or after 200 ticks without
        /// an answer.
        /// </summary>
        private void QueueProcessingThread()
        {
            int pingPongCounter = 0;
            int waitRespCounter = 0;

            while (this.port != null && this.port.IsOpen)
            {
                Thread.Sleep(10);

                lock (this.deviceIsReadyLock)
                {
                    // A pending ACK goes out before any command and restarts the idle count.
                    if (this.sendACK)
                    {
                        pingPongCounter = 0;
                        this.sendACK = false;

                        this.WriteToDevice(new byte[] { ACK });

                        continue;
                    }
                    else if (this.GetCommandQueueCount() == 0)
                    {
                        // Counts consecutive idle ticks; any write resets it. waitRespCounter
                        // restarts because nothing is outstanding.
                        pingPongCounter++;
                        waitRespCounter = 0;

                        // Signals StartPayment that the queue has drained.
                        this.onlineWaitHandle.Set();

                        //send offline via delay
                        if (this.offlineDelayInSeconds > 0 && pingPongCounter == this.offlineDelayInSeconds * 100)
                        {
                            // A delayed offline fires on the tick whose idle count equals the
                            // delay × 100: a 3 s delay fires on the 300th idle tick.
                            this.offlineDelayInSeconds = 0;
                            this.SendOffline();
                        }

                        // After 500 idle ticks (about 5 s), a shown chip-reader hint is replaced
                        // by the main prompt.
                        if (pingPongCounter == 500)
                        {
                            this.HideHint();
                        }

                        // After 5000 idle ticks (about 50 s), the count restarts and Idle clears
                        // pending fallback state.
                        if (pingPongCounter >= 5000)
                        {
                            pingPongCounter = 0;
                            this.Idle();
                        }

                        continue;
                    }
                    else if (this.deviceIsReady || waitRespCounter == 200)
                    {
                        // A waiting command is written when the last one was acknowledged, or
                        // after 200 ticks (about 2 s) with no ACK. In the second case the same
                        // head is written again as a fresh first attempt, with the repeat count
                        // back at 1.
                        pingPongCounter = 0;
                        waitRespCounter = 0;

                        this.SendCommandToDevice(false);
                    }
                    else
                    {
                        waitRespCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the queue head without removing it. resendLastCommand is true only on a NAK and
        /// raises the attempt count; past three attempts the head is dropped instead, which marks
        /// the device ready again.
        /// </summary>
        private void SendCommandToDevice(bool resendLastCommand)
        {
            if (this.GetCommandQueueCount() == 0)
            {
                return;
            }

            // Cleared before the write so the queue thread waits for the ACK before writing again.
            this.deviceIsReady = false;

            byte[] cmd;
            lock (this.commandQueueSync)
            {
                if (this.commandQueue.Count == 0)
                {
                    return;
                }

                // Takes the auto-reset handle that DeleteCommandFromTheQueue sets, without waiting:
                // its setter needs a lock held here.
                this.queueWaitHandle.WaitOne(TimeSpan.Zero);
                // Peek, not Dequeue: the frame stays queued for resending until it is
                // acknowledged.
                cmd = this.commandQueue.Peek();
            }

            // Example: first send gives 1, NAK gives 2, NAK gives 3, and the next NAK gives 4, so
            // the head is dropped.
            this.amountOfCommandRepeat = resendLastCommand ? this.amountOfCommandRepeat + 1 : 1;

            if (this.amountOfCommandRepeat <= MaxAmountOfCommandRepeat)
            {
                this.WriteToDevice(cmd);
            }
            else
            {
                // Dropping the head marks the device ready, so the next command follows on the
                // next tick.
                this.DeleteCommandFromTheQueue(false);
            }
        }

        /// <summary>
        /// Removes the queue head after an ACK or after too many NAKs, marks the device ready and
        /// signals queueWaitHandle; with an empty queue it only signals.
        /// </summary>
        private void DeleteCommandFromTheQueue(bool gotASK)
        {
            if (this.GetCommandQueueCount() == 0)
            {
                this.queueWaitHandle.Set();
                return;
            }

            lock (this.commandQueueSync)
            {
                if (this.commandQueue.Count == 0)
                {
                    this.queueWaitHandle.Set();
                    return;
                }

                // An ACK for an online frame ("01.") leaves it queued and the device not ready. It
                // is removed when the device's own 01 reply arrives, or written again by the queue
                // thread after 200 ticks.
                if (gotASK && MessageHasCommand(commandQueue.Peek(), 1))
                {
                    return;
                }

                this.commandQueue.Dequeue();
                // Inside the lock so that removing the head and changing the ready flag happen
                // together.
                this.deviceIsReady = true;
            }

            this.queueWaitHandle.Set();
        }

        /// <summary>
        /// Writes one frame or a single ACK/NAK byte; nothing is written when the port is gone or
        /// closed.
        /// </summary>
        private void WriteToDevice(byte[] command)
        {
            if (this.port == null || !this.port.IsOpen)
            {
                return;
            }

            // ACK and NACK should not have LRC
            if (command.Length == 1 &&
                (command[0] == ACK || command[0] == NAK))
            {
                this.port.Write(command);
                return;
            }

            // Every other frame gets its XOR check byte appended in a new array. The queued frame
            // stays unchanged, so a resend computes the byte again.
            command = this.AddLRC(command);

            // The whole frame text, check byte included, is logged.
            logger.WriteToEventLog("(ecr#18) Posting command to the pinpad\n Command: " + Encoding.ASCII.GetString(command), false);

            this.port.Write(command);
        }

        /// <summary>
        /// Called by the port with each chunk of received bytes. Under deviceIsReadyLock it handles
        /// ACK and NAK, appends other chunks to deviceResponse, and once an STX…ETX pair is present
        /// schedules an ACK and analyses that frame. A one-byte chunk that is neither ACK nor NAK
        /// is ignored.
        /// </summary>
        private void OnDataReceived(byte[] res)
        {
            lock (this.deviceIsReadyLock)
            {
                // Any data shows the device is talking, which CheckIsDeviceInOperation waits for.
                this.deviceIsInOperation = true;

                // A chunk whose first byte is ACK is handled only as an acknowledgement, and any
                // partial frame collected so far is discarded.
                if (MessageHasASK(res))
                {
                    this.DeleteCommandFromTheQueue(true);
                    this.deviceResponse = null;
                }
                else if (MessageHasNAK(res))
                {
                    // A NAK writes the same head again and counts the attempt.
                    this.SendCommandToDevice(true);
                    this.deviceResponse = null;
                }
                else if (MessageHasCommand(res))
                {
                    this.AddToDeviceResponse(res);

                    int indexSTX = -1;
                    int indexETX = -1;

                    // Finds the first STX and the first ETX after it. An ETX seen before any STX
                    // is forgotten, because finding the STX resets indexETX.
                    for (int i = 0; (indexSTX == -1 || indexETX == -1) && i <= this.deviceResponse.Length - 1; i++)
                    {
                        if (this.deviceResponse[i] == STX && indexSTX == -1)
                        {
                            indexSTX = i;
                            indexETX = -1;
                        }

                        if (this.deviceResponse[i] == ETX && indexETX == -1)
                        {
                            // i + 1 is the exclusive end, so the copied frame runs from STX
                            // through ETX; the check byte after ETX is not copied.
                            indexETX = i + 1 /* LRC char */;
                        }
                    }

                    // Without a complete pair, the bytes stay in deviceResponse for the next
                    // chunk.
                    if (indexSTX != -1 && indexETX != -1)
                    {
                        // The queue thread writes the ACK on its next tick.
                        this.sendACK = true;

                        byte[] bcommand = new byte[indexETX - indexSTX];
                        Array.Copy(this.deviceResponse, indexSTX, bcommand, 0, indexETX - indexSTX);

                        // Anything after the frame, including its check byte, is discarded with
                        // the buffer.
                        this.deviceResponse = null;

                        // The frame is analysed while the lock is held, so commands queued during
                        // analysis are written only after it ends.
                        this.AnalyzeResponseCommand(bcommand);
                    }
                }
            }
        }

        #endregion

        #region Message Helpers

        /// <summary>
        /// Any chunk longer than one byte counts as frame data.
        /// </summary>
        protected static bool MessageHasCommand(byte[] message)
        {
            return message.Length > 1;
        }

        /// <summary>
        /// True when the frame's text after the leading STX at index 0 starts with the two-digit
        /// command and a dot; command 1 matches a frame whose bytes 1–3 are "01.". A null message
        /// gives false.
        /// </summary>
        protected static bool MessageHasCommand(byte[] message, int command)
        {
            if (message == null)
            {
                return false;
            }

            string scommand = command.ToString("00") + ".";
            byte[] bcommand = Encoding.ASCII.GetBytes(scommand);

            if (message.Length < bcommand.Length + 1)
            {
                return false;
            }

            for (int i = 0; i < bcommand.Length; i++)
            {
                if (message[i + 1] != bcommand[i])
                {
                    return false;
                }
            }

            return true;
        }

        protected static bool MessageHasASK(byte[] message)
        {
            return message.Length > 0 && message[0] == ACK;
        }

        protected static bool MessageHasNAK(byte[] message)
        {
            return message.Length > 0 && message[0] == NAK;
        }

        /// <summary>
        /// Appends a chunk to deviceResponse. The first chunk is kept as the same array; later ones
        /// are joined into a new array.
        /// </summary>
        private void AddToDeviceResponse(byte[] res)
        {
            if (res == null || res.Length == 0)
            {
                return;
            }

            if (this.deviceResponse == null || this.deviceResponse.Length == 0)
            {
                this.deviceResponse = res;
                return;
            }

            byte[] temp = new byte[this.deviceResponse.Length + res.Length];
            Array.Copy(this.deviceResponse, 0, temp, 0, this.deviceResponse.Length);
            Array.Copy(res, 0, temp, this.deviceResponse.Length, res.Length);

            this.deviceResponse = temp;
        }

        #endregion

        #region Response Analysis

        /// <summary>
        /// Расширение тегов 57 до Track2
        /// </summary>
        /// <param name="val">Значение тега 57</param>
        /// <returns></returns>
        private static string Tag57ToTrack2(string val)
        {
            // Turns a tag 57 value into track-2 text: a trailing F pad is dropped, D becomes '=',
            // and sentinels are added, e.g. "1234D2512F" becomes ";1234=2512?".
            if (val.EndsWith("F"))
            {
                val = val.Substring(0, val.Length - 1);
            }

            return ';' + val.Replace('D', '=') + '?';
        }

        /// <summary>
        /// Dispatches one complete STX…ETX frame by its command number or text prefix. Most
        /// branches return after handling, so the order of the checks matters: 29 variable replies
        /// are handled only after every other case has been ruled out.
        /// </summary>
        private void AnalyzeResponseCommand(byte[] bcommand)
        {
            if (bcommand == null || bcommand.Length <= 2)
            {
                return;
            }

            // Strips STX and ETX; frames of two bytes or fewer carry no text and were rejected
            // above.
            string scommand = Encoding.ASCII.GetString(bcommand, 1, bcommand.Length - 2);
            // Only the first five characters are logged, so card data later in the frame is not
            // written to the log.
            logger.WriteToEventLog("(ecr#19) Got a command form the pinpad\n Command: " + scommand.Substring(0, Math.Min(5, scommand.Length)), false);

            // Text that does not start with two digits and a dot is ignored, and no event is
            // raised for it.
            int responseCommandNum = GetResponseCommandNum(scommand);

            if (responseCommandNum == -1)
            {
                return;
            }

            var handler = OnDeviceCommandReceived;

            if (handler != null)
            {
                var commandWithVariables = this.ParseCommandArgs(bcommand);

                handler(responseCommandNum, commandWithVariables);
            }

            // Status replies only feed ProcessCurrentStatus.
            if (responseCommandNum == StatusCommand)
            {
                this.ProcessCurrentStatus(scommand);
                return;
            }

            // The device's 01 reply removes an online frame that the ACK rule in
            // DeleteCommandFromTheQueue left queued.
            if (responseCommandNum == OnlineCommand &&
                this.GetCommandQueueCount() > 0)
            {
                byte[] cmd = null;

                lock (this.commandQueueSync)
                {
                    if (this.commandQueue.Count > 0)
                    {
                        cmd = this.commandQueue.Peek();
                    }
                }

                if (MessageHasCommand(cmd, OnlineCommand))
                {
                    this.DeleteCommandFromTheQueue(false);
                }
                return;
            }

            // A 50 frame starts card reading. For returns whose track 2 is already known from the
            // EMV flow, the card data is reported at once. Otherwise the card fields are cleared
            // and the track 1 → track 2 → PIN variable chain starts.
            if (responseCommandNum == AuthCommand && this.allowedToProcessCommand50)
            {
                if ((this.TransactionType == TransactionType.Return ||
                     this.TransactionType == TransactionType.VoidReturn ||
                     this.TransactionType == TransactionType.SplitReturn) &&
                    this.CheckEMVTrack2())
                {
                    this.ProcessCardDara();

                    if (this.CurrentPaymentType == PaymentType.Credit)
                    {
                        // For credit returns the transaction number is taken from characters 55–58
                        // of the 50 frame.
                        this.TransactionNumber = scommand.Substring(55, 4);
                    }
                }
                else
                {
                    this.ClearCardData();

                    // Fixed positions: the serial number is characters 46–53 and the transaction
                    // number 55–58. A shorter frame makes Substring throw.
                    this.TerminalSerialNumber = scommand.Substring(46, 8);
                    this.TransactionNumber = scommand.Substring(55, 4);

                    // With no '@', IndexOf returns -1 and the check reads the first character, a
                    // digit, so the payment counts as not contactless.
                    int postDate = scommand.IndexOf('@');
                    this.ContactlessPayment = scommand.Substring(postDate + 1, 1) == "d";

                    // Starts the variable chain; the reply arrives as variable 406.
                    this.AddCommandToQueue(GetVariableTrack1);
                }

                return;
            }

            // отправляется с терминала vx805 при вставке карты
            if (scommand.StartsWith("04.0") && this.EmvFlowStarted)
            {
                // Sent by the device when a card is inserted during an EMV flow. A credit return
                // first sets the return type, then the amount goes out as "13." plus cents.
                if (this.IsCreditReturn())
                {
                    this.SendTransactionTypeReturn();
                }

                this.SendTransactionAmount();

                return;
            }

            if (scommand.StartsWith("09."))
            {
                // The result is the text from index 9. Only "R" is handled. Paths that do not
                // return early, and any other 09. result, end by clearing processing,
                // offlineAfterCardRemoved and chipError.
                string transResult = scommand.Substring(9);

                if (transResult == "R") // removed
                {
                    // This removal was expected after a split-return EMV read. A signature with
                    // the default size is requested when the last transaction was a split return,
                    // and nothing else is done.
                    if (this.needRemoveCard && this.SupportsSignatureCapture)
                    {
                        if (this.prevTransactionType == TransactionType.SplitReturn)
                        {
                            this.SendSignatureRequest(this.BaseSignatureWidth, this.BaseSignatureHeight, this.BigSignatureScaleRatio);
                        }
                            
                        this.needRemoveCard = false;

                        return;
                    }

                    this.needRemoveCard = false;

                    // Three or more counted chip errors switch the next read to magstripe
                    // fallback.
                    if (this.emvFallbackCount >= 3)
                    {
                        this.emvToMsrFallback = true;
                    }

                    // Credit returns. A split return restarts the payment only after a chip error
                    // with counted errors and no processing; otherwise it schedules offline after
                    // 1 s. A plain return restarts while the payment runs and nothing is
                    // processing; otherwise it schedules offline after 3 s when an EMV result
                    // asked for it.
                    if (this.IsCreditSplitReturn())
                    {
                        if (this.TransactionType == TransactionType.SplitReturn)
                        {
                            if (this.chipError && this.paymentStarted && !processing && this.emvFallbackCount > 0)
                            {
                                this.ReStartPayment();
                            }
                            else
                            {
                                this.SendOffline(1);
                            }
                            return;
                        }else
                        {
                            if (this.paymentStarted && !processing)
                            {
                                this.ReStartPayment();
                            }
                            else
                            {
                                if (this.offlineAfterCardRemoved)
                                {
                                    this.offlineAfterCardRemoved = false;
                                    this.SendOffline(3);
                                }
                            }
                            return;
                        }
                    }

                    // Other transactions restart after a chip error while the payment runs.
                    // Otherwise a chip error schedules offline after 1 s, and a normal removal
                    // soft-resets the device, adding an offline after 1 s when an EMV result asked
                    // for it.
                    if (this.chipError && this.paymentStarted && !processing)
                    {
                        this.ReStartPayment();
                    }
                    else
                    {
                        if (this.chipError)
                        {
                            this.SendOffline(1);
                        }
                        else
                        {
                            this.AddCommandToQueue(SoftResetCancelSigCapture);

                            if (this.offlineAfterCardRemoved)
                            {
                                this.SendOffline(1);
                            }
                        }
                    }
                }

                this.processing = false;
                this.offlineAfterCardRemoved = false;
                this.chipError = false;

                return;
            }

            // A 19. frame reports a card read. It is answered with "19.", one decision character
            // and the echoed entry text: "-" processes the chip, "0" refuses the card, and
            // otherwise "A" for debit or "B" for credit.
            if (scommand.StartsWith("19."))
            {
                // At least three FS-separated fields are required. The fourth field, when present,
                // decides chip handling by starting with 2 or 6.
                string[] strData = scommand.Split((char)FS);

                if (strData.Length < 3)
                {
                    return;
                }

                // Characters from index 7 are echoed back in the reply; characters from index 11
                // go to the fallback check.
                string postEntryMode = strData[0].Substring(7);
                string track2BinBin = strData[0].Substring(11);

                //check dual-interface cards
                bool isContactless = strData[0][3] == 'd';

                StringBuilder responseMsg19 = new StringBuilder();
                responseMsg19.Append("19.");
                bool requestHint = false;

                if (strData.Length > 3 && (!strData[3].StartsWith("2") && !strData[3].StartsWith("6")))
                {
                    //~ контактная карта - условие нарушено; список стоплистов не определён
                    PosEntryMode = "";
                }

                //не фоллбэк, карта эмв - обрабатываем
                if (!this.emvToMsrFallback && strData.Length > 3)
                {
                    // With no fallback pending, a chip-capable card goes to the chip when EMV
                    // cards are allowed; otherwise it is refused with EmvCardNotAllowed.
                    if (strData[3].StartsWith("2") || strData[3].StartsWith("6"))
                    {
                        if (allowEmvCards)
                        {
                            // эмв карта разрешена
                            responseMsg19.Append("-");
                        }
                        else
                        {
                            responseMsg19.Append("0");
                            if (OnCancel != null)
                            {
                                OnCancel(CancelReasons.EmvCardNotAllowed, string.Empty); // событие для очистки экрана
                            }
                        }

                        goto EndEntryMode; //переходим в конец процедуры
                    }
                }

                //do fallback in reverseorder processing
                if (this.emvToMsrFallback)
                {
                    // During fallback, a contactless read of a chip-capable card is processed as
                    // chip, fallback is abandoned and the hint prompt follows.
                    if (isContactless && strData.Length > 3)
                    {
                        if (strData[3].StartsWith("2") || strData[3].StartsWith("6"))
                        {                           
                            // пришло чип-чтение, значит проводим чип вместо конаткта
                            responseMsg19.Append("-");
                            this.emvToMsrFallback = false;
                            requestHint = true;
                            goto EndEntryMode; //переходим в конец процедуры
                        }
                    }
                }

                if (this.emvToMsrFallback)
                {
                    if (strData.Length > 3)
                    {
                        if (strData[3].StartsWith("2") || strData[3].StartsWith("6"))
                        {
                            // During fallback, the OnEmvFallback handler may refuse magstripe for
                            // this account; the read is then refused with FallbackIsNotSupported.
                            if (!AllowedEmvFallback(track2BinBin))
                            {
                                responseMsg19.Append("0");
                                if (OnCancel != null)
                                {
                                    OnCancel(CancelReasons.FallbackIsNotSupported, string.Empty);
                                }

                                requestHint = true;
                                goto EndEntryMode; //переходим в конец процедуры
                            }
                        }
                    }
                }

                //~ контактная карта - обработка
                if (!this.emvToMsrFallback)
                {
                    // Outside fallback the entry mode set by a CDIV error is dropped, so the card
                    // data carries no 9F39 tag.
                    PosEntryMode = "";
                }

                // An Undefined payment type adds no decision character.
                switch (this.CurrentPaymentType)
                {
                    // debit
                    case PaymentType.Debit:
                        responseMsg19.Append("A");
                        break;
                    case PaymentType.Credit:
                        responseMsg19.Append("B");
                        break;
                }
            // Every path resets the fallback state here, so one 19. answer ends any fallback in
            // progress.
            EndEntryMode:
                this.emvFallbackCount = 0;
                this.chipError = false;
                this.emvToMsrFallback = false;

                responseMsg19.Append(postEntryMode);
                this.AddCommandToQueue(responseMsg19.ToString());

                // The prompt is queued after the 19. reply.
                if (requestHint)
                {
                    this.ShowPrompt(true);
                }


                // credit                
                if (this.IsCreditReturn())
                {
                    // Credit returns send the return transaction type after each card read.
                    this.SendTransactionTypeReturn();
                }

                return;
            }

            // 33.02 opens the EMV flow. Fallback state is reset, track 1 is built from tags 57 and
            // 5F20, and for returns track 2 comes from tag 57. Credit returns and credit split
            // returns then report the card data straight away; other transactions are answered
            // with the payment type.
            if (scommand.StartsWith("33.02"))
            {
                // начало emv-потока
                emvFlowStarted = true;
                emvFallbackCount = 0;
                chipError = false;
                emvToMsrFallback = false;
                PosEntryMode = "";

                string[] emvTags = scommand.Split(new[] { (char)FS }, StringSplitOptions.RemoveEmptyEntries);
                // Each field "key:length:value" maps its key to the third part; the header piece
                // and any field with fewer than three parts map to "". Two fields with the same
                // key make ToDictionary throw.
                Dictionary<string, string> emvDictionary = emvTags.ToDictionary(s => s.Split(':')[0],
                    s => s.Split(':').Length > 2 ? s.Split(':')[2] : "");
                string track57;
                emvDictionary.TryGetValue("T57", out track57);


                if (track57 != null)
                {
                    // The value still starts with its type letter, so the PAN runs from index 1 to
                    // 'D' and the rest after 'D' is the expiry part, minus a trailing F. Example:
                    // "h1234D2512F" gives PAN "1234" and exp "2512".
                    var PAN = track57.Substring(1, track57.IndexOf('D') - 1);
                    var exp = track57.Substring(track57.IndexOf('D') + 1, track57.Length - PAN.Length - 2);
                    if (exp.EndsWith("F"))
                    {
                        exp = exp.Substring(0, exp.Length - 1);
                    }
                    string cardholderName;
                    emvDictionary.TryGetValue("T5F20", out cardholderName);
                    if (cardholderName != null)
                    {
                        // The name's leading type letter "a" is dropped; Track1 is built only when
                        // tag 5F20 is present.
                        if (cardholderName.StartsWith("a"))
                        {
                            cardholderName = cardholderName.Substring(1);
                        }
                        Track1 = '%' + PAN + '^' + cardholderName + '^' + exp + '?';
                    }
                    if (this.TransactionType == TransactionType.Return ||
                        this.TransactionType == TransactionType.VoidReturn ||
                        this.TransactionType == TransactionType.SplitReturn)
                    {
                        // Tag57ToTrack2 gets the value without its type letter.
                        Track2 = Tag57ToTrack2(track57.Substring(1));
                    }
                }

                if (this.IsCreditSplitReturn())
                {
                    //нужна запись транзакции: массив tlv, track1, track2+bank                    
                    if (this.TransactionType == TransactionType.SplitReturn)
                    {
                        // A split return expects the card to be pulled next, which the 09. handler
                        // turns into a signature request.
                        this.needRemoveCard = true;
                    }

                    // For credit returns the EMV data is reported at once and the result is taken
                    // as Approved without a host decision.
                    List<Tuple<string, string, string>> emvTagsNormal = ParseEmvTags(emvTags);
                    this.ProcessEmvTags(emvTagsNormal);
                    this.cardResponse = TransactionResponse.Approved;

                    //нужно вернуть список тегов + завершить процедуру чипкарты
                    if (this.TransactionType == TransactionType.SplitReturn)
                    {
                        // A split return also ends the chip session with 33.09 and schedules
                        // offline after 1 s.
                        this.SendNonFullEmv();
                        this.SendOffline(1); // задержка 1 сек перед терминальной операцией
                    }
                    return;
                }
                else
                {
                    // Отправка типа оплаты
                    this.SendPaymentType();
                }

                return;
            }

            // 33.03 carries card data for a normal EMV transaction. For credit returns it was
            // already reported at 33.02, so the frame is ignored.
            if (scommand.StartsWith("33.03"))
            {
                // if tag reset type split return  -> break out flow ->emvFlowStarted
                if (this.IsCreditSplitReturn())
                {
                    return;
                }

                string[] emvTags = scommand.Split(new[] { (char)FS }, StringSplitOptions.RemoveEmptyEntries);
                List<Tuple<string, string, string>> emvTagsNormal = ParseEmvTags(emvTags);
                this.ProcessEmvTags(emvTagsNormal);

                return;
            }

            // 33.05 carries the final EMV result. Field D1003 approves when its value is "A" and
            // approval is assumed when the field is absent. Field D1010, when present, names an
            // error that drives the fallback state instead of a result.
            if (scommand.StartsWith("33.05"))
            {
                string[] emvTags = scommand.Split(new[] { (char)FS }, StringSplitOptions.RemoveEmptyEntries);
                List<Tuple<string, string, string>> emvTagsNormal = ParseEmvTags(emvTags);

                string application = emvTags.FirstOrDefault(x => x.StartsWith("D1003"));
                bool result = true;
                if (application != null)
                {
                    string[] args = application.Split(':');
                    // Substring(1) skips the value's type letter.
                    result = args[2].Substring(1) == "A";
                }
                string errorState = emvTags.FirstOrDefault(x => x.StartsWith("D1010"));

                if (errorState != null)
                {
                    string[] args = errorState.Split(':');
                    switch (args[2].Substring(1))
                    {
                        //потенциальный фоллбэк на магстрипе
                        case "CDIV":
                            // CDIV counts toward fallback and sets entry mode "80" for a later
                            // magstripe read; three counts switch to fallback at removal.
                            this.chipError = true;
                            this.PosEntryMode = "80";
                            this.emvFallbackCount++;
                            break;
                        // CNSUP switches to fallback at once.
                        case "CNSUP":
                            this.chipError = true;
                            this.emvToMsrFallback = true;
                            break;

                        //мы вышли из эмв-потока, переделать в случае повторной попытки
                        case "CABLK":
                            this.chipError = true;
                            this.emvFallbackCount = 0;
                            this.emvToMsrFallback = false;
                            if (OnCancel != null)
                            {
                                OnCancel(CancelReasons.CardBlocked, string.Empty);
                            }
                            break;
                        case "CRPRE":
                            this.chipError = false;
                            this.emvFallbackCount = 0;
                            this.emvToMsrFallback = false;
                            if (OnCancel != null)
                            {
                                OnCancel(CancelReasons.CardRemoved, string.Empty);
                            }
                            break;
                        case "ARRT":
                            this.chipError = true;
                            this.emvFallbackCount = 0;
                            this.emvToMsrFallback = false;
                            // ARRT is reported as a user cancel only while the caller is not
                            // processing.
                            if (OnCancel != null && !processing)
                            {
                                OnCancel(CancelReasons.UserAction, string.Empty);
                            }
                            break;
                        // 1. Used when the terminal cancels due to no application, card error or app selection
                        case "CAN":
                            //Не трогаем ситуацию для Cashier и Terminal
                            //If we are processing return or void of eCheck and user pressed CANCEL, CR should exit from processing and forget CheckPayment
                            //т.е. PaymentType is not Undefined
                            if (this.TransactionType == TransactionType.Undefined && this.CurrentPaymentType == PaymentType.Undefined)
                            {
                                // With no transaction and no payment type, a CAN only waits for
                                // the card to be removed.
                                this.needRemoveCard = true;
                            }
                            else
                            {
                                this.chipError = true;
                                this.emvFallbackCount = 0;
                                this.emvToMsrFallback = false;
                                if (OnCancel != null)
                                {
                                    OnCancel(CancelReasons.UserAction, string.Empty);
                                }
                            }
                            break;

                        //прочее тупняк, роллим на магстрипу
                        default:
                            // Any other error code resets fallback, queues offline and reports an
                            // unexpected error.
                            this.chipError = false;
                            this.emvFallbackCount = 0;
                            this.emvToMsrFallback = false;
                            this.SendOffline();
                            if (OnCancel != null)
                            {
                                OnCancel(CancelReasons.UnexpectedError, string.Empty);
                            }
                            break;
                    }
                }
                else
                {
                    // For credit returns the result is Approved without checking tags, and the
                    // chip session is ended with 33.09.
                    if (this.IsCreditSplitReturn())
                    {
                        this.cardResponse = TransactionResponse.Approved;
                        this.offlineAfterCardRemoved = false;
                        this.SendNonFullEmv();
                        return;
                    }
                    else
                    {
                        // EMVData holds every tag of the result.
                        this.EMVData = TlvUtils.FormatTlv(emvTagsNormal, false);

                        var responseCode = emvTagsNormal.FirstOrDefault(item => item.Item1 == "8A");
                        if (responseCode != null && responseCode.Item3 != null)
                        {
                            // Tag 8A "00" or "3030" approves only when D1003 agreed or was absent;
                            // every other value, or a missing tag, declines.
                            switch (responseCode.Item3)
                            {
                                case "00":
                                case "3030":
                                    //this is the state we want
                                    this.cardResponse = result ? TransactionResponse.Approved : TransactionResponse.Declined;
                                    break;
                                case "5A33":
                                    //this is the state we're afraid of
                                    this.cardResponse = TransactionResponse.Declined;
                                    break;
                                default:
                                    //когда сервер не принимает транзакцию по любым причинам
                                    this.cardResponse = TransactionResponse.Declined;
                                    break;
                            }
                        }
                        else
                        {
                            this.cardResponse = TransactionResponse.Declined;
                        }

                        //флаг, чтобы отправить сразу офлайн и не ждать терминальную команду
                        this.offlineAfterCardRemoved = true;
                        // Marks that offline should follow card removal, and also schedules it
                        // after 3 s.
                        this.SendOffline(3);
                    }
                }

                // Releases WaitResponse. The early credit-return path skips this, and there
                // WaitResponse returns without waiting.
                this.responseWaitHandle.Set();

                return;
            }

            // 33.07 asks for terminal capabilities for the selected AID (tag 84), and the reply
            // carries the configured or reported 9F33 value. This branch does not return: the
            // frame goes on through the checks below and ends at the variable-reply test.
            if (scommand.StartsWith("33.07"))
            {
                // reset tlv type 33.07.0000<GS> T9F33:03:h<Bank specific><GS>

                var emvTags = ParseEmvTags(scommand);

                Tuple<string, string, string> aidTag = emvTags.Find(x => x.Item1 == "84");
                Tuple<string, string, string> terminalCapabilities = emvTags.Find(x => x.Item1 == "9F33");

                if (aidTag != null && terminalCapabilities != null)
                {
                    this.SendTerminalCapabilities(aidTag.Item3, terminalCapabilities.Item3);
                }
                else
                {
                    this.SendTerminalCapabilities(DefaultEmvTerminalCapabilities);
                }
            }

            // Дошли сюда - избавляемся от блокировки номер п50
            if (!this.allowedToProcessCommand50)
            {
                // Any frame that reaches this point re-enables 50 handling, so only one 50 frame
                // is skipped after a signature request.
                this.allowedToProcessCommand50 = true;
            }

            //signature - grab v29 for signature size, preparing. then return always "OK" after signature
            if (responseCommandNum == SignatureRequestCommand)
            {
                // The 50 frame that follows a signature is skipped; the block count is requested
                // as variable 712.
                allowedToProcessCommand50 = false;
                this.AddCommandToQueue(GetVariableAmountOfSignatureBlocks);
                return;
            }

            // A reset from the device queues offline, which clears the transaction, and reports a
            // user cancel.
            if (responseCommandNum == ResetCommand)
            {
                this.SendOffline();

                if (this.OnCancel != null)
                {
                    logger.WriteToEventLog("(ecr#21) OnCancel (AnalyzeResponseCommand)", false);
                    this.OnCancel(CancelReasons.UserAction, string.Empty);
                }

                return;
            }

            if (scommand.StartsWith("24.0C"))
            {
                // The flag forces the request even when IsRequiredSignatureCapture is false and is
                // cleared right after, so later calls are unaffected; the default size and scale
                // are used.
                forceRequestSignature = true;

                this.SendSignatureRequestIfRequired(this.BaseSignatureWidth, this.BaseSignatureHeight, this.BigSignatureScaleRatio);
                forceRequestSignature = false;
                return;
            }

            // A 24.0S message starts SSN entry on the device.
            if (scommand.StartsWith("24.0S"))
            {
                this.SendSsnInputRequest();

                return;
            }

            if (scommand.StartsWith("21."))
            {
                SsnReceived ssnReceivedEvent = OnSsnReceived;
                if (ssnReceivedEvent != null)
                {
                    // The SSN text starts at index 4, after "21." and one more character.
                    ssnReceivedEvent(scommand.Substring(4));
                }

                return;
            }

            if (responseCommandNum != GetVariableCommand)
            {
                return;
            }

            // Only 29 replies whose ID parses continue.
            int iVariableID = this.GetResponseVariableID(scommand);
            if (iVariableID == -1)
            {
                return;
            }

            VariableChanged variableChangedEvent = this.OnVariableChanged;
            if (variableChangedEvent != null)
            {
                // The value starts at index 11, after "29.", two more characters and the six-digit
                // ID.
                string value = scommand.Substring(11);
                variableChangedEvent(iVariableID, value);
            }

            if (iVariableID == 406) // Track 1
            {
                // Track 1 is framed with '%' and '?' and checked; the chain moves on to track 2
                // even when the check fails.
                this.Track1 = '%' + scommand.Substring(11) + '?';

                this.CheckTrack1();
                this.AddCommandToQueue(GetVariableTrack2);
            }
            else if (iVariableID == 407) // Track 2
            {
                this.Track2 = ';' + scommand.Substring(11) + '?';
                // A valid track 2 leads to the PIN block for debit, or straight to the card-data
                // report otherwise. An invalid one clears the queue and cancels with
                // UnexpectedData.
                if (this.CheckTrack2())
                {
                    if (this.CurrentPaymentType == PaymentType.Debit)
                    {
                        this.AddCommandToQueue(GetVariablePinBlock);
                    }
                    else
                    {
                        this.ProcessCardDara();
                    }
                }
                else
                {
                    this.CancelAndClearQueue(true);
                }
            }
            else if (iVariableID == 408) // PIN
            {
                this.ParsePINBlock(scommand.Substring(11));

                // An incomplete PIN block cancels the same way.
                if (this.CheckPinValues())
                {
                    this.ProcessCardDara();
                }
                else
                {
                    this.CancelAndClearQueue(true);
                }
            }
            else if (iVariableID == 712) // amount of signature blocks   
            {
                // The count is reset before parsing, so an unreadable value leaves 0 and
                // ProcessSignature goes straight to reporting.
                amountOfSignatureBlocks = 0;

                if (this.SignatureBlocks != null)
                {
                    this.SignatureBlocks.Clear();
                }

                try
                {
                    amountOfSignatureBlocks = Convert.ToInt16(scommand.Substring(11));
                    // Counts above 10 (the value of ResetCommand) are treated as 0, matching the
                    // ten block variables 700–709.
                    if (amountOfSignatureBlocks > ResetCommand)
                    {
                        amountOfSignatureBlocks = 0; // некорректное значение
                    }
                }
                catch
                {
                }

                this.ProcessSignature();
            }
            else if (iVariableID >= 700 && iVariableID <= 709) // signature blocks   
            {
                if (this.SignatureBlocks == null)
                {
                    this.SignatureBlocks = new List<string>();
                }

                // Blocks are requested from the highest index down, so inserting at the front
                // leaves them in ascending order: replies 702, 701, 700 give [700, 701, 702].
                this.SignatureBlocks.Insert(0, scommand.Substring(11)); //blocks are in reverse order
                amountOfSignatureBlocks--;
                this.ProcessSignature();
            }
        }

        /// <summary>
        /// Copies the serial and transaction numbers from tags 9F1E and 9F36, decides signature and
        /// PIN from 9F34, and rebuilds track 2 from tag 57 and the PIN block from tag 99. It then
        /// stores all tags as EMVData and reports the card data, or cancels when track 2 is
        /// missing.
        /// </summary>
        private void ProcessEmvTags(List<Tuple<string, string, string>> emvTags)
        {
            this.TerminalSerialNumber = "";
            var terminalSerial = emvTags.FirstOrDefault(item => item.Item1 == "9F1E");
            if (terminalSerial != null)
            {
                this.TerminalSerialNumber = terminalSerial.Item3;
            }

            this.TransactionNumber = "";
            var ovsTransactionNumber = emvTags.FirstOrDefault(item => item.Item1 == "9F36");
            if (ovsTransactionNumber != null)
            {
                this.TransactionNumber = ovsTransactionNumber.Item3;
            }

            this.emvIsRequiredSignature = false;
            bool pinCvmPerformed = false;
            var tsiTag = emvTags.FirstOrDefault(item => { return item.Item1 == "9F34"; });
            if (tsiTag != null)
            {
                int tsi;
                // Only the low six bits of the first 9F34 byte count. "5E" gives 0x5E & 0x3F =
                // 0x1E, which marks a signature; "42" gives 0x02, inside 1–5, which marks PIN
                // verification.
                if (int.TryParse(tsiTag.Item3.Substring(0, 2), NumberStyles.HexNumber, null, out tsi))
                {
                    if ((tsi & 0x3F) == 0x1E)
                    {
                        this.emvIsRequiredSignature = true;
                    }

                    if ((tsi & 0x3F) >= 1 && (tsi & 0x3F) <= 5)
                    {
                        pinCvmPerformed = true;
                    }
                }
            }

            var track2 = emvTags.FirstOrDefault(item => item.Item1 == "57");
            if (track2 != null)
            {
                var track2Length = track2.Item2;
                if (!String.IsNullOrEmpty(track2Length))
                {
                    // The length is in hex bytes and each byte is two hex characters: "13" is 19
                    // bytes, so the first 38 characters are used.
                    int track2Value = int.Parse(track2Length, NumberStyles.HexNumber);
                    this.Track2 = Tag57ToTrack2(track2.Item3.Substring(0, (track2Value * 2)));
                }
            }

            // Track 2 is rebuilt before tag 99 is parsed, so ParsePINBlock can look up the
            // PinData.txt entry by this card's PAN.
            var stateInformation = emvTags.FirstOrDefault(item => item.Item1 == "99");
            if (stateInformation != null)
            {
                var stateInformationLength = stateInformation.Item2;
                if (!String.IsNullOrEmpty(stateInformationLength))
                {
                    int stateInformationValue = int.Parse(stateInformationLength, NumberStyles.HexNumber);
                    // The value goes to ParsePINBlock, which ignores it unless it is 36 characters
                    // long.
                    this.ParsePINBlock(stateInformation.Item3);
                }
            }

            //если терминалом сообщено что это прошли cvm но хосту илчего не известно то генерим пеньковый пин
            if (pinCvmPerformed && string.IsNullOrEmpty(this.PIN) && this.CurrentPaymentType == PaymentType.Debit)
            {
                // When the card reports PIN verification but no block arrived on a debit payment,
                // a filler block whose PIN part is all F is parsed. The four PIN fields are
                // filled, but onlinePIN stays false.
                this.ParsePINBlock("FFFFFFFFFFFFFFFF00000000000000000000");
            }

            // EMVPayment follows the flow flag that 33.02 set.
            this.EMVPayment = this.EmvFlowStarted;
            this.EMVData = TlvUtils.FormatTlv(emvTags, false);

            //normalize this data            
            if (this.CheckEMVTrack2())
            {
                // An empty track 2 clears the queue and cancels with UnexpectedData instead of
                // reporting.
                this.ProcessCardDara();
            }
            else
            {
                this.CancelAndClearQueue(true);
            }

            return;
        }

        /// <summary>
        /// Returns false for an empty account; otherwise it asks the OnEmvFallback handler and
        /// inverts its out flag. With no handler, fallback is allowed.
        /// </summary>
        private bool AllowedEmvFallback(string accNum)
        {
            if (string.IsNullOrEmpty(accNum))
            {
                return false;
            }

            EmvFallback emvFallbackEvent = this.OnEmvFallback;
            if (emvFallbackEvent != null)
            {
                bool fallbackIsNotAllowed;
                emvFallbackEvent(accNum, out fallbackIsNotAllowed);
                return !fallbackIsNotAllowed;
            }

            return true;
        }

        private void SendTransactionAmount()
        {
            // Example: 25.50 gives "13.2550". Convert.ToInt32 rounds half to even, so 1.005 gives
            // 100.5, which becomes 100.
            String command = (AmountMessage).ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + (Convert.ToInt32(this.TransactionAmount * 100)).ToString(CultureInfo.InvariantCulture);
            this.AddCommandToQueue(command);
        }

        /// <summary>
        /// Builds "04.0" + "A" (debit) or "B" (credit) + the amount in en-US number format, e.g.
        /// debit 1234.5 gives "04.0A1,234.50". An Undefined type adds no letter.
        /// </summary>
        private void SendPaymentType()
        {
            var sb = new StringBuilder();

            // "Payment Type" Message
            sb.Append(SetPaymentTypeCommand.ToString(CommandFormat, CultureInfo.InvariantCulture));

            switch (this.CurrentPaymentType)
            {
                case PaymentType.Debit:
                    sb.Append("A");
                    break;
                case PaymentType.Credit:
                    sb.Append("B");
                    break;
            }

            sb.Append(this.TransactionAmount.ToString("n", new CultureInfo("en-US")));
            this.AddCommandToQueue(sb.ToString());
        }

        /// <summary>
        /// The AID reported by the device is matched by prefix against emvTerminalCapabilities. A
        /// match replaces the reported value, and an empty result falls back to
        /// DefaultEmvTerminalCapabilities.
        /// </summary>
        private void SendTerminalCapabilities(string aid, string capabilities)
        {
            foreach (KeyValuePair<string, string> kvp in emvTerminalCapabilities)
            {
                if (aid.StartsWith(kvp.Key))
                {
                    capabilities = kvp.Value;
                }
            }

            if (string.IsNullOrEmpty(capabilities))
            {
                capabilities = IngenicoECR.DefaultEmvTerminalCapabilities;
            }

            this.SendTerminalCapabilities(capabilities);
        }

        /// <summary>
        /// Frame text: "33.07.0000" FS "T9F33:03:h" + value FS.
        /// </summary>
        private void SendTerminalCapabilities(string capabilities)
        {
            var sb = new StringBuilder();
            sb.Append("33.07.0000");
            sb.Append((char)FS);
            sb.Append("T9F33:03:h" + capabilities);
            sb.Append((char)FS);
            this.AddCommandToQueue(sb.ToString());
        }

        /// <summary>
        /// Sends "33.09.0000" FS "A" FS to end the chip session once a credit return's EMV data has
        /// been taken.
        /// </summary>
        private void SendNonFullEmv()
        {
            var sb = new StringBuilder();

            sb.Append("33.09.0000");
            sb.Append((char)FS);
            sb.Append("A");
            sb.Append((char)FS);

            AddCommandToQueue(sb.ToString());
        }

        private static List<Tuple<string, string, string>> ParseEmvTags(string str)
        {
            string[] emvCardData = str.Split(new[] { (char)FS }, StringSplitOptions.RemoveEmptyEntries);
            return ParseEmvTags(emvCardData);
        }

        /// <summary>
        /// Keeps only fields that start with 'T' and have at least three ':' parts. Each becomes
        /// (tag, length, value) with the 'T' and the value's type letter removed, e.g.
        /// "T9F33:03:hE0F8C8" gives ("9F33", "03", "E0F8C8"). An empty third part makes
        /// Substring(1) throw.
        /// </summary>
        private static List<Tuple<string, string, string>> ParseEmvTags(string[] emvCardData)
        {
            var result = new List<Tuple<string, string, string>>();

            foreach (var track in emvCardData)
            {
                string[] args = track.Split(':');
                if (args.Length >= 3 && args[0].StartsWith("T"))
                {
                    Tuple<string, string, string> item = new Tuple<string, string, string>(args[0].Substring(1), args[1], args[2].Substring(1));
                    result.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Splits the raw frame on byte 28, the same value as FS (0x1C), and returns the text
        /// between successive separators. Text before the first separator and after the last is not
        /// included: STX "x" FS "a" FS "b" ETX gives ["a"].
        /// </summary>
        private string[] ParseCommandArgs(byte[] bcommand)
        {
            int iFS = -1;
            List<string> variables = new List<string>();

            for (int i = 0; i < bcommand.Length; i++)
            {
                if (bcommand[i] == SetVariableCommand)
                {
                    if (iFS > 0)
                    {
                        variables.Add(Encoding.ASCII.GetString(bcommand, iFS, i - iFS));
                    }

                    iFS = i + 1;
                }
            }

            return variables.ToArray();
        }

        private int GetResponseCommandNum(string response)
        {
            int iResCommand;

            // Example: "50.123…" gives 50. Text shorter than three characters, or without a dot at
            // index 2, gives -1.
            return response != null && response.Length > 2 &&
                   response[2] == '.' &&
                   int.TryParse(response.Substring(0, 2), out iResCommand) ? iResCommand : -1;
        }

        /// <summary>
        /// Returns -1 unless the text contains "29." and its character at index 3 is 2 or 6; the ID
        /// is then the six digits at 5–10, so "29.20000406…" gives 406. A non-digit at index 3 is
        /// caught and logged.
        /// </summary>
        private int GetResponseVariableID(string scommand)
        {
            int iVariableID = -1;

            if (scommand.IndexOf("29.") == -1)
            {
                return iVariableID;
            }

            try
            {
                short bIDLength = Convert.ToInt16(scommand[3].ToString());
                if (bIDLength == 2 || bIDLength == 6)
                {
                    iVariableID = Convert.ToInt32(scommand.Substring(5, 6));
                }
            }
            catch (Exception ex)
            {
                logger.WriteToEventLog("(ecr) GetResponseVariableID Error: " + ex.Message);
            }

            return iVariableID;
        }

        /// <summary>
        /// Accepts a 36-character block and splits it 16/10/5/5 into PIN, KSI, device ID and
        /// encryption counter; any other length leaves the fields unchanged. When PinData.txt
        /// supplied entries and track 2 is known, the entry for the track's PAN replaces the given
        /// block.
        /// </summary>
        private void ParsePINBlock(string pinBlock)
        {
            try
            {
                //если задан словарь паданных ключей и треки то вместо рандомного пин-блока сууём пин+ksi, не будет ничего нигде возвращаться
                if (pinData.Count > 0 && Track2 != null)
                {
                    // The PAN is the text between the leading ';' and '='. An '=' at index 0 or 1
                    // means no PAN, and the lookup is skipped.
                    int index = Track2.IndexOf('=');
                    if (index > 1)
                    {
                        string pan = Track2.Substring(1, index - 1);

                        string pinDataEntry;
                        if (pinData.TryGetValue(pan, out pinDataEntry))
                        {
                            pinBlock = pinDataEntry;
                        }
                    }
                }

            }
            catch { }

            if (string.IsNullOrEmpty(pinBlock) || pinBlock.Length != 36)
            {
                return;
            }

            this.PIN = pinBlock.Substring(0, 16);
            this.KSI = pinBlock.Substring(16, 10);
            this.DeviceID = pinBlock.Substring(26, 5);
            this.EncryptCounter = pinBlock.Substring(31, 5);

            if (this.PIN != "FFFFFFFFFFFFFFFF")
            {
                this.onlinePIN = true;
            }
        }

        /// <summary>
        /// All four PIN fields must be non-empty; otherwise all four are blanked and onlinePIN
        /// cleared, so after this check the fields are either all set or all empty.
        /// </summary>
        private bool CheckPinValues()
        {
            this.PinDataIsReady = !string.IsNullOrEmpty(this.PIN) &&
                                  !string.IsNullOrEmpty(this.KSI) &&
                                  !string.IsNullOrEmpty(this.DeviceID) &&
                                  !string.IsNullOrEmpty(this.EncryptCounter);
            if (!this.PinDataIsReady)
            {
                this.onlinePIN = false;

                this.PIN = string.Empty;
                this.KSI = string.Empty;
                this.DeviceID = string.Empty;
                this.EncryptCounter = string.Empty;
            }

            return this.PinDataIsReady;
        }

        private bool CheckTrack1()
        {
            // Needs more than 17 characters and the '%', '^' and '?' markers. A failed check
            // empties track 1, but for debit it still counts as ready, so the payment continues on
            // track 2.
            this.Track1IsReady = !string.IsNullOrEmpty(this.Track1) &&
                                 (this.Track1.Length > 17) &&
                                 this.Track1.IndexOf('%') != -1 &&
                                 this.Track1.IndexOf('^') != -1 &&
                                 this.Track1.IndexOf('?') != -1;

            if (!this.Track1IsReady)
            {
                this.Track1 = string.Empty;

                // Track 1 cannot be read in some devices
                // Nevertheless transaction can be made
                if (this.CurrentPaymentType == PaymentType.Debit)
                {
                    this.Track1IsReady = true;
                }
            }

            return this.Track1IsReady;
        }

        private bool CheckTrack2()
        {
            int trackSeperator = this.Track2.IndexOf('=');
            // Needs more than 11 characters, the ';', '=' and '?' markers, and at least eight
            // characters after '=' (Length greater than the index of '=' + 8). A failed check
            // empties track 2.
            this.Track2IsReady = !string.IsNullOrEmpty(this.Track2) &&
                                 this.Track2.Length > 11 &&
                                 (this.Track2.Length > trackSeperator + 8) &&
                                 trackSeperator != -1 &&
                                 this.Track2.IndexOf(';') != -1 &&
                                 this.Track2.IndexOf('?') != -1;

            if (!this.Track2IsReady)
            {
                this.Track2 = string.Empty;
            }

            return this.Track2IsReady;
        }

        /// <summary>
        /// For EMV only presence counts: any non-empty track 2 is ready.
        /// </summary>
        private bool CheckEMVTrack2()
        {
            this.EMVTrack2IsReady = !string.IsNullOrEmpty(this.Track2);

            if (!this.EMVTrack2IsReady)
            {
                this.Track2 = string.Empty;
            }

            return this.EMVTrack2IsReady;
        }

        /// <summary>
        /// Reports card data only when it is complete. A magstripe read needs track 1 or track 2
        /// ready, an EMV read needs track 2, and a magstripe debit also needs the PIN fields. With
        /// no OnCardDataReceived handler, nothing is reported.
        /// </summary>
        private void ProcessCardDara()
        {
            if ((!Track1IsReady && !Track2IsReady && !EmvFlowStarted) ||
                (EmvFlowStarted && !EMVTrack2IsReady))
            {
                return;
            }

            if (this.CurrentPaymentType == PaymentType.Debit && !PinDataIsReady && !EmvFlowStarted)
            {
                return;
            }

            if (this.OnCardDataReceived == null)
            {
                return;
            }

            logger.WriteToEventLog("(ecr#20) OnCardDataReceived (ProcessCardDara)", false);

            // A magstripe read after a CDIV chip error carries PosEntryMode "80", which is sent as
            // a one-tag TLV 9F39 because no card EMV data exists.
            if (EMVPayment == false && !string.IsNullOrEmpty(this.PosEntryMode))
            {
                // terminal with emv support, but user use magstripe. we can't return a EMVData without card presence
                Tuple<string, string, string> entryMode = new Tuple<string, string, string>("9F39", "01", this.PosEntryMode);
                this.EMVData = TlvUtils.FormatTlv(new[] { entryMode }, false);
            }

            // Track 1 and track 2 are passed as one string, track 1 first; either part may be
            // empty.
            this.OnCardDataReceived(Track1 + Track2, PIN, KSI, DeviceID, EncryptCounter, this.ContactlessPayment, this.EMVPayment, this.EMVData);
        }

        /// <summary>
        /// While blocks remain, requests the next one by index, highest first (a count of 3
        /// requests "29.00000702"). When none are left, it builds a small and a scaled image from
        /// the blocks and raises OnSignatureReceived.
        /// </summary>
        private void ProcessSignature()
        {
            if (amountOfSignatureBlocks > 0)
            {
                this.AddCommandToQueue(GetVariableSignatureBlock.ToString(CommandFormat, CultureInfo.InvariantCulture) + (amountOfSignatureBlocks - 1).ToString("00"));
                return;
            }

            if (this.OnSignatureReceived != null && baseSignatureWidth > 0 && baseSignatureHeight > 0)
            {
                logger.WriteToEventLog("(ecr#23) OnSignatureReceived (ProcessSignature)", false);

                this.OnSignatureReceived(this.GetSignatureImage(true), this.GetSignatureImage(false));
            }
        }

        /// <summary>
        /// Joins the stored blocks in list order, decodes them with
        /// Signature.Decode3ByteAsciiSignature and asks for an image of the base size, or of the
        /// base size times the scale ratio for the large variant (270×50 at 2.0 gives 540×100).
        /// Returns null when no blocks were received.
        /// </summary>
        private byte[] GetSignatureImage(bool SmallVariant)
        {
            int newSigWidth = this.baseSignatureWidth;
            int newSigHeight = this.baseSignatureHeight;

            if (!SmallVariant)
            {
                newSigWidth = (int)Math.Round((double)(newSigWidth * this.bigSignatureScaleRatio));
                newSigHeight = (int)Math.Round((double)(newSigHeight * this.bigSignatureScaleRatio));
            }

            if (this.SignatureBlocks == null || this.SignatureBlocks.Count == 0)
            {
                return null;
            }

            string strSignature = string.Empty;

            foreach (string item in this.SignatureBlocks)
            {
                strSignature += item;
            }

            Signature signature = Signature.Decode3ByteAsciiSignature(strSignature);

            return signature.GetNormalizedImage(newSigWidth, newSigHeight);
        }

        private void ProcessCurrentStatus(string scommand)
        {
            int iPos = scommand.IndexOf("11.");

            if (iPos == -1)
            {
                return;
            }

            // DeviceStatus
            // * 0: S1 display is non-functional
            // * 1: S1 pinpad is non-functional
            // * 2: Smartcard reader is non-functional
            // * 3: All peripherals are functional
 
            string sStatus = scommand.Substring(iPos + 3, 2);
            short iStatus;

            // A non-numeric status becomes 111, which the status check below ignores.
            if (!short.TryParse(sStatus, out iStatus))
            {
                iStatus = 111;
            }

            // 3: All peripherals are functional

            if (iStatus != 3)
            {
                return;
            }

            // Only status 3 reaches this point, so the event always reports DeviceStatus 3. The
            // data starts three characters after the status digits' start, skipping one separator
            // character.
            string data = scommand.Substring(iPos + 6);

            if (this.OnDeviceStatusChange != null)
            {
                logger.WriteToEventLog("(ecr#24) OnDeviceStatusChange (ProcessCurrentStatus)", false);
                this.OnDeviceStatusChange((DeviceStatus)iStatus, data);
            }
        }

        #endregion

        #region LRC Helpers (Added LRC)

        /// <summary>
        /// Рассчитывает LRC
        /// </summary>
        /// <param name="command">LRC строка</param>
        /// <returns></returns>
        private byte CalcLRC(byte[] command)
        {
            // XOR of every byte after STX, ETX included. For "00.0000" the six '0' bytes cancel
            // out, and 0x2E ('.') XOR 0x03 (ETX) gives 0x2D.
            byte temp = 0;

            for (int i = 1; i <= command.Length - 1; i++)
            {
                temp ^= command[i];
            }

            return temp;
        }

        /// <summary>
        /// Добавляет LRC в конец строки
        /// </summary>
        /// <param name="command">Строка к которой нужно добавить LRC</param>
        /// <returns></returns>
        private byte[] AddLRC(byte[] command)
        {
            // Returns a new array one byte longer with the check byte last; the input array is not
            // changed.
            byte[] res = new byte[command.Length + 1];

            Buffer.BlockCopy(command, 0, res, 0, command.Length); // block copy is faster
            res[res.Length - 1] = CalcLRC(command);

            return res;
        }

        #endregion

        #region Misc

        /// <summary>
        /// Called by SendOnline, SendReset, SendOffline (also when a delayed offline fires),
        /// SendConfig, SendCommand and Disconnect, so each of them forgets the transaction. Callers
        /// that need the type and amount set them after these calls, as StartPayment does.
        /// </summary>
        private void ClearState()
        {
            this.ClearCardData();
            this.EMVPayment = false;

            // The type is saved before it is cleared, so prevTransactionType survives one clear; a
            // second clear overwrites it with Undefined.
            this.prevTransactionType = this.transactionType;
            this.transactionType = TransactionType.Undefined;
            this.CurrentPaymentType = PaymentType.Undefined;
            this.emvFlowStarted = false;
        }

        /// <summary>
        /// Blanks the card, PIN, EMV and signature data and re-enables 50 handling. The payment
        /// type, transaction type and fallback state are kept.
        /// </summary>
        private void ClearCardData()
        {
            this.Track1 = string.Empty;
            this.Track2 = string.Empty;
            this.onlinePIN = false;
            this.PIN = string.Empty;
            this.KSI = string.Empty;
            this.DeviceID = string.Empty;
            this.EncryptCounter = string.Empty;
            this.EMVData = string.Empty;
            this.EMVPayment = false;
            this.PinDataIsReady = false;
            this.Track1IsReady = false;
            this.Track2IsReady = false;
            this.TerminalSerialNumber = string.Empty;
            this.TransactionNumber = string.Empty;
            this.amountOfSignatureBlocks = 0;
            if (this.SignatureBlocks != null)
            {
                this.SignatureBlocks.Clear();
            }
            this.emvIsRequiredSignature = false;
            this.allowedToProcessCommand50 = true;
            this.ContactlessPayment = false;
        }

        /// <summary>
        /// If no data has arrived yet, queues an offline frame when the queue is empty, then polls
        /// once a second for up to 20 s; the loop bound reuses SignatureRequestCommand, which is
        /// 20.
        /// </summary>
        private bool CheckIsDeviceInOperation()
        {
            if (this.deviceIsInOperation)
            {
                return true;
            }

            if (this.GetCommandQueueCount() == 0)
            {
                this.SendOffline();
            }

            for (int i = 1; !this.deviceIsInOperation && i <= SignatureRequestCommand; i++)
            {
                Thread.Sleep(1000);
            }

            return this.deviceIsInOperation;
        }

        /// <summary>
        /// Copies value into dest at dest_index and advances the index. Nothing happens for a null
        /// array, a null value or an index outside dest, and a value that does not fit makes
        /// Array.Copy throw.
        /// </summary>
        private void AddToEndOfArray(ref byte[] dest, ref int dest_index, byte[] value)
        {
            if (dest == null || dest_index < 0 || dest.Length <= dest_index || value == null)
            {
                return;
            }

            Array.Copy(value, 0, dest, dest_index, value.Length);
            dest_index += value.Length;
        }

        private void CancelAndClearQueue(bool fireEvent)
        {
            CancelAndClearQueue(CancelReasons.UnexpectedData, fireEvent);
        }

        /// <summary>
        /// Drops every queued frame and marks the device ready so the next frame is written on the
        /// next tick, then queues clear-display and offline. OnCancel is raised only when fireEvent
        /// is true and a handler exists.
        /// </summary>
        private void CancelAndClearQueue(CancelReasons reason, bool fireEvent)
        {
            lock (this.commandQueueSync)
            {
                this.commandQueue.Clear();
            }

            this.deviceIsReady = true;

            this.SendClearDisplay();
            this.SendOffline();

            if (fireEvent && this.OnCancel != null)
            {
                logger.WriteToEventLog("(ecr#22) OnCancel (CancelAndClearQueue)");
                this.OnCancel(reason, string.Empty);
            }
        }

        #endregion

        #region Public Methods

        #region Commands

        /// <summary>
        /// Clears the transaction and queues "01.00000000".
        /// </summary>
        public void SendOnline()
        {
            logger.WriteToEventLog("(ecr#10) SendOnline");

            this.ClearState();

            this.AddCommandToQueue(OnlineCommand.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");
        }

        /// <summary>
        /// Clears the transaction and queues "10.0".
        /// </summary>
        public void SendReset()
        {
            logger.WriteToEventLog("(ecr#10) SendReset");

            this.ClearState();

            this.AddCommandToQueue(ResetCommand);
        }

        /// <summary>
        /// Cancels any delayed offline, clears the transaction and queues "00.0000".
        /// </summary>
        public void SendOffline()
        {
            offlineDelayInSeconds = 0;

            logger.WriteToEventLog("(ecr#11) SendOffline");

            this.ClearState();

            this.AddCommandToQueue(OfflineCommand.ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A positive delay is only recorded, replacing any pending one, and the queue thread sends
        /// the offline frame later; zero or less sends it now.
        /// </summary>
        public void SendOffline(int delayInSeconds)
        {
            logger.WriteToEventLog("(ecr#12) SendOffline(int delay)");

            if (delayInSeconds > 0)
            {
                this.offlineDelayInSeconds = delayInSeconds;
            }
            else
            {
                this.SendOffline();
            }
        }

        /// <summary>
        /// Queues two frames: the display line and the amount in cents. At the default width of 21,
        /// the line is "TRANSACTION AMOUNT:" padded with two spaces (19 + 2) and no value; other
        /// widths append "$" and the en-US formatted amount.
        /// </summary>
        public void SendAmount(decimal amount)
        {
            logger.WriteToEventLog("(ecr#13) SendAmount"); 

            if (displayChartsWidth == DefaultDisplayChartsWidth)
            {
                string amt = "";
                string transMsg = "TRANSACTION AMOUNT:";

                this.AddCommandToQueue(LineItemDisplay.ToString(CultureInfo.InvariantCulture) + transMsg + amt.PadLeft(displayChartsWidth - transMsg.Length, ' '));
            }
            else
            {
                string amountMsg = "$" + amount.ToString("n", new CultureInfo("en-US"));
                this.AddCommandToQueue(LineItemDisplay.ToString(CultureInfo.InvariantCulture) + "TRANSACTION AMOUNT: " + amountMsg);
            }

            // Example: 12.34 gives "13.1234".
            var amtLineValue = AmountMessage.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + (Convert.ToInt32(amount * 100)).ToString(CultureInfo.InvariantCulture);
            this.AddCommandToQueue(amtLineValue);
        }

        /// <summary>
        /// At the default width the line is the en-US amount with "$", right-aligned in 21
        /// characters, so "$1,234.56" gets 12 leading spaces. Other widths use "TOTAL DUE: " and
        /// the amount. The amount in cents follows as in SendAmount.
        /// </summary>
        public void SendTotalAmount(decimal amount)
        {
            logger.WriteToEventLog("(ecr#13) SendTotalAmount"); 

            if (displayChartsWidth == DefaultDisplayChartsWidth)
            {
                string amt = "$" + amount.ToString("n", new CultureInfo("en-US"));
                string transMsg = "";

                this.AddCommandToQueue(LineItemDisplay.ToString(CultureInfo.InvariantCulture) + transMsg + amt.PadLeft(displayChartsWidth - transMsg.Length, ' '));
            }
            else
            {
                string amountMsg = "$" + amount.ToString("n", new CultureInfo("en-US"));

                this.AddCommandToQueue(LineItemDisplay.ToString(CultureInfo.InvariantCulture) + "TOTAL DUE: " + amountMsg);
            }

            var amtLineValue = AmountMessage.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + (Convert.ToInt32(amount * 100)).ToString(CultureInfo.InvariantCulture);
            this.AddCommandToQueue(amtLineValue);
        }
        /// <summary>
        /// Changes only the local type; nothing is sent to the device.
        /// </summary>
        private void SetTransactionTypeReturn()
        {
            logger.WriteToEventLog("(ecr#14) SetTransactionTypeReturn");
            this.transactionType = TransactionType.Return;
        }

        /// <summary>
        /// Queues "14.03".
        /// </summary>
        private void SendTransactionTypeReturn()
        {
            logger.WriteToEventLog("(ecr#14.1) SendTransactionTypeReturn");
            this.AddCommandToQueue(SetReturnTransactionType);
        }

        /// <summary>
        /// Prepares and starts a payment. If the queue has not drained within 1 s, or the device is
        /// not ready, queued frames are dropped and the link is forced back to ready. Offline and
        /// the optional configuration are queued next; both clear the state, so the payment fields
        /// are set afterwards.
        /// </summary>
        public void StartPayment(Interfaces.PaymentType pType, Interfaces.TransactionType tType, decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig)
        {
            logger.WriteToEventLog("(ecr#14.2) SendPayment");

            this.needRemoveCard = false;
            this.processing = false;

            if (!this.onlineWaitHandle.WaitOne(1000) || !this.deviceIsReady)
            {
                lock (this.commandQueueSync)
                {
                    this.commandQueue.Clear();
                }

                // Queues a bare ACK for the queue thread's next tick.
                this.sendACK = true;
                this.deviceIsReady = true;
                this.deviceIsInOperation = false;
                this.offlineDelayInSeconds = 0;
            }

                // SendOffline also cancels a pending delayed offline.
                this.SendOffline();

            if (sendConfig)
            {
                this.SendConfig(enableEmv, allowEmvCards);
            }

            this.TransactionAmount = amount;

            this.CurrentPaymentType = pType;
            this.transactionType = tType;
            this.prevTransactionType = tType;
            this.emvFallbackCount = 0;
            this.chipError = false;
            this.emvToMsrFallback = false;
            this.paymentStarted = true;
            this.allowEmvCards = allowEmvCards;                       

            // Order on the wire: offline, configuration, online, prompt, return type for credit
            // returns, then the amount lines.
            this.ReStartPayment();
            
            // With EMV disabled but EMV cards allowed, the payment type is queued after the
            // amounts.
            if (!enableEmv)
            {
                if (allowEmvCards)
                {
                    // (17.12) send payment type               
                    this.SendPaymentType();
                }
            }
        }

        /// <summary>
        /// Queues the 60.xx settings for the given EMV options: four frames with EMV enabled, two
        /// without, each as "60.nn" GS value GS value. ClearState runs first.
        /// </summary>
        private void SendConfig(bool enableEmv, bool allowEmvCards)
        {
            logger.WriteToEventLog("(ecr#31) SendConfig"); 

            this.ClearState();

            if (enableEmv)
            {
                // allow selection from the list                
                this.AddCommandToQueue("60.05" + (char)GS + "2" + (char)GS + "1");
                // disable fallback on magstripe
                this.AddCommandToQueue("60.19" + (char)GS + "1" + (char)GS + "1");
                // force EMV
                this.AddCommandToQueue("60.22" + (char)GS + "1" + (char)GS + "1");
                // forbid fallback 
                this.AddCommandToQueue("60.22" + (char)GS + "2" + (char)GS + "1");
            }
            else
            {
                if (allowEmvCards)
                {
                    // allow selection from the list
                    this.AddCommandToQueue("60.05" + (char)GS + "2" + (char)GS + "0");
                }
                else
                {
                    // disable selection from the list            
                    this.AddCommandToQueue("60.05" + (char)GS + "2" + (char)GS + "1");
                }
                // allow fallback on magstripe
                this.AddCommandToQueue("60.19" + (char)GS + "1" + (char)GS + "0");
            }
        }

        /// <summary>
        /// Sending the main prompt without a hint also clears isHintShown.
        /// </summary>
        private void HideHint()
        {
            if (this.isHintShown)
            {
                this.ShowPrompt(false);
            }
        }

        /// <summary>
        /// Called after about 50 s idle. Pending fallback is abandoned and the prompt is shown
        /// again, which is the main text because the error count is now 0.
        /// </summary>
        private void Idle()
        {
            if (this.emvToMsrFallback || this.emvFallbackCount > 0)
            {
                this.emvFallbackCount = 0;
                this.emvToMsrFallback = false;
                this.ShowPrompt(true);
            }
        }

        private void SendPrompt(string prompt, int num)
        {
            // Example: prompt 312 with "Use Mag Stripe" gives "70.TPROMPT312,Use Mag Stripe".
            AddCommandToQueue(UpdateScreenCommand.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "T" + "PROMPT" + num.ToString() + "," + prompt);
        }

        /// <summary>
        /// Picks the prompt: "Use Mag Stripe" during fallback; otherwise, when a hint is asked for
        /// and chip errors were counted, the chip-reader hint; otherwise the main text. Hiding
        /// clears isHintShown first.
        /// </summary>
        private void ShowPrompt(bool showHint)
        {
            if (!showHint)
            {
                this.isHintShown = false;
            }

            // primary prompt next line
            var prompt = "Insert, Swipe or Tap Card";

            if (this.emvToMsrFallback)
            {
                prompt = "Use Mag Stripe";
            }
            else if (showHint)
            {
                this.OnShowHint(ref prompt);
            }

            this.SendPrompt(prompt, 312);
        }

        private void OnShowHint(ref string prompt)
        {
            if (this.emvFallbackCount > 0)
            {
                this.isHintShown = true;
                prompt = "Insert card in chip reader";
            }
        }

        /// <summary>
        /// Queues online, the prompt with hint, the return type for credit returns and both amount
        /// displays. It does not clear the transaction, so type and amount survive.
        /// </summary>
        private void ReStartPayment()
        {
            this.AddCommandToQueue(OnlineCommand.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");

            this.needRemoveCard = false;
            this.ShowPrompt(true);

            if (this.IsCreditReturn())
            {
                this.SendTransactionTypeReturn();
            }

            this.SendAmount(this.TransactionAmount);
            this.SendTotalAmount(this.TransactionAmount);
        }

        public void SendTransactionResponse(TransactionResponse TranResponse)
        {
            this.SendTransactionResponse(TranResponse, true);
        }

        /// <summary>
        /// Builds "0" + serial + "0" + transaction number + "A?" or "N?" + "100001" + today as
        /// yyMMdd + "Approved" or "Declined" + FS, with no command number in front. Any response
        /// other than Approved is sent as declined, and by default offline follows after 3 s.
        /// </summary>
        public void SendTransactionResponse(TransactionResponse TranResponse, bool sendOffline)
        {
            logger.WriteToEventLog("(ecr#15) SendTransResponse");

            var sb = new StringBuilder();
            bool approved = TranResponse == TransactionResponse.Approved;

            sb.Append('0');
            sb.Append(this.TerminalSerialNumber);
            sb.Append('0');
            sb.Append(this.TransactionNumber);
            sb.Append(approved ? "A?" : "N?");
            sb.Append(100001);
            sb.Append(DateTime.Now.ToString("yyMMdd"));
            sb.Append(approved ? "Approved" : "Declined");
            sb.Append((char)FS);

            this.AddCommandToQueue(sb.ToString());

            if (sendOffline)
            {
                //function to separate transaction and show message from emv card removal and terminal messsage
                this.SendOffline(3);
            }
        }

        /// <summary>
        /// VoidReturn is not included.
        /// </summary>
        private bool IsCreditSplitReturn()
        {
            return ((TransactionType == TransactionType.Return || TransactionType == TransactionType.SplitReturn) &&
                   CurrentPaymentType == PaymentType.Credit);
        }

        private bool IsCreditReturn()
        {
            return (TransactionType == TransactionType.Return && CurrentPaymentType == PaymentType.Credit);
        }

        /// <summary>
        /// Credit returns and credit split returns get the plain response without offline, then
        /// offline after 3 s. A response other than UnableToGoOnline also ends the payment, so card
        /// removal does not restart it. Other transactions get a 33.04 frame with the host's EMV
        /// tags.
        /// </summary>
        public void SendEmvTransactionResponse(TransactionResponse tranResponse, string emvData)
        {
            if (this.IsCreditSplitReturn())
            {
                this.SendTransactionResponse(tranResponse, false);
                if (tranResponse != TransactionResponse.UnableToGoOnline)
                {
                    this.offlineAfterCardRemoved = true;
                    this.paymentStarted = false;
                    this.chipError = false;
                }

                this.SendOffline(3);

                return;
            }

            logger.WriteToEventLog("(ecr#15) SendEmvTransResponse");

            var sb = new StringBuilder();
            sb.Append("33.04.0000");

            if (!string.IsNullOrEmpty(emvData))
            {
                // Only the tags listed in AuthResEmvTags are asked of TlvUtils.GetTagSequence and
                // written as T{tag}:{length}:h{value} fields; TLV data that parses to no tags adds
                // no fields.
                var tags = TlvUtils.ParseTlv(emvData);
                if (tags.Count > 0)
                {
                    var responseTags = TlvUtils.GetTagSequence(tags, IngenicoECR.AuthResEmvTags);
                    foreach (var tag in responseTags)
                    {
                        sb.Append((char)FS);
                        sb.AppendFormat("T{0}:{1}:h{2}", tag.Item1, tag.Item2, tag.Item3);
                    }
                }
            }
            else
            {
                // Without host data, a fixed tag 8A is sent for the response, plus a 9F10 tag for
                // UnableToGoOnline. Any other response value leaves an empty field after the FS.
                sb.Append((char)FS);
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
                        sb.Append((char)FS);
                        sb.Append("T9F10:05:h0000000001");
                        break;
                }
            }

            this.AddCommandToQueue(sb.ToString());

            // if declined on server, but terminal was online try to reset to beggining EMV decision tree
            if (tranResponse == TransactionResponse.Declined && !string.IsNullOrEmpty(emvData) && this.onlinePIN)
            {
                // declined with retry decision from server
                this.AddCommandToQueue(15);
                // The command queued just before is 15, formatted as "15.0". Clearing the flag
                // ends the payment, so the removal after this decline does not restart it.
                this.paymentStarted = false;
            }
        }

        /// <summary>
        /// Requests a signature only when IsRequiredSignatureCapture or the 24.0C flag calls for
        /// one, storing the size the result will be scaled to; the frame is "20.".
        /// </summary>
        public void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio)
        {
            logger.WriteToEventLog("(ecr#16) SendSignatureRequest");

            if (this.IsRequiredSignatureCapture || forceRequestSignature)
            {
                this.baseSignatureWidth = sigwidth;
                this.baseSignatureHeight = sigheight;
                this.bigSignatureScaleRatio = scaleratio;

                this.AddCommandToQueue(SignatureRequestCommand.ToString(ShortCommandFormat));
            }
        }

        /// <summary>
        /// Same request without the check.
        /// </summary>
        public void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio)
        {
            logger.WriteToEventLog("(ecr#16) SendSignatureRequest");

            this.baseSignatureWidth = sigwidth;
            this.baseSignatureHeight = sigheight;
            this.bigSignatureScaleRatio = scaleratio;

            this.AddCommandToQueue(SignatureRequestCommand.ToString(ShortCommandFormat));
        }

        /// <summary>
        /// Queues "24." followed by the form name in upper case; a null name makes ToUpper throw.
        /// </summary>
        public void SendDisplayCustomFormRequest(string formName)
        {
            logger.WriteToEventLog("(ecr#24) SendDisplayCustomFormRequest");

            var sb = new StringBuilder();

            sb.Append(DisplayCustomForm.ToString(ShortCommandFormat));
            sb.Append(formName.ToUpper());

            this.AddCommandToQueue(sb.ToString());
        }
        /// <summary>
        /// Clears the display, then asks for SSN input with "21.00010205input.K3Z".
        /// </summary>
        public void SendSsnInputRequest()
        {
            SendClearDisplay();
            logger.WriteToEventLog("(ecr#24) SendSSNInputRequest");
            //for custom form 
            AddCommandToQueue(SSNInputRequest.ToString(LongCommandFormat, CultureInfo.InvariantCulture) + "input.K3Z");
        }

        /// <summary>
        /// Clears the display, makes the next 50 frame be skipped, and soft-resets the device with
        /// "15.1".
        /// </summary>
        public void SendStopSignatureCaptureProcess()
        {
            SendClearDisplay();
            logger.WriteToEventLog("(ecr#17) SendStopSignatureCaptureProcess");

            this.allowedToProcessCommand50 = false;
            this.AddCommandToQueue(SoftResetCancelSigCapture);
        }

        public void SendClearDisplay()
        {
            this.AddCommandToQueue(ClearDisplayCommand);
        }

        /// <summary>
        /// Formatted with CommandFormat, e.g. 29.000007 gives "29.000007".
        /// </summary>
        public void SendCommand(decimal code)
        {
            SendCommand(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Every SendCommand form clears the transaction state before queueing.
        /// </summary>
        public void SendCommand(string strCommand)
        {
            logger.WriteToEventLog("(ecr#25) SendCommand"); 

            this.ClearState();
            this.AddCommandToQueue(strCommand);
        }

        public void SendCommand(byte[] command)
        {
            logger.WriteToEventLog("(ecr#26) SendCommand"); 

            this.ClearState();
            this.AddCommandToQueue(command);
        }

        #endregion

        #region Special Methods

        /// <summary>
        /// Blocks up to 15 s for the 33.05 result. Credit returns and credit split returns are
        /// approved at once, and a closed port declines at once. A timeout closes the port and
        /// declines.
        /// </summary>
        public void WaitResponse()
        {
            if (IsCreditSplitReturn())
            {
                this.cardResponse = TransactionResponse.Approved;
                return;
            }

            if (!this.port.IsOpen)
            {
                this.cardResponse = TransactionResponse.Declined;
                return;
            }

            if (!this.responseWaitHandle.WaitOne(TimeSpan.FromSeconds(15)))
            {
                this.port.Close();
                this.cardResponse = TransactionResponse.Declined;
            }
        }

        /// <summary>
        /// Drops queued frames and queues clear-display and offline without raising OnCancel. When
        /// stop is true it also ends the payment, so card removal does not restart it.
        /// </summary>
        public void CancelOperation(bool stop)
        {
            this.CancelAndClearQueue(false);

            if (stop)
            {
                this.paymentStarted = false;
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// True only while the port Connect created exists and is open.
        /// </summary>
        public bool IsPortOpen
        {
            get
            {
                return this.port != null && this.port.IsOpen;
            }
        }
        /// <summary>
        /// Tells callers the card has to be removed before the flow goes on.
        /// </summary>
        public bool NeedRemoveCard
        {
            get
            {
                return this.needRemoveCard;
            }
        }
        /// <summary>
        /// Set by the caller while it handles a result; it holds back payment restarts on card
        /// removal and ARRT cancel events.
        /// </summary>
        public bool Processing
        {
            get
            {
                return this.processing;
            }
            set
            {
                this.processing = value;
            }
        }
    }
}
