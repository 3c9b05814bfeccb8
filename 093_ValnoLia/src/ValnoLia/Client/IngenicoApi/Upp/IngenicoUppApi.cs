/*
 * Drives a serial pin pad over a framed text protocol and turns its replies into card, PIN, EMV,
 * signature, cancel and status events for the base class. Public methods build STX…ETX command
 * frames and put them on a FIFO queue. A background thread, ticking roughly every 10 ms, writes
 * the head frame with an LRC byte only while the device is ready, and keeps that frame queued
 * until the device answers ACK, resending on NAK. The port's receive callback reassembles incoming
 * frames, asks the thread to ACK them, and dispatches on the two-digit command number to handlers
 * that update transaction state and queue follow-up commands. Connect must run first to create the
 * port, wait handles and thread, and Disconnect tears them down; the queue is guarded by
 * _commandQueueSync, and each thread tick and each receive callback runs under _deviceIsReadyLock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoECR.Utils;
using ValnoLia.Client.IngenicoECR;
using ValnoLia.Client.IngenicoApi.Tetra;

namespace ValnoLia.Client.IngenicoApi.Upp
{
    /// <summary>
    /// Transaction state lives in the base class; this class adds the link layer (queue, ACK/NAK,
    /// LRC) and message handling. Handlers run inside OnDataReceived under _deviceIsReadyLock, so
    /// the queue thread cannot tick while one runs, and commands a handler queues are sent only
    /// after the callback returns.
    /// </summary>
    public class IngenicoUppApi : IngenicoApiBase, IPinPadApi
    {
        #region Fields

        /// <summary>
        /// Terminal capability values sent back in a 33.07 reply. The second replaces the first
        /// only for credit payments whose AID starts with one of three listed prefixes.
        /// </summary>
        protected const string DefaultEmvTerminalCapabilities = "E0F8C8";
        protected const string NoCvmEmvTerminalCapabilities = "E008C8";

        /// <summary>
        /// Separator between message fields (0x1C); the raw byte 28 written by the byte-built
        /// commands is the same character.
        /// </summary>
        private const char FieldSeparator = '\u001C';

        /* FW specific */
        private readonly Queue<byte[]> _commandQueue;
        /// <summary>
        /// Guards every read and change of _commandQueue, which is filled from caller threads and
        /// drained by the queue thread and the receive handler.
        /// </summary>
        private readonly object _commandQueueSync;
        /// <summary>
        /// Held for a whole queue-thread tick and for a whole OnDataReceived call, so an ACK, NAK
        /// or frame from the device is never handled while the thread is deciding whether to send.
        /// </summary>
        private readonly object _deviceIsReadyLock;
        /// <summary>
        /// Set to true by every received chunk. Connect reads it to know the device has answered,
        /// and StartPayment clears it when it resets the link.
        /// </summary>
        private volatile bool _deviceIsInOperation;
        /// <summary>
        /// False from the moment a frame is written until an ACK removes that frame from the queue.
        /// The queue thread sends only while this is true, or after 200 ticks (about 2 s) without
        /// it.
        /// </summary>
        private volatile bool _deviceIsReady;

        /// <summary>
        /// Received bytes that do not yet contain a complete STX…ETX frame. Set to null after each
        /// extracted frame and on every ACK or NAK.
        /// </summary>
        private byte[] _deviceResponse;

        /// <summary>
        /// Pending delayed-offline time in seconds, counted by the queue thread as 100 empty-queue
        /// ticks per second; 0 means nothing is pending.
        /// </summary>
        private int _offlineDelayInSeconds;
        /// <summary>
        /// Set by SendOffline(int). The first empty-queue tick clears it and restarts the idle
        /// count, so the delay starts once the queue has drained.
        /// </summary>
        private bool _goOffline;

        /// <summary>
        /// When true, StartPayment clears it and returns without starting, and
        /// SendEmvTransactionResponse stops right after queueing the 33.04 reply.
        /// </summary>
        private bool _processInvalidPin;

        /// <summary>
        /// Background sender thread; created and started by Connect, aborted and nulled by
        /// Disconnect.
        /// </summary>
        private Thread _queueThread;
        /// <summary>
        /// Manual-reset handle. It is reset each time a command is queued and set by the queue
        /// thread on every tick with an empty queue; StartPayment waits on it for up to 1 s.
        /// </summary>
        private EventWaitHandle _onlineWaitHandle;
        /// <summary>
        /// Auto-reset handle, created signalled. SendCommandToDevice takes its signal with a zero
        /// wait, and DeleteCommandFromTheQueue signals it again after the head is removed or found
        /// missing.
        /// </summary>
        private EventWaitHandle _queueWaitHandle;

        /// <summary>
        /// Request, from the receive handler or StartPayment, for the queue thread to write a
        /// single ACK byte. It is served before any queued command on the next tick.
        /// </summary>
        private volatile bool _sendAck;

        /// <summary>
        /// Base size of the small signature image. Both dimensions must be above 0 or
        /// ProcessSignature raises no signature event.
        /// </summary>
        private int _baseSignatureWidth;
        private int _baseSignatureHeight;
        /// <summary>
        /// Multiplier for the large signature image, applied to both base dimensions and then
        /// rounded.
        /// </summary>
        private float _bigSignatureScaleRatio;
        /// <summary>
        /// True only while the 24.0C handler calls SendSignatureRequestIfRequired, so the request
        /// is queued even when IsRequiredSignatureCapture is false.
        /// </summary>
        private bool _forceRequestSignature;

        /// <summary>
        /// True while a hint prompt is on screen. The queue thread restores the normal prompt after
        /// about 5 s of empty queue.
        /// </summary>
        private bool _isHintShown;

        private readonly PinPadActivityLog _logger;

        /// <summary>
        /// Port name with every colon removed; for example "COM3:" becomes "COM3".
        /// </summary>
        private readonly string _portName;
        private readonly int _comBaudRate;
        private readonly string _comParity;
        private readonly float _comStopBits;
        private readonly int _comDataBits;
        private readonly int _comWriteReadTimeout;
        /// <summary>
        /// Copies of the constructor's callbacks, kept so Connect can subscribe them again after
        /// Disconnect has cleared the events.
        /// </summary>
        private readonly CardDataReceived _cardDataReceived;
        private readonly TransactionCanceled _canceled;
        private readonly SignatureReceived _signatureReceived;
        private readonly DeviceStatusChanged _statusChanged;

        /// <summary>
        /// Set when a 33.07 message arrives. The IsCreditSplitReturn override returns false until
        /// then, and once it is set Handle3303 skips its debit PIN bypass check.
        /// </summary>
        private bool _cvmModification;
        /// <summary>
        /// Number of writes of the current head command: 1 on a normal send, raised by each NAK
        /// resend. At 4 the command is dropped unsent.
        /// </summary>
        private int _amountOfCommandRepeat = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Subscribes the callbacks to the base events and keeps copies of them, then creates the
        /// queue, locks and wait handles and stores the COM settings. No port is created or opened
        /// until Connect.
        /// </summary>
        public IngenicoUppApi(
            bool supportsSignatureCapture,
            string port,
            CardDataReceived cardDataReceived,
            TransactionCanceled canceled,
            SignatureReceived signatureReceived,
            DeviceStatusChanged statusChanged,
            int comBaudRate,
            string comParity,
            float comStopBits,
            int comDataBits,
            int comWriteReadTimeout,
            PinPadActivityLog absLogger)
        {
            _logger = absLogger;
            _logger.WriteToEventLog("(ecr#1) IngenicoECR Constructor enter");
            OnCardDataReceived += cardDataReceived;
            OnCancel += canceled;
            OnSignatureReceived += signatureReceived;
            OnDeviceStatusChange += statusChanged;
            _cardDataReceived = cardDataReceived;
            _canceled = canceled;
            _signatureReceived = signatureReceived;
            _statusChanged = statusChanged;

            _commandQueue = new Queue<byte[]>();

            _commandQueueSync = new object();
            _deviceIsReadyLock = new object();

            _queueWaitHandle = new EventWaitHandle(true, EventResetMode.AutoReset);
            _onlineWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);

            _portName = port.Replace(":", "");
            _comBaudRate = comBaudRate;
            _comParity = comParity;
            _comStopBits = comStopBits;
            _comDataBits = comDataBits;
            _comWriteReadTimeout = comWriteReadTimeout;

            SupportsSignatureCapture = supportsSignatureCapture;
            _logger.WriteToEventLog("(ecr#2) IngenicoECR Constructor exit");
        }

        /// <summary>
        /// Finalizer that runs Disconnect if Dispose was not called; Dispose suppresses it.
        /// </summary>
        ~IngenicoUppApi()
        {
            _logger.WriteToEventLog("(ecr#30) ~IngenicoECR()");
            Disconnect();
        }

        #endregion

        #region Implementation of IPinPadApi

        /// <summary>
        /// Disconnects, then suppresses the finalizer so Disconnect does not run a second time from
        /// it.
        /// </summary>
        public override void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Creates and opens the COM port, starts the queue thread and queues command 8, whose
        /// reply sets DeviceName. Returns whether the device sent anything within about 20 s; any
        /// exception is logged and reported as false.
        /// </summary>
        public override bool Connect()
        {
            try
            {
                _logger.WriteToEventLog("(ecr#3) Connect");

                // A second call while connected tears the connection down and returns false, so
                // the caller must call Connect again to reconnect.
                if (Port != null || _queueThread != null)
                {
                    Disconnect();
                    return false;
                }

                // Disconnect disposes and nulls the wait handles, so they are recreated here on
                // reconnect.
                if (ResponseWaitHandle == null)
                {
                    ResponseWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
                }

                if (_queueWaitHandle == null)
                {
                    _queueWaitHandle = new EventWaitHandle(true, EventResetMode.AutoReset);
                }

                // A null _onlineWaitHandle means Disconnect ran and ClearEvents removed the
                // handlers, so they are added back here. On the first Connect the constructor's
                // subscriptions stay in place and nothing is added twice.
                if (_onlineWaitHandle == null)
                {
                    _onlineWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
                    OnCardDataReceived += _cardDataReceived;
                    OnCancel += _canceled;
                    OnSignatureReceived += _signatureReceived;
                    OnDeviceStatusChange += _statusChanged;
                }

                // The port hands received bytes to OnDataReceived and cancel notifications to
                // OnCancelEvent.
                Port = new CommunicationPort(ValnoLia.Client.IngenicoApi.Interfaces.CommunicationPortType.ComPort, new TransactionCanceled(OnCancelEvent),
                    OnDataReceived, _logger);
                CreatePort();

                // The thread copies the caller's cultures, so any culture-dependent formatting it
                // does matches the caller.
                _queueThread = new Thread(QueueProcessingThread)
                {
                    CurrentCulture = Thread.CurrentThread.CurrentCulture,
                    CurrentUICulture = Thread.CurrentThread.CurrentUICulture
                };
                // The port is opened before the thread starts because the thread loop exits at
                // once while the port is not open. If opening fails, everything is torn down.
                if (!Port.Open())
                {
                    _logger.WriteToEventLog("Can not open port");
                    Disconnect();
                    return false;
                }
                _queueThread.Start();
                // Marked ready so the first queued command is written on the thread's next tick
                // without waiting for an ACK.
                _deviceIsReady = true;
                _deviceIsInOperation = false;

                _logger.WriteToEventLog("(ecr#4) Connect 2");
                SendCommand(8M);
                // Blocks the caller for up to about 20 s while waiting for any reply from the
                // device.
                return CheckIsDeviceInOperation();
            }
            catch (Exception e)
            {
                _logger.WriteToEventLog("(ecr#4.1) Connect error:" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Polls up to 10 times, 500 ms apart, for DeviceName to arrive from the command 8 reply. A
        /// name not starting with L (any case) disconnects and fails with a message. A name
        /// starting with L passes, and so does a device that never reports a name within about 5 s.
        /// </summary>
        public override bool ValidateDevice(out string message)
        {
            message = null;

            for (int i = 0; i < 10; i++)
            {
                if (!string.IsNullOrEmpty(DeviceName))
                {
                    if (!DeviceName.StartsWith("L", StringComparison.OrdinalIgnoreCase))
                    {
                        Disconnect();
                        message = "Inappropriate terminal model is selected in Configuration. Currently connected device type: IPP 320.  Please select a correct terminal in Configuration--> POS Equipment.";
                        return false;
                    }
                    return true;
                }

                Thread.Sleep(500);
            }

            return true;
        }

        /// <summary>
        /// Queues a clear-display frame built byte by byte: STX, "15.8", ETX. The LRC is added when
        /// the frame is written.
        /// </summary>
        public void ClearTextLines()
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("15.8"));
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Queues STX, "28.9000104", the text and ETX. Encoding.ASCII turns any non-ASCII character
        /// of the text into '?'.
        /// </summary>
        public void AddTextLine(string text)
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("28.9000104"));
            commandStr.AddRange(Encoding.ASCII.GetBytes(text));
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Splits the file into 200-byte packets marked single, first, middle or last. For 450
        /// bytes, bytes 0-199 go as first; the loop sends 200-399 as middle (400 &lt; 450) and
        /// stops at 400 (600 is not below 450); the remaining 50 bytes go as last. Exactly 400
        /// bytes gives only first and last, and an empty array gives one single packet with no
        /// data. The 200-byte limit counts raw bytes, so escaping can make a packet longer on the
        /// wire.
        /// </summary>
        private void WriteFile(string fileName, byte[] bytes)
        {
            if (bytes.Length <= 200)
            {
                WriteFile(true, true, fileName, bytes);
            }
            else if (bytes.Length > 200 && bytes.Length <= 400)
            {
                byte[] first = new byte[200];
                Array.Copy(bytes, first, 200);
                WriteFile(true, false, fileName, first);
                byte[] last = new byte[bytes.Length - 200];
                Array.Copy(bytes, 200, last, 0, bytes.Length - 200);
                WriteFile(false, true, fileName, last);
            }
            else
            {
                byte[] first = new byte[200];
                Array.Copy(bytes, first, 200);
                WriteFile(true, false, fileName, first);
                int counter = 200;
                for (; counter + 200 < bytes.Length; counter += 200)
                {
                    byte[] bytesArr = new byte[200];
                    Array.Copy(bytes, counter, bytesArr, 0, 200);
                    WriteFile(false, false, fileName, bytesArr);
                }
                byte[] last = new byte[bytes.Length - counter];
                Array.Copy(bytes, counter, last, 0, bytes.Length - counter);
                WriteFile(false, true, fileName, last);
            }
        }

        /// <summary>
        /// Queues a configuration read: STX, "61.", group, GS (29), index, FS (28), ETX.
        /// </summary>
        private void ReadConfigParam(string idnGroup, string idnIndex)
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("61."));
            commandStr.AddRange(Encoding.ASCII.GetBytes(idnGroup));
            commandStr.Add(29);
            commandStr.AddRange(Encoding.ASCII.GetBytes(idnIndex));
            commandStr.Add(28);
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Queues a configuration write in the same layout as ReadConfigParam, using "60." and a
        /// second GS before the value.
        /// </summary>
        private void WriteConfigParam(string idnGroup, string idnIndex, string idnValue)
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("60."));
            commandStr.AddRange(Encoding.ASCII.GetBytes(idnGroup));
            commandStr.Add(29);
            commandStr.AddRange(Encoding.ASCII.GetBytes(idnIndex));
            commandStr.Add(29);
            commandStr.AddRange(Encoding.ASCII.GetBytes(idnValue));
            commandStr.Add(28);
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Queues the bare "97." frame.
        /// </summary>
        private void Reboot()
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("97."));
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Builds one file packet: "62.", a digit for the packet's position (0 single, 1 first, 2
        /// middle, 3 last), the fixed fields "8", "00", "0000" and two zero bytes, the file name,
        /// FS, then the escaped data. Each true/false pair maps to exactly one digit, so a position
        /// digit is always written.
        /// </summary>
        private void WriteFile(bool firstPacket, bool lastPacket, string fileName, byte[] bytes)
        {
            List<byte> commandStr = new List<byte>();
            //command format!
            commandStr.Add(2);
            commandStr.AddRange(Encoding.ASCII.GetBytes("62."));
            if (firstPacket == true && lastPacket == true)
            {
                commandStr.AddRange(Encoding.ASCII.GetBytes("0"));
            }
            else if (firstPacket == true && lastPacket == false)
            {
                commandStr.AddRange(Encoding.ASCII.GetBytes("1"));
            }
            else if (firstPacket == false && lastPacket == false)
            {
                commandStr.AddRange(Encoding.ASCII.GetBytes("2"));
            }
            else if (firstPacket == false && lastPacket == true)
            {
                commandStr.AddRange(Encoding.ASCII.GetBytes("3"));
            }
            commandStr.AddRange(Encoding.ASCII.GetBytes("8"));
            commandStr.AddRange(Encoding.ASCII.GetBytes("00"));
            commandStr.AddRange(Encoding.ASCII.GetBytes("0000"));
            commandStr.Add(0x00);
            commandStr.Add(0x00);
            commandStr.AddRange(Encoding.ASCII.GetBytes(fileName));
            commandStr.Add(28);
            commandStr.AddRange(Get8BitEncodedFile(bytes));
            commandStr.Add(3);
            var bcommandStr = commandStr.ToArray();
            AddCommandToQueue(bcommandStr);
        }

        /// <summary>
        /// Escapes data so no byte below 0x20 reaches the frame. Bytes 0x00-0x1F become 0xFF
        /// followed by the byte plus 32 (0x02 gives FF 22), 0xFF becomes FF FF, and 0x20-0xFE pass
        /// unchanged. As a result STX, ETX and FS never appear inside the data, and the output is
        /// between one and two times the input length.
        /// </summary>
        private byte[] Get8BitEncodedFile(byte[] bytes)
        {
            var resBytes = new List<byte>();
            foreach (var b in bytes)
            {
                if (0x00 <= b && b <= 0x1F)
                {
                    resBytes.Add(255);
                    resBytes.Add((byte)(b + 32));
                }
                else if (0x20 <= b && b <= 0xFE)
                {
                    resBytes.Add(b);
                }
                else if (b == 0xFF)
                {
                    resBytes.Add(255);
                    resBytes.Add(255);
                }
            }
            return resBytes.ToArray();
        }

        /// <summary>
        /// A derived class can override this to configure the port another way. Connect calls it
        /// after Port is constructed and before the port is opened.
        /// </summary>
        protected virtual void CreatePort()
        {
            Port.CreateComPort(_portName, _comBaudRate, _comParity, _comStopBits, _comDataBits, _comWriteReadTimeout);
        }

        /// <summary>
        /// Waits up to 1000 × 15 ms (about 15 s) for the queue thread to drain pending commands. It
        /// then closes and nulls the port, aborts the thread, clears anything still queued,
        /// disposes and nulls the three wait handles, and resets state and event subscriptions.
        /// Errors are logged and swallowed. Commands queued after this stay in the queue and are
        /// sent after the next Connect.
        /// </summary>
        public virtual void Disconnect()
        {
            try
            {
                _logger.WriteToEventLog("(ecr#5) Disconnect 1");

                // Draining needs the queue thread and port still alive, so it happens before
                // either is torn down.
                for (int i = 0; i < 1000; i++)
                {
                    if (GetCommandQueueCount() == 0) break;
                    Thread.Sleep(15);
                }

                // Stops the thread from starting another send while the port closes.
                _deviceIsReady = false;

                if (Port != null)
                {
                    // With Port null, the thread's loop condition fails, so the loop also ends at
                    // its next check.
                    Port.Close();
                    Port = null;
                }

                _logger.WriteToEventLog("(ecr#5) Disconnect 1_0");

                if (_queueThread != null)
                {
                    _queueThread.Abort();
                    _queueThread = null;
                }

                if (_commandQueue != null)
                {
                    lock (_commandQueueSync)
                    {
                        _commandQueue.Clear();
                    }
                }

                // Disposed handles are set to null so AddCommandToQueue and Connect can see they
                // are gone; Connect recreates them.
                if (ResponseWaitHandle != null)
                {
                    ResponseWaitHandle.Dispose();
                    ResponseWaitHandle = null;
                }

                if (_onlineWaitHandle != null)
                {
                    _onlineWaitHandle.Dispose();
                    _onlineWaitHandle = null;
                }

                if (_queueWaitHandle != null)
                {
                    _queueWaitHandle.Dispose();
                    _queueWaitHandle = null;
                }

                // ClearEvents removes the subscribed handlers, which Connect adds back from the
                // stored copies.
                ClearState();
                ClearEvents();

                _logger.WriteToEventLog("(ecr#6) Disconnect 2");
            }
            catch (Exception e)
            {
                _logger.WriteToEventLog("(ecr#6) Disconnect Error: " + e.Message);
            }
        }

        /// <summary>
        /// Exposes the flag set by every received chunk; setting it to false lets a caller wait
        /// again for the next reply.
        /// </summary>
        public bool DeviceIsInOperation
        {
            get
            {
                return _deviceIsInOperation;
            }
            set
            {
                _deviceIsInOperation = value;
            }
        }

        /// <summary>
        /// Null while disconnected; set by Connect and cleared by Disconnect.
        /// </summary>
        internal CommunicationPort Port { get; private set; }

        #endregion

        #region FW specific

        /// <summary>
        /// Formats the code with CommandFormat in the invariant culture, so the decimal separator
        /// is always '.' whatever the thread's culture.
        /// </summary>
        protected void AddCommandToQueue(decimal code)
        {
            AddCommandToQueue(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Null or empty text is ignored. Otherwise the ASCII bytes are framed as STX, text, ETX;
        /// ASCII uses one byte per character, so the byte count equals str.Length. WriteToDevice
        /// appends the LRC later.
        /// </summary>
        protected void AddCommandToQueue(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return;
            }

            byte[] command = new byte[Encoding.ASCII.GetByteCount(str) + 2];
            command[0] = Constants.STX;
            Encoding.ASCII.GetBytes(str, 0, str.Length, command, 1);
            command[command.Length - 1] = Constants.ETX;

            AddCommandToQueue(command);
        }

        /// <summary>
        /// Resetting both handles before enqueueing makes waiters see the queue as busy until it
        /// drains or a response arrives. A null command is ignored.
        /// </summary>
        protected void AddCommandToQueue(byte[] command)
        {
            if (command == null)
            {
                return;
            }

            if (ResponseWaitHandle != null)
            {
                ResponseWaitHandle.Reset();
            }
            if (_onlineWaitHandle != null)
            {
                _onlineWaitHandle.Reset();
            }

            lock (_commandQueueSync)
            {
                _commandQueue.Enqueue(command);
            }
        }

        /// <summary>
        /// Returns only a snapshot; the count can change as soon as the lock is released, so
        /// callers that act on it recheck under the lock.
        /// </summary>
        private int GetCommandQueueCount()
        {
            lock (_commandQueueSync)
            {
                return _commandQueue.Count;
            }
        }

        /// <summary>
        /// Runs while the port is open, one tick at least every 10 ms, each tick under
        /// _deviceIsReadyLock. Each tick does one thing: write a pending ACK; or, with an empty
        /// queue, signal _onlineWaitHandle and run the idle timers; or write the head command when
        /// the device is ready or has stayed not ready for 200 ticks. A resend after that timeout
        /// counts as a fresh send, so only NAKs move a command towards being dropped.
        /// </summary>
        private void QueueProcessingThread()
        {
            // Tick counters. emptyQueueCounter grows while the queue is empty (about 100 ticks per
            // second), and deviceNotReadyCounter grows while a command waits for its ACK; both
            // restart when a command is written.
            int emptyQueueCounter = 0;
            int deviceNotReadyCounter = 0;

            while (Port != null && Port.IsOpen)
            {
                Thread.Sleep(10);

                lock (_deviceIsReadyLock)
                {
                    // An ACK for a received frame goes out before anything queued, and it also
                    // restarts the idle count.
                    if (_sendAck)
                    {
                        emptyQueueCounter = 0;
                        _sendAck = false;

                        WriteToDevice(new byte[] { Constants.ACK });

                        continue;
                    }

                    int sleepCount = GetCommandQueueCount();
                    if (sleepCount == 0)
                    {
                        emptyQueueCounter++;
                        deviceNotReadyCounter = 0;

                        // Signalled on every empty tick, so StartPayment, waiting up to 1 s,
                        // learns that the queue has drained.
                        _onlineWaitHandle.Set();

                        // A fresh SendOffline(int) request restarts the idle count here, so its
                        // delay runs from the first empty tick after the request.
                        if (_goOffline)
                        {
                            _goOffline = false;
                            emptyQueueCounter = 0;
                            continue;
                        }

                        // Checked with == so it fires once. With a delay of 3 it sends offline at
                        // the 300th empty tick, about 3 s. Any ACK or command written in between
                        // resets the count, and the delay starts again.
                        if (_offlineDelayInSeconds > 0 && emptyQueueCounter == _offlineDelayInSeconds * 100)
                        {
                            _offlineDelayInSeconds = 0;
                            SendOffline();
                        }

                        // Fires once per idle stretch, at exactly 500 empty ticks, and again 500
                        // ticks after each reset at 5000.
                        if (emptyQueueCounter == 500) // Every 5 seconds
                        {
                            HideHint();
                        }

                        // At 5000 empty ticks (about 50 s) the count restarts, and Idle may reset
                        // fallback state and the prompt.
                        if (emptyQueueCounter >= 5000)
                        {
                            emptyQueueCounter = 0;
                            Idle();
                        }

                        continue;
                    }

                    // After 200 not-ready ticks, the head is written again even without an ACK.
                    if (_deviceIsReady || deviceNotReadyCounter == 200)
                    {
                        emptyQueueCounter = 0;
                        deviceNotReadyCounter = 0;

                        SendCommandToDevice();
                    }
                    else
                    {
                        deviceNotReadyCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the head of the queue without removing it. The command leaves the queue only
        /// through DeleteCommandFromTheQueue: on ACK, on event 01, or after too many resends. With
        /// resendLastCommand the attempt count grows: send 1, NAK → 2, NAK → 3, NAK → 4, and on the
        /// fourth attempt the command is dropped instead of written.
        /// </summary>
        private void SendCommandToDevice(bool resendLastCommand = false)
        {
            if (GetCommandQueueCount() == 0)
            {
                return;
            }

            // Cleared before writing, so the queue thread waits for an ACK before sending the next
            // command.
            _deviceIsReady = false;

            byte[] command;
            lock (_commandQueueSync)
            {
                if (_commandQueue.Count == 0)
                {
                    return;
                }
                // A zero-timeout wait that only consumes the signal if it is set; it never blocks
                // here.
                _queueWaitHandle.WaitOne(TimeSpan.Zero);
                command = _commandQueue.Peek();
            }
            _amountOfCommandRepeat = resendLastCommand ? _amountOfCommandRepeat + 1 : 1;

            if (_amountOfCommandRepeat <= 3)
            {
                WriteToDevice(command);
            }
            else
            {
                // Dropping also marks the device ready, so the next command goes out on the
                // following tick.
                DeleteCommandFromTheQueue(false);
            }
        }

        /// <summary>
        /// Removes the head command after an ACK (gotAsk true) or when the head is given up. An ACK
        /// does not remove a head that is command 01. That command stays, with the device still not
        /// ready, until event 01 arrives and HandleOnline removes it, or until the 200-tick timeout
        /// resends it. Every path except that one signals _queueWaitHandle.
        /// </summary>
        private void DeleteCommandFromTheQueue(bool gotAsk)
        {
            if (GetCommandQueueCount() == 0)
            {
                _queueWaitHandle.Set();
                return;
            }

            lock (_commandQueueSync)
            {
                if (_commandQueue.Count == 0)
                {
                    _queueWaitHandle.Set();
                    return;
                }
                if (gotAsk && MessageHasCommand(_commandQueue.Peek(), 1))
                {
                    return;
                }
                _commandQueue.Dequeue();

                // Only a real removal marks the device ready; an empty queue leaves the flag as it
                // was.
                _deviceIsReady = true;
            }

            _queueWaitHandle.Set();
        }

        /// <summary>
        /// ACK and NAK are written as a bare byte; every other frame gets an LRC byte appended.
        /// Nothing is written while the port is null or closed, and the command then stays queued.
        /// </summary>
        private void WriteToDevice(byte[] command)
        {
            if (Port == null || !Port.IsOpen)
            {
                return;
            }

            if (command.Length == 1)
            {
                if (command[0] == Constants.ACK || command[0] == Constants.NAK)
                {
                    Port.Write(command);
                    return;
                }
            }

            command = AddLrc(command);

            // The logged header is the first 6 characters, STX plus five more; for example, STX
            // and "33.07".
            _logger.WriteToEventLog("(ecr#18) Posting command to the pinpad\n Command: " + GetCommandHeader(Encoding.ASCII.GetString(command), 6), false);
            Port.Write(command);
        }

        /// <summary>
        /// Returns at most the first length characters; shorter text is returned whole.
        /// </summary>
        private static string GetCommandHeader(string command, int length)
        {
            return command.Length > length ? command.Substring(0, length) : command;
        }

        /// <summary>
        /// Handles each chunk from the port under _deviceIsReadyLock. A chunk starting with ACK
        /// drops the head command, one starting with NAK resends it, and either discards any
        /// partial frame. Other chunks of two or more bytes are appended to _deviceResponse and
        /// scanned for the first STX and the first ETX after it. When both are found, that
        /// STX-to-ETX frame is passed on, an ACK is requested, and the buffer is cleared, dropping
        /// any bytes after the ETX.
        /// </summary>
        private void OnDataReceived(byte[] res)
        {
            lock (_deviceIsReadyLock)
            {
                // Any chunk, even a lone ACK, counts as the device being in operation.
                _deviceIsInOperation = true;
                if (MessageHasAsk(res))
                {
                    DeleteCommandFromTheQueue(true);
                    _deviceResponse = null;
                    return;
                }
                if (MessageHasNak(res))
                {
                    SendCommandToDevice(true);
                    _deviceResponse = null;
                    return;
                }

                // A single byte that is neither ACK nor NAK is ignored and not buffered.
                if (MessageHasCommand(res))
                {
                    AddToDeviceResponse(res);

                    int from = -1, to = -1;
                    // The loop stops as soon as both ends are known. An ETX seen before any STX is
                    // forgotten when the STX appears (to is reset), and a second STX before the
                    // ETX is ignored. Example: bytes 03 02 'A' 03 give from 1 and to 4, so the
                    // frame is 02 'A' 03.
                    for (int i = 0; (@from == -1 || to == -1) && i <= _deviceResponse.Length - 1; i++)
                    {
                        if (_deviceResponse[i] == Constants.STX && @from == -1)
                        {
                            @from = i;
                            to = -1;
                        }

                        if (_deviceResponse[i] == Constants.ETX && to == -1)
                        {
                            to = i + 1;
                        }
                    }

                    // Without both ends, the bytes stay buffered for the next chunk.
                    if (@from != -1 && to != -1)
                    {
                        // Requested before dispatch, so the queue thread's next tick writes the
                        // ACK ahead of any command the handler queues.
                        _sendAck = true;

                        byte[] commandStr = new byte[to - @from];
                        Array.Copy(_deviceResponse, @from, commandStr, 0, to - @from);
                        _deviceResponse = null;
                        AnalyzeResponseCommand(commandStr);
                    }
                }
            }
        }

        /// <summary>
        /// Any message longer than one byte (not a bare control byte) counts as a command.
        /// </summary>
        protected static bool MessageHasCommand(byte[] message)
        {
            return message.Length > 1;
        }

        /// <summary>
        /// Compares the bytes after the leading STX with the number written as two digits and a
        /// dot; for example, 1 checks bytes 1-3 against "01.". Null, or a message shorter than four
        /// bytes, never matches.
        /// </summary>
        protected static bool MessageHasCommand(byte[] message, int command)
        {
            if (message == null)
                return false;
            string commandStr = command.ToString("00") + ".";
            byte[] commandBytes = Encoding.ASCII.GetBytes(commandStr);
            if (message.Length < commandBytes.Length + 1)
                return false;
            for (int i = 0; i < commandBytes.Length; i++)
            {
                if (message[i + 1] != commandBytes[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the first byte is ACK (0x06), whatever follows.
        /// </summary>
        protected static bool MessageHasAsk(byte[] message)
        {
            return message.Length > 0 && message[0] == 0x06;
        }

        /// <summary>
        /// True when the first byte is NAK (0x15), whatever follows.
        /// </summary>
        protected static bool MessageHasNak(byte[] message)
        {
            return message.Length > 0 && message[0] == 0x15;
        }

        /// <summary>
        /// Appends a chunk to the pending bytes. The first chunk is kept as the same array; later
        /// ones are joined into a new array.
        /// </summary>
        private void AddToDeviceResponse(byte[] res)
        {
            if (res == null || res.Length == 0)
            {
                return;
            }

            if (_deviceResponse == null || _deviceResponse.Length == 0)
            {
                _deviceResponse = res;
                return;
            }

            byte[] data = new byte[_deviceResponse.Length + res.Length];
            Array.Copy(_deviceResponse, 0, data, 0, _deviceResponse.Length);
            Array.Copy(res, 0, data, _deviceResponse.Length, res.Length);
            _deviceResponse = data;
        }

        /// <summary>
        /// Decodes a frame without its STX and ETX and dispatches on its two-digit command number.
        /// The order of checks matters because several also test the text prefix. The base event
        /// for received commands is raised for every frame whose number parses, before any
        /// handling.
        /// </summary>
        private void AnalyzeResponseCommand(byte[] bcommand)
        {
            // A frame of two bytes or fewer has no content between STX and ETX.
            if (bcommand == null || bcommand.Length <= 2)
            {
                return;
            }

            var scommand = Encoding.ASCII.GetString(bcommand, 1, bcommand.Length - 2);
            // The stored 33.02 text survives only until the next frame that is not a 33.05, so
            // Handle3305 sees it only when 33.05 directly follows 33.02.
            if (!scommand.StartsWith("33.05"))
            {
                Emv3302Command = null;
            }
            _logger.WriteToEventLog("(ecr#19) Got a command from the pinpad\n Command: " + GetCommandHeader(scommand, 5), false);
            int command = GetResponseCommandNum(scommand);
            // Text without a two-digit number and a dot at the start is not handled further.
            if (command == -1)
            {
                return;
            }

            OnDeviceCommandReceivedEvent(command, bcommand);

            if (command == 11) // EVT_STATUS_CHANGED
            {
                ProcessCurrentStatus(scommand);
                return;
            }

            // Event 01 is acted on only while commands are queued; then it may release a held
            // command 01.
            if (command == 1 && GetCommandQueueCount() > 0)
            {
                HandleOnline();
                return;
            }

            if (command == 23) // EVT_CARD_READ
            {
                HandleCardRead(scommand);
                return;
            }

            // Parse command 08
            if (command == 8)
            {
                var commandParams = ParseCommandArgs(bcommand);
                // The sixth element of the parsed reply is taken as DeviceName, which
                // ValidateDevice checks. Processing then continues into the checks below, none of
                // which match an 08 message.
                DeviceName = commandParams[5];
            }

            // Parse command 04
            if (scommand.StartsWith("04.0") && EmvFlowStarted)
            {
                // Acted on only after the EMV flow has started. A credit return first sends the
                // return transaction type, then the amount in cents.
                if (IsCreditReturn())
                {
                    SendTransactionTypeReturn();
                }

                SendTransactionAmount();

                return;
            }

            // Set Insertion/Removal information
            if (scommand.StartsWith("09."))
            {
                HandleCardInsertRemove(scommand);
                return;
            }

            // Parse command 31
            if (scommand.StartsWith("31."))
            {
                // The character right after "31." is the result: '0' carries the PIN block in the
                // rest of the text, '1' is a user cancel, and anything else cancels as unexpected
                // data.
                var responseCode = scommand[3];

                if (responseCode == '0') // on-line PIN block
                {
                    ParsePinBlock(scommand.Substring(4));
                    // If any PIN field is missing, all of them are cleared and the queue is
                    // cancelled with UnexpectedData; otherwise a form is shown and the card data
                    // is delivered.
                    if (!CheckPinValues())
                    {
                        CancelAndClearQueue(true);
                    }
                    else
                    {
                        SendDisplayCustomFormRequest("MSG.K3Z");
                        ProcessCardData();
                    }
                    return;
                }

                if (responseCode == '1') // Cancel
                {
                    HandleCancel(true);
                    OnCancelEvent(CancelReasons.UserAction);
                    return;
                }

                CancelAndClearQueue(true);

                return;
            }

            // Parse command 33.02 (response to command TerminalConfig)
            if (scommand.StartsWith("33.02"))
            {
                // Stored so that a contactless credit split return can replay it through
                // Handle3303 when 33.05 arrives.
                Emv3302Command = scommand;

                Handle3302(scommand);

                return;
            }

            // Parse command 33.03 (response to command Authorization)
            if (scommand.StartsWith("33.03"))
            {
                Handle3303(scommand);
                return;
            }

            // Parse command 33.05 (response to command EmvComplete)
            if (scommand.StartsWith("33.05"))
            {
                Handle3305(scommand);
                Emv3302Command = null;
                // Releases anyone waiting on ResponseWaitHandle, which was reset each time a
                // command was queued.
                ResponseWaitHandle.Set();
                return;
            }

            // Parse command 33.07 (response to command TerminalConfig fallback)
            if (scommand.StartsWith("33.07"))
            {
                // The reply to 33.07 is chosen from the AID only when both an AID (tag 84) and a
                // capability tag (9F33, or 1016 with value "01") are present; otherwise the
                // default capabilities are sent.
                _cvmModification = true;

                var emvTags = ParseEmvTags(scommand, true);
                var aidTag = emvTags.Find(x => x.Item1 == "84");
                var capabilitiesTag = emvTags.Find(x => x.Item1 == "9F33" || (x.Item1 == "1016" && x.Item3 == "01"));
                if (aidTag != null && capabilitiesTag != null)
                {
                    SendTerminalCapabilities(aidTag.Item3, capabilitiesTag.Item3);
                }
                else
                {
                    SendTerminalCapabilities(DefaultEmvTerminalCapabilities);
                }

                return;
            }

            if (command == 20) // EVT_TARGET_RESULT
            {
                // Asks for variable 712, the signature block count handled in
                // HandleVariableResponse.
                AddCommandToQueue(29.00000712M);
                return;
            }

            if (command == 10) // EVT_CANCEL
            {
                SendOffline(); // to avoid prompt: "Do you want to quit?"
                _logger.WriteToEventLog("(ecr#21) OnCancel (AnalyzeResponseCommand)", false);
                OnCancelEvent(CancelReasons.UserAction);
                return;
            }

            // Parse SignatureCapture
            if (scommand.StartsWith("24.0C")) // on-screen Capture()
            {
                // Forces the request even when signature capture is not otherwise required, using
                // height 50 and scale 2, and clears the flag right after.
                _forceRequestSignature = true;
                SendSignatureRequestIfRequired(BaseSignatureWidth, 50, 2f);
                _forceRequestSignature = false;
                return;
            }

            if (scommand.StartsWith("24.0S")) // on-screen SSN Capture()
            {
                SendSsnInputRequest();
                return;
            }

            if (scommand.StartsWith("21.")) // OnscreenInput Result()
            {
                // Skips the "21." prefix and one more character before passing the input on.
                OnSsnReceivedEvent(scommand.Substring(4));
                return;
            }

            // Handle command EVT_VAR_DATA_RESPONSE
            if (command == 29)
            {
                HandleVariableResponse(scommand);
                return;
            }
        }

        /// <summary>
        /// Handles the EMV completion message. Fields are split on FS with empty entries removed;
        /// each has a name:length:value form, and the first (type) character of the value is cut
        /// off. A D1003 value of "A" keeps approval possible. A D1010 field means the chip flow
        /// failed; it is handled by its status, and no EMV data is saved. Otherwise a credit split
        /// return is approved directly, and any other transaction stores the tags as EmvData and
        /// derives CardResponse from tag 8A.
        /// </summary>
        private void Handle3305(string scommand)
        {
            var parts = scommand.Split(new[] { FieldSeparator }, StringSplitOptions.RemoveEmptyEntries);

            // Get EMV
            var items = ParseEmvTags(parts);
            var isApproved = true;

            var approveOrDeclineItem = parts.FirstOrDefault(x => x.StartsWith("D1003"));
            if (approveOrDeclineItem != null)
            {
                // Any D1003 value other than A turns a later approval into a decline.
                isApproved = approveOrDeclineItem.Split(':')[2].Substring(1) == "A";
            }

            var result = parts.FirstOrDefault(x => x.StartsWith("D1010"));
            if (result != null)
            {
                var status = result.Split(':')[2].Substring(1);

                // CDIV and CNSUP count chip failures: the third one (count 2 becomes 3) resets the
                // count and switches to magnetic-stripe fallback. CABLK, CRPRE and unknown
                // statuses reset fallback state and cancel with their own reason. ARRT resets
                // fallback but cancels only when not Processing. CAN with no transaction type and
                // no payment type set only marks that the card must be removed; otherwise it
                // cancels as a user action.
                switch (status)
                {
                    case "CDIV":
                        ChipError = true;
                        PosEntryMode = "80";
                        ErrorRespCode = null;

                        EmvFallbackCount++;
                        if (EmvFallbackCount >= 3)
                        {
                            EmvFallbackCount = 0;
                            EmvToMsrFallback = true;
                        }
                        break;

                    case "CNSUP": //Card Data Error resp.05.01--CNSUP
                        ChipError = true;
                        PosEntryMode = "80";
                        ErrorRespCode = "CNSUP";

                        EmvFallbackCount++;
                        if (EmvFallbackCount >= 3)
                        {
                            EmvFallbackCount = 0;
                            EmvToMsrFallback = true;
                        }
                        break;

                    case "CABLK": //Card Blocked
                        ChipError = true;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;

                        HandleCancel(true);
                        OnCancelEvent(CancelReasons.CardBlocked);
                        break;

                    case "CRPRE": //Card Removed
                        ChipError = false;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;

                        HandleCancel(true);
                        OnCancelEvent(CancelReasons.CardRemoved);
                        break;

                    case "ARRT" :
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;

                        if (!Processing)
                        {
                            HandleCancel(true);
                            OnCancelEvent(CancelReasons.UserAction);
                        }
                        break;

                    case "CAN":
                        if (TransactionType == TransactionType.Undefined && PaymentType == PaymentType.Undefined)
                        {
                            NeedRemoveCard = true;
                        }
                        else
                        {
                            ChipError = true;
                            EmvFallbackCount = 0;
                            EmvToMsrFallback = false;
                            HandleCancel(true);
                            OnCancelEvent(CancelReasons.UserAction);
                        }
                        break;
                    default:
                        ChipError = false;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;

                        HandleCancel(true);
                        OnCancelEvent(CancelReasons.UnexpectedError);
                        break;
                }
                return;
            }

            // A credit split return is approved without looking at tag 8A. Contactless replays the
            // stored 33.02 text, if still present, through Handle3303; contact asks for the
            // non-full EMV path with 33.09.
            if (IsCreditSplitReturn())
            {
                if (ContactlessPayment)
                {
                    CardResponse = TransactionResponse.Approved;

                    if (Emv3302Command != null)
                    {
                        Handle3303(Emv3302Command);
                    }
                }
                else
                {
                    CardResponse = TransactionResponse.Approved;
                    OfflineAfterCardRemoved = false;
                    SendNonFullEmv();
                }
                return;
            }

            // Save to EMV data
            EmvData = TlvUtils.FormatTlv(items);

            var status2 = items.FirstOrDefault(item => item.Item1 == "8A");
            if (status2 != null && status2.Item3 != null)
            {
                // Tag 8A values 00, 3030, 10 and 3130 give Approved unless D1003 said otherwise;
                // any other value gives Declined.
                CardResponse =
                    status2.Item3 == "00" || status2.Item3 == "3030" ? isApproved ? TransactionResponse.Approved : TransactionResponse.Declined :
                    status2.Item3 == "10" || status2.Item3 == "3130" ? isApproved ? TransactionResponse.Approved : TransactionResponse.Declined :
                    TransactionResponse.Declined;
            }
            else
            {
                // A missing 8A tag, or one without a value, is a decline.
                CardResponse = TransactionResponse.Declined;
            }

            // The card-removed event then sends the pin pad offline.
            OfflineAfterCardRemoved = true;
        }

        /// <summary>
        /// Processes the authorization request tags: it drops tag 9F53 when a known card number is
        /// not a MasterCard number, adds the 5F24 tags saved from the last 33.02, and hands the
        /// list to ProcessEmvTags. For debit before any 33.07, it then blocks PIN bypass. When no
        /// PIN is held and the CVM is none, signature, or an online PIN that is empty or all F, an
        /// AID starting with one of three listed prefixes cancels with PinBypass.
        /// </summary>
        private void Handle3303(string scommand)
        {
            // Contact credit split returns take the 33.09 path instead, so this request is
            // ignored.
            if (IsCreditSplitReturn() && !ContactlessPayment)
            {
                return;
            }
            var parts = scommand.Split(new[] { FieldSeparator }, StringSplitOptions.RemoveEmptyEntries);
            List<Tuple<string, string, string>> items = ParseEmvTags(parts);
            if (!string.IsNullOrEmpty(CardNumber) && !CardDetection.IsMasterCardNumber(CardNumber))
            {
                items.RemoveAll(x => x.Item1 == "9F53");
            }
            if (Emv3302ReceivedTags != null)
            {
                var localItems = Emv3302ReceivedTags.FindAll(x => x.Item1 == "5F24");
                items.AddRange(localItems);
            }
            ProcessEmvTags(items, parts);

            if (PaymentType == PaymentType.Debit && !_cvmModification)
            {
                var capabilitiesItem = items.Find(x => x.Item1 == "84");
                var aidTag = capabilitiesItem?.Item3;
                // no verification required / signature captured
                if (NoCvm || EmvIsRequiredSignature || (OnlinePin && (string.IsNullOrEmpty(Pin) || Pin == "FFFFFFFFFFFFFFFF")))
                {
                    if (!HasPin && aidTag != null)
                    {
                        if (aidTag.StartsWith("A0000000980840") || aidTag.StartsWith("A0000000042203") || aidTag.StartsWith("A0000001524010"))
                        {
                            HandleCancel(true);
                            OnCancelEvent(CancelReasons.PinBypass, "PIN bypass is not allowed for Debit transactions. Please use Credit transaction instead.");
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles variable-data replies; the value starts after the first 11 characters. The
        /// magnetic-stripe chain is 406 (track 1) → 407 (track 2) → 408 (PIN, debit and EBT only) →
        /// ProcessCardData, each step queueing the next request. Variables 712 and 700-709 carry
        /// the signature block count and the blocks.
        /// </summary>
        private void HandleVariableResponse(string scommand)
        {
            var variableId = GetResponseVariableId(scommand);
            if (variableId == -1)
            {
                return;
            }

            if (variableId == 406)
            {
                // Track 1 is rebuilt with % and ?; even a rejected track 1 moves on to requesting
                // track 2.
                Track1 = "%" + scommand.Substring(11) + "?";
                CheckTrack1();

                AddCommandToQueue(29.00000407M);

                return;
            }

            if (variableId == 407)
            {
                Track2 = ";" + scommand.Substring(11) + "?";
                // A valid track 2 asks for the PIN for debit and EBT, or delivers the card data
                // for other types; an invalid one cancels with UnexpectedData.
                if (CheckTrack2())
                {
                    if (PaymentType == PaymentType.Debit || PaymentType == PaymentType.Ebt)
                    {
                        AddCommandToQueue(29.00000408M);
                    }
                    else
                    {
                        ProcessCardData();
                    }
                }
                else
                {
                    CancelAndClearQueue(true);
                }
                return;
            }

            if (variableId == 408) // on-line PIN block
            {
                ParsePinBlock(scommand.Substring(11));
                if (CheckPinValues())
                {
                    ProcessCardData();
                }
                else
                {
                    CancelAndClearQueue(true);
                }

                return;
            }

            if (variableId == 712) // On-Screen signature captured at PINPAD
            {
                // Starts a new capture by clearing old blocks and taking the count. An unparsable
                // count, or one above 10, leaves 0; then no blocks are requested and, when sizes
                // are set, the signature event carries null images.
                AmountOfSignatureBlocks = 0;
                if (SignatureBlocks != null)
                {
                    SignatureBlocks.Clear();
                }

                short i;
                if (Int16.TryParse(scommand.Substring(11), out i))
                {
                    AmountOfSignatureBlocks = i;
                    if (AmountOfSignatureBlocks > 10)
                    {
                        AmountOfSignatureBlocks = 0;
                    }
                }

                ProcessSignature();

                return;
            }

            // Each block is inserted at the front while requests go from the highest number down,
            // so the list ends in ascending order. With a count of 3, 702 arrives, then 701, then
            // 700, giving [700, 701, 702], and the count reaching 0 builds the images.
            if (variableId >= 700 && variableId <= 709) // Part of On-Screen signature captured at PINPAD
            {
                if (SignatureBlocks == null)
                {
                    SignatureBlocks = new List<string>();
                }

                SignatureBlocks.Insert(0, scommand.Substring(11));
                AmountOfSignatureBlocks--;

                ProcessSignature();
            }
        }

        /// <summary>
        /// Handles the EMV terminal configuration request that starts the chip flow. It resets
        /// fallback and entry-mode state, builds Track1 from the card data tags, and stores all
        /// tags for Handle3303. It takes the key id and encrypted block from tag FF21, then either
        /// finishes a credit split return locally or sends the payment type and amount.
        /// </summary>
        private void Handle3302(string scommand)
        {
            EmvFlowStarted = true;
            EmvFallbackCount = 0;
            ChipError = false;
            EmvToMsrFallback = false;
            PosEntryMode = "";
            ErrorRespCode = null;

            var parts = scommand.Split(new[] { FieldSeparator }, StringSplitOptions.RemoveEmptyEntries);
            // Maps each field's name (the text before the first ':') to its third part, or to ""
            // when it has fewer than three parts; a repeated field name makes ToDictionary throw.
            var dic = parts.ToDictionary(s => s.Split(':')[0], s => s.Split(':').Length > 2 ? s.Split(':')[2] : "");

            string track57;
            dic.TryGetValue("T57", out track57);
            if (track57 != null)
            {
                // T57 holds a type character, the card number up to 'D', then the rest. For
                // "h1234D56789F", 'D' is at 5 and the number is "1234". The expiry takes 12 - 4 -
                // 2 = 6 characters from index 6, giving "56789F", and the trailing F is cut to
                // leave "56789".
                CardNumber = track57.Substring(1, track57.IndexOf('D') - 1);
                var expiry = track57.Substring(track57.IndexOf('D') + 1, track57.Length - CardNumber.Length - 2);
                if (expiry.EndsWith("F"))
                {
                    expiry = expiry.Substring(0, expiry.Length - 1);
                }

                string name;
                dic.TryGetValue("T5F20", out name);
                if (name != null)
                {
                    // A leading 'a' type character is removed from the name.
                    if (name.StartsWith("a"))
                    {
                        name = name.Substring(1);
                    }
                    Track1 = "%" + CardNumber + "^" + name + "^" + expiry + "?";
                }

                // Track2 is rebuilt from T57 only for return, void return and split return.
                if (TransactionType == TransactionType.Return || TransactionType == TransactionType.VoidReturn || TransactionType == TransactionType.SplitReturn)
                {
                    Track2 = Tag57ToTrack2(track57.Substring(1));
                }
            }

            var items = ParseEmvTags(parts);
            Emv3302ReceivedTags = items;

            var item = items.FirstOrDefault(t => t.Item1 == "FF21");
            if (item != null)
            {
                // The FF21 value is split on '@' and ':'. With at least three parts, part 0 is
                // kept as the encrypted block and part 2 as the key id, with one specific key id
                // replaced by another fixed one.
                var values = item.Item3.Split('@', ':');
                if (values.Length >= 3)
                {
                    TAKeyId = values[2];
                    if (TAKeyId == "12345678901")
                    {
                        TAKeyId = "66257982464";
                    }

                    TAEncryptedBlock = values[0];
                }
            }

            // A credit split return needs no payment prompt. Contactless asks the device for its
            // EMV status, contact processes the tags now, and both are marked approved; a split
            // return also sends 33.09 and goes offline after 1 s.
            if (IsCreditSplitReturn())
            {
                if (TransactionType == TransactionType.SplitReturn)
                {
                    NeedRemoveCard = true;
                }
                if (ContactlessPayment)
                {
                    RequestEmvStatus();
                }
                else
                {
                    ProcessEmvTags(items, parts);
                }

                CardResponse = TransactionResponse.Approved;
                if (TransactionType == TransactionType.SplitReturn)
                {
                    SendNonFullEmv();
                    SendOffline(1);
                }
            }
            else
            {
                // Every other transaction continues by sending the payment type and amount.
                SendPaymentType();
            }
        }

        /// <summary>
        /// Handles the card inserted ('I') or removed ('R') notice, taking the flag from the tenth
        /// character on. On removal, it either just clears flags, when a card had to come out on a
        /// signature-capable device, or restarts the payment, stops the reader or schedules
        /// offline, depending on split-return and chip-error state. Unless the early return or the
        /// credit split return branch is taken, it ends by clearing Processing,
        /// OfflineAfterCardRemoved and ChipError, for any flag value.
        /// </summary>
        private void HandleCardInsertRemove(string scommand)
        {
            var arg = scommand.Substring(9);

            if (arg == "R") // removed
            {
                if (NeedRemoveCard && SupportsSignatureCapture)
                {
                    CardInserted = false;
                    NeedRemoveCard = false;
                    return;
                }

                CardInserted = false;
                NeedRemoveCard = false;

                // A chip failure count of 3 or more switches on magnetic-stripe fallback once the
                // card is out.
                if (EmvFallbackCount >= 3)
                {
                    EmvToMsrFallback = true;
                }

                if (IsCreditSplitReturn())
                {
                    if (TransactionType == TransactionType.SplitReturn)
                    {
                        // A split return restarts only after a chip error with fallback pending,
                        // while a payment has started and is not being processed.
                        if (ChipError && PaymentStarted && !Processing)
                        {
                            if (EmvFallbackCount > 0 || EmvToMsrFallback)
                            {
                                ReStartPayment();
                            }
                        }
                    }
                    else if (PaymentStarted && !Processing)
                    {
                        ReStartPayment();
                    }
                    else if (OfflineAfterCardRemoved)
                    {
                        OfflineAfterCardRemoved = false;
                        SendOffline(3);
                    }
                    return;
                }
                else if (ChipError)
                {
                    if (PaymentStarted && !Processing)
                    {
                        ReStartPayment();
                    }
                    else
                    {
                        // A chip error outside an active payment goes offline after 1 s.
                        SendOffline(1);
                    }
                }
                else
                {
                    // Without a chip error, the reader is stopped, and a pending offline is sent
                    // after 1 s.
                    AddCommandToQueue(15.1M); // stop press card and signature

                    if (OfflineAfterCardRemoved)
                    {
                        SendOffline(1);
                    }
                }
            }
            else if (arg == "I") // inserted
            {
                CardInserted = true;
            }

            Processing = false;
            OfflineAfterCardRemoved = false;
            ChipError = false;
        }

        /// <summary>
        /// Event 01 releases a head command 01 that an ACK left in place; DeleteCommandFromTheQueue
        /// also marks the device ready again.
        /// </summary>
        private void HandleOnline()
        {
            byte[] command = null;
            lock (_commandQueueSync)
            {
                if (_commandQueue.Count > 0)
                {
                    command = _commandQueue.Peek();
                }
            }

            if (MessageHasCommand(command, 1))
            {
                DeleteCommandFromTheQueue(false);
            }
        }

        /// <summary>
        /// Handles the card read event; the character after "23." is the result and the next one
        /// the card kind. On a good 'C' or 'M' read, the tracks are checked, and the service code
        /// decides whether to force the chip, fall back, cancel, ask for the PIN or deliver the
        /// data. A failed chip read counts towards fallback. A result of '2' is a user cancel, 'I'
        /// with 'C' restarts with a chip hint, '9' is ignored, and anything else cancels as
        /// unexpected data.
        /// </summary>
        private void HandleCardRead(string scommand)
        {
            char readResult = scommand[3]; // [4] --  modifier of the card type
            char cardRead = '\0';
            if (scommand.Length > 4)
            {
                cardRead = scommand[4];
            }
            
            ContactlessPayment = false;
            EmvServiceCode = false;

            if (readResult == '0') // Card read OK
            {
                if (cardRead == 'C' || cardRead == 'M') //Contact (C) or magnetic stripe (M)
                {
                    // ContactlessPayment is set for 'C' and cleared for 'M'.
                    ContactlessPayment = cardRead == 'C';
                    // Fields start at index 6 and are split on FS; the first is used as track 1
                    // content and the second as track 2.
                    var data = scommand.Substring(6).Split(FieldSeparator);

                    Track1 = "%" + data[0] + "?";
                    CheckTrack1();

                    // When the second field is empty and the first was rejected as track 1, the
                    // first is tried as track 2.
                    if (string.IsNullOrEmpty(data[1]) && string.IsNullOrEmpty(Track1))
                    {
                        Track2 = ";" + data[0] + "?";
                    }
                    else
                    {
                        Track2 = ";" + data[1] + "?";
                    }

                    CheckTrack2();

                    // A track 2 that fails the checks shows hint 5 and restarts the read without
                    // the usual prompt.
                    if (!Track2IsReady)
                    {
                        ShowHint("5", "LINE1");
                        ReStartPayment(false);
                        return;
                    }
                    else
                    {
                        if (!EmvServiceCode)
                        {
                            PosEntryMode = "";
                            ErrorRespCode = null;
                        }

                        // A chip card swiped with no fallback pending is sent back to the chip
                        // reader when EMV cards are allowed, and cancelled otherwise.
                        if (EmvToMsrFallback == false && EmvServiceCode)
                        {
                            if (AllowEmvCards)
                            {
                                Track2 = "";
                                ReStartPayment();
                                return;
                            }
                            else
                            {
                                HandleCancel(true);
                                OnCancelEvent(CancelReasons.EmvCardNotAllowed);
                                return;
                            }
                        }
                        else if (EmvToMsrFallback == true && ContactlessPayment == true && EmvServiceCode == true)
                        {
                            // A chip card read as 'C' while fallback is pending drops the fallback
                            // and restarts the read.
                            EmvToMsrFallback = false;
                            ReStartPayment();
                            return;
                        }
                        else if (EmvToMsrFallback && EmvServiceCode && !AllowedEmvFallback(AccountNumber))
                        {
                            // When fallback is refused for this account, state is reset, hint 25
                            // is shown, the read is restarted without the prompt, and the cancel
                            // event is raised with FallbackIsNotSupported.
                            ChipError = false;
                            EmvFallbackCount = 0;
                            EmvToMsrFallback = false;

                            ShowHint("25", "LINE1");

                            ReStartPayment(false);

                            OnCancelEvent(CancelReasons.FallbackIsNotSupported);
                        }
                        else
                        {
                            // Only a plain read clears the entry mode. A fallback read keeps
                            // PosEntryMode, so ProcessCardData reports it in tag 9F39.
                            if (EmvToMsrFallback == false)
                            {
                                PosEntryMode = "";
                                ErrorRespCode = null;
                            }
                            EmvFallbackCount = 0;
                            ChipError = false;
                            EmvToMsrFallback = false;

                            // Debit and EBT ask for the PIN for the account number with "31.D014",
                            // and the 31. reply then delivers the data; other types deliver it
                            // now.
                            if (PaymentType == PaymentType.Debit || PaymentType == PaymentType.Ebt)
                            {
                                AddCommandToQueue("31.D014" + FieldSeparator + AccountNumber);
                            }
                            else
                            {
                                ProcessCardData();
                            }
                        }
                    }
                }
                else if (cardRead == 'S') //smart card
                {
                    AddCommandToQueue("");
                }
                else if (cardRead == 'E') //contactless card
                {
                    ContactlessPayment = true;
                }
            }
            else if (readResult == '1')
            {
                // A failed read shows hint 5. A failed chip read ('S') counts towards fallback,
                // with the third failure switching fallback on; other kinds restart the read
                // without the prompt.
                ShowHint("5", "LINE1");
                if (cardRead == 'S') //smart card
                {
                    ChipError = true;
                    PosEntryMode = "80";
                    ErrorRespCode = null;

                    EmvFallbackCount++;
                    if (EmvFallbackCount >= 3)
                    {
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = true;
                    }
                }
                else
                {
                    ReStartPayment(false);
                }
            }
            else if (readResult == '2')
            {
                HandleCancel(true);
                OnCancelEvent(CancelReasons.UserAction);
            }
            else if (readResult == 'I')
            {
                // 'I' with 'C' goes offline and restarts with one chip failure counted, so
                // ShowPrompt shows the chip hint.
                if (cardRead == 'C')
                {
                    SendOffline();
                    EmvFallbackCount = 1;
                    EmvToMsrFallback = false;
                    ReStartPayment();
                }
                else
                {
                    HandleCancel(true);
                    OnCancelEvent(CancelReasons.UnexpectedData);
                }
            }
            else if (readResult != '9')
            {
                HandleCancel(true);
                OnCancelEvent(CancelReasons.UnexpectedData);
            }
        }

        /// <summary>
        /// Tags parsed from the last 33.02; Handle3303 copies its 5F24 tags from here.
        /// </summary>
        private List<Tuple<string, string, string>> Emv3302ReceivedTags { get; set; }

        /// <summary>
        /// Raw text of the last 33.02. AnalyzeResponseCommand clears it on any frame other than
        /// 33.05, and again after a 33.05 is handled.
        /// </summary>
        private string Emv3302Command { get; set; }

        private void SendTransactionAmount()
        {
            // Command 13 followed by the amount in cents. Convert.ToInt32 rounds half to even, so
            // 12.345 gives 1234 and 12.355 gives 1236.
            string strCommand = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) +
                Convert.ToInt32(TransactionAmount * 100).ToString(CultureInfo.InvariantCulture);
            
            AddCommandToQueue(strCommand);
        }

        private void SendPaymentType()
        {
            // Builds the EMV command number, "1", a payment letter (A for debit and EBT, B for
            // credit, none for other types) and the amount in cents.
            var strCommand = new StringBuilder();
            strCommand.Append(((int)NumCommandType.EMV).ToString(ShortCommandFormat, CultureInfo.InvariantCulture));
            strCommand.Append("1");

            switch (PaymentType)
            {
                case PaymentType.Debit:
                    strCommand.Append("A");
                    break;

                case PaymentType.Credit:
                    strCommand.Append("B");
                    break;

                case PaymentType.Ebt:
                    strCommand.Append("A");
                    break;
            }

            strCommand.Append(Convert.ToInt32(TransactionAmount * 100).ToString(CultureInfo.InvariantCulture));
            AddCommandToQueue(strCommand.ToString());
        }

        private void SendTerminalCapabilities(string aid, string capabilities)
        {
            // Chooses between the two capability constants: the no-CVM value only for credit with
            // an AID starting with one of the three listed prefixes, and the default otherwise.
            capabilities = DefaultEmvTerminalCapabilities;
            if (PaymentType == PaymentType.Credit && aid != null)
            {
                var filteredAids = new List<string>() { "A0000000980840", "A0000000042203", "A0000001524010" };
                foreach (var filteredAid in filteredAids)
                {
                    if (aid.StartsWith(filteredAid))
                    {
                        capabilities = NoCvmEmvTerminalCapabilities;
                        break;
                    }
                }
            }

            SendTerminalCapabilities(capabilities);
        }

        private void SendTerminalCapabilities(string capabilities)
        {
            // Sends the 33.07 reply carrying tag 9F33 with length 03 as a hex value, each field
            // followed by FS.
            StringBuilder subcommand = new StringBuilder();

            subcommand.Append("33.07.0000");
            subcommand.Append(FieldSeparator);
            subcommand.Append("T9F33:03:h" + capabilities);
            subcommand.Append(FieldSeparator);

            AddCommandToQueue(subcommand.ToString());
        }

        private void SendNonFullEmv()
        {
            // Queues 33.09 with a single "A" field; credit split returns use it.
            StringBuilder subcommand = new StringBuilder();

            subcommand.Append("33.09.0000");
            subcommand.Append(FieldSeparator);
            subcommand.Append("A");
            subcommand.Append(FieldSeparator);

            AddCommandToQueue(subcommand.ToString());
        }

        private void RequestEmvStatus()
        {
            // Queues 33.01 with four empty FS-separated fields, asking the device for its EMV
            // status.
            StringBuilder subcommand = new StringBuilder();
            subcommand.Append("33.01.0000");
            subcommand.Append(FieldSeparator);
            subcommand.Append(FieldSeparator);
            subcommand.Append(FieldSeparator);
            subcommand.Append(FieldSeparator);
            AddCommandToQueue(subcommand.ToString());
        }

        private int GetResponseCommandNum(string response)
        {
            // Response examples:
            //  08.EV51.08.S516.0.0102.07.22
            //  09.R
            //  23.0MRFID
            //  27.2421

            int command;
            // Takes the first two characters as the command number only when the third is a dot;
            // "09.R" gives 9, and anything else gives -1.
            if (response != null && response.Length > 2 && response[2] == '.' && int.TryParse(response.Substring(0, 2), out command))
            {
                return command;
            }

            return -1;
        }

        private int GetResponseVariableId(string scommand)
        {
            // Returns the six-digit variable id, read at the ECRMessageFields.VariableId offset,
            // when the character after "29." is the magnetic-stripe or contactless technology
            // value; otherwise it returns -1. A non-digit there, or text too short, throws; the
            // exception is logged and -1 returned.
            int variableId = -1;
            if (scommand.IndexOf("29.", StringComparison.Ordinal) == -1)
            {
                return variableId;
            }
            try
            {
                var technologyType = Convert.ToInt16(scommand[3].ToString(CultureInfo.InvariantCulture));

                if (technologyType == (int)TechnologyResult.MagneticStripe || technologyType == (int)TechnologyResult.Contactless)
                {
                    variableId = Convert.ToInt32(scommand.Substring((int)ECRMessageFields.VariableId, 6));
                }
            }
            catch (Exception ex)
            {
                _logger.WriteToEventLog("(ecr) GetResponseVariableID Error: " + ex.Message);
            }

            return variableId;
        }

        private bool CheckPinValues()
        {
            // PIN data counts as ready only when all four fields are set. Otherwise all four are
            // emptied and OnlinePin is cleared, so no partial PIN data is passed on.
            PinDataIsReady = !string.IsNullOrEmpty(Pin) && 
                             !string.IsNullOrEmpty(Ksi) &&
                             !string.IsNullOrEmpty(DeviceId) &&
                             !string.IsNullOrEmpty(EncryptCounter);

            if (!PinDataIsReady)
            {
                OnlinePin = false;
                Pin = string.Empty;
                Ksi = string.Empty;
                DeviceId = string.Empty;
                EncryptCounter = string.Empty;
            }
            return PinDataIsReady;
        }

        //Track1 is Empty for contactless debit transactions
        private void CheckTrack1()
        {
            // Track 1 is valid when it is longer than 17 characters and contains %, ^ and ?. A
            // rejected track is emptied, yet debit and EBT still mark it ready.
            Track1IsReady = !string.IsNullOrEmpty(Track1) && Track1.Length > 17 && Track1.IndexOf('%') != -1 && Track1.IndexOf('^') != -1 && Track1.IndexOf('?') != -1;
            if (!Track1IsReady)
            {
                Track1 = string.Empty;
                //For Debit Contactless transactions it is okay to have emoty track1.
                if (PaymentType == PaymentType.Debit || PaymentType == PaymentType.Ebt)
                {
                    Track1IsReady = true;
                }
            }
        }

        private bool CheckTrack2()
        {
            // Track 2 is valid when it is longer than 11 characters, contains '=', ';' and '?',
            // and has at least 8 characters after '='. The account is the text between the first
            // character and '=', and the service code is the three characters after the 4-digit
            // expiry. For ";1234=25122010000?" the account is "1234" and the service code "201",
            // which starts with 2 and so marks an EMV card; a leading 6 does the same.
            var separatorPos = Track2.IndexOf('=');
            Track2IsReady = !string.IsNullOrEmpty(Track2) && Track2.Length > 11 && Track2.Length > separatorPos + 8 && separatorPos != -1 && Track2.IndexOf(';') != -1 && Track2.IndexOf('?') != -1;
            if (!Track2IsReady)
            {
                Track2 = string.Empty;
            }
            else
            {
                AccountNumber = Track2.Substring(1, Track2.IndexOf('=') - 1);
                var parts = Track2.Split('=');
                ServiceCode = parts[1].Substring(4, 3);
                // case for emv cards
                if (ServiceCode.StartsWith("2")|| ServiceCode.StartsWith("6"))
                {
                    EmvServiceCode = true;
                }
                else
                {
                    EmvServiceCode = false;
                }
            }
            return Track2IsReady;
        }

        protected override void ProcessCardData()
        {
            // Delivers card data only once everything needed is there: a track or a started EMV
            // flow; for a started EMV flow, EmvTrack2IsReady; and for debit and EBT outside EMV,
            // PIN data. Otherwise it returns without raising anything.
            if (!Track1IsReady && !Track2IsReady && !EmvFlowStarted)
                return;

            if ((EmvFlowStarted && !EmvTrack2IsReady))
                return;

            if (PaymentType == PaymentType.Debit || PaymentType == PaymentType.Ebt)
            {
                if (!PinDataIsReady && !EmvFlowStarted)
                    return;
            }

            _logger.WriteToEventLog("(ecr#20) OnCardDataReceived (ProcessCardDara)", false);
            // A non-EMV read after chip trouble reports PosEntryMode in tag 9F39. When an error
            // code is set, it also adds tag 10 with length "0" plus the code's length, e.g. "05"
            // for CNSUP.
            if (!EmvPayment && !string.IsNullOrEmpty(PosEntryMode))
            {
                var tagEmv1 = new Tuple<string, string, string>("9F39", "01", PosEntryMode);
                if (string.IsNullOrEmpty(ErrorRespCode))
                {
                    EmvData = TlvUtils.FormatTlv(new Tuple<string, string, string>[] { tagEmv1 });
                }
                else
                {
                    var tagEmv2 = new Tuple<string, string, string>("10", "0" + ErrorRespCode.Length.ToString(), ErrorRespCode);
                    EmvData = TlvUtils.FormatTlv(new Tuple<string, string, string>[] { tagEmv1, tagEmv2 });
                }
            }

            if (!EmvPayment)
            {
                SendPrompt("11", "LINE1");
                SendPrompt("11", "312");
            }

            _isHintShown = false;

            OnCardDataReceivedEvent(Track1 + Track2, Pin, Ksi, DeviceId, EncryptCounter, ContactlessPayment, EmvPayment, EmvData, TAKeyId, TAEncryptedBlock, IsPinBypassed, GetCvm());
        }

        private string GetCvm()
        {
            // Reports a CVM only for contactless EMV payments, checking in order: no CVM,
            // signature, the PIN flag, then a PIN value that is not all F. With none of these it
            // reports NoCvm.
            if (!ContactlessPayment || !EmvPayment)
            {
                return null;
            }

            if (NoCvm)
            {
                return "NoCvm";
            }

            if (EmvIsRequiredSignature)
            {
                return "Signature";
            }

            if (HasPin)
            {
                return "Pin";
            }

            if (!string.IsNullOrEmpty(Pin) && Pin != "FFFFFFFFFFFFFFFF")
            {
                return "Pin";
            }

            return "NoCvm";
        }

        private void ProcessSignature()
        {
            if (AmountOfSignatureBlocks > 0)
            {
                // Asks for the last block still missing by appending the count minus 1, as two
                // digits, to the 29.000007 prefix; a count of 3 asks for 02.
                AddCommandToQueue(29.000007M.ToString(CommandFormat, CultureInfo.InvariantCulture) + (AmountOfSignatureBlocks - 1).ToString("00"));
            }
            else
            {
                // All blocks are in. Both images are raised only if a signature request has set
                // the sizes, and offline then follows after 1 s.
                if (_baseSignatureWidth > 0 && _baseSignatureHeight > 0)
                {
                    _logger.WriteToEventLog("(ecr#23) OnSignatureReceived (ProcessSignature)", false);
                    OnSignatureReceivedEvent(GetSignatureImage(true), GetSignatureImage(false));

                    SendOffline(1);
                }
            }
        }

        private byte[] GetSignatureImage(bool smallVariant)
        {
            // The small image uses the base size; the large one uses the base times the ratio,
            // rounded, so 300 × 50 with ratio 2 gives 600 × 100. Blocks are joined in list order
            // and decoded; with no blocks the result is null.
            var w = _baseSignatureWidth;
            var h = _baseSignatureHeight;

            if (!smallVariant)
            {
                w = (int)Math.Round(w * _bigSignatureScaleRatio);
                h = (int)Math.Round(h * _bigSignatureScaleRatio);
            }

            if (SignatureBlocks == null || SignatureBlocks.Count == 0)
                return null;
            string strSignature = string.Empty;
            foreach (string block in SignatureBlocks)
            {
                strSignature += block;
            }
            return Signature.Decode3ByteAsciiSignature(strSignature).GetNormalizedImage(w, h);
        }

        private void ProcessCurrentStatus(string scommand)
        {
            //Command 11 - Current Status
            int status1Pos = scommand.IndexOf("11.", StringComparison.Ordinal);
            if (status1Pos == -1)
            {
                return;
            }

            short currentStatus;
            if (!Int16.TryParse(scommand.Substring(status1Pos + 3, 2), out currentStatus))
                currentStatus = 0x6F;

            if (currentStatus == (int)ECRStatus.Menu)  //Menu
            {
                string openSubMenus = scommand.Substring(status1Pos + 6);
                _logger.WriteToEventLog("(ecr#24) OnDeviceStatusChange (ProcessCurrentStatus)", false);
                OnDeviceStatusChangeEvent((ValnoLia.Client.IngenicoApi.Interfaces.DeviceStatus)currentStatus, openSubMenus);
            }
        }
        #endregion

        #region Utils

        private byte CalcLRC(byte[] command)
        {
            // XOR of every byte after the first, so STX is left out and ETX included: STX, 0x41,
            // ETX gives 0x41 ^ 0x03 = 0x42.
            byte lrc = 0;
            for (int i = 1; i <= command.Length - 1; i++)
            {
                lrc = (byte)(lrc ^ command[i]);
            }
            return lrc;
        }

        private byte[] AddLrc(byte[] command)
        {
            // Copies the frame and appends its LRC as the last byte.
            byte[] withLrc = new byte[command.Length + 1];

            Buffer.BlockCopy(command, 0, withLrc, 0, command.Length);
            withLrc[withLrc.Length - 1] = CalcLRC(command);

            return withLrc;
        }

        private bool CheckIsDeviceInOperation()
        {
            // Returns at once if the device has already sent something. Otherwise, when nothing is
            // queued, it sends offline to provoke a reply, then waits up to 20 × 1 s.
            if (_deviceIsInOperation)
            {
                return true;
            }
            else
            {
                if (GetCommandQueueCount() == 0)
                {
                    SendOffline();
                }

                for (int i = 1; !_deviceIsInOperation && i <= 20; i++)
                {
                    Thread.Sleep(1000);
                }
            }
            return _deviceIsInOperation;
        }

        protected override void CancelAndClearQueue() 
        {
            // This base-class cancel always raises the cancel event, with reason UnexpectedData.
            CancelAndClearQueue(true);
        }

        protected override bool IsCreditSplitReturn()
        {
            // A credit split return is recognised only after a 33.07 message has set
            // _cvmModification.
            return _cvmModification && base.IsCreditSplitReturn();
        }

        private void CancelAndClearQueue(bool fireEvent)
        {
            CancelAndClearQueue(CancelReasons.UnexpectedData, fireEvent);
        }

        private void CancelAndClearQueue(CancelReasons reason, bool fireEvent)
        {
            // Drops every pending command, including one waiting for its ACK, and marks the device
            // ready so the following offline command goes out on the next tick. The cancel event
            // is raised only when fireEvent is true.
            lock (_commandQueueSync)
            {
                _commandQueue.Clear();
            }
            _deviceIsReady = true;
            SendOffline();
            if (fireEvent)
            {
                _logger.WriteToEventLog("(ecr#22) OnCancel (CancelAndClearQueue)");
                OnCancelEvent(reason);
            }
        }
        #endregion

        #region Records to parent class

        public void SendOnline()
        {
            // Clears state, then queues the go-online command followed by eight zeros.
            _logger.WriteToEventLog("(ecr#10) SendOnline");
            ClearState();
            AddCommandToQueue(((int)MenuCommands.GoOnline).ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");
        }
        
        public void SendReset()
        {
            _logger.WriteToEventLog("(ecr#10) SendReset");
            ClearState();
            AddCommandToQueue(10M);
        }

        public override void SendOffline()
        {
            // Cancels any delayed offline request, clears state and queues the go-offline command
            // at once.
            _offlineDelayInSeconds = 0;
            _goOffline = false;
            _logger.WriteToEventLog("(ecr#11) SendOffline");
            ClearState();
            AddCommandToQueue(((int)MenuCommands.GoOffLine).ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
            PinPadOffline = true;
        }

        public override void SendOffline(int delayInSeconds)
        {
            _logger.WriteToEventLog("(ecr#12) SendOffline(int delay)");
            // A positive delay is left to the queue thread, which sends offline after that many
            // seconds of empty queue; 0 or less goes offline now. A later call replaces an earlier
            // delay.
            if (delayInSeconds > 0)
            {
                _goOffline = true;
                _offlineDelayInSeconds = delayInSeconds;
            }
            else
            {
                SendOffline();
            }
        }
        
        public void SendAmount(decimal amount)
        {
            _logger.WriteToEventLog("(ecr#13) SendAmount");

            // Shows the amount as text formatted for en-US (1234.5 becomes "$1,234.50"), then
            // sends command 13 with the amount in cents.
            string displayStr = "$" + amount.ToString("n", new CultureInfo("en-US"));
            AddCommandToQueue(28.91000104M.ToString(CultureInfo.InvariantCulture) + "TRANSACTION AMOUNT: " + displayStr);

            string strCommand = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) +
                Convert.ToInt32(amount * 100).ToString(CultureInfo.InvariantCulture);
            AddCommandToQueue(strCommand);
        }

        //Use to present total amount due 
        public void SendTotalAmount(decimal amount)
        {
            // Same as SendAmount, with a total-due label.
            _logger.WriteToEventLog("(ecr#13) SendTotalAmount");

            string displayStr = "$" + amount.ToString("n", new CultureInfo("en-US"));
            AddCommandToQueue(28.91000104M.ToString(CultureInfo.InvariantCulture) + "TOTAL DUE: " + displayStr);

            string strCommand = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) +
                Convert.ToInt32(amount * 100).ToString(CultureInfo.InvariantCulture);
            AddCommandToQueue(strCommand);
        }

        private void SendTransactionTypeReturn()
        {
            _logger.WriteToEventLog("(ecr#14.1) SendTransactionTypeReturn");
            AddCommandToQueue(14.03M);
        }

        public void StartPayment(PaymentType pType, TransactionType tType, decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig)
        {
            // Starts card acceptance. EBT turns off EMV, EMV cards and config; any other type
            // turns EMV and EMV cards on, whatever was passed. If the queue has not drained within
            // 1 s, or the device is not ready, the queue is flushed and the link state reset. It
            // then goes offline, optionally sends config, records the transaction, goes online,
            // and queues the prompt, the amounts and the card read.
            if (_processInvalidPin)
            {
                _processInvalidPin = false;
                Processing = false;
                return;
            }

            _logger.WriteToEventLog("(ecr#14.2) SendPayment");
            NeedRemoveCard = false;
            Processing = false;

            if (pType == PaymentType.Ebt)
            {
                enableEmv = false;
                allowEmvCards = false;
                sendConfig = false;
            }
            else
            {
                enableEmv = true;
                allowEmvCards = true;
            }

            // Blocks for up to 1 s. The flush also requests an ACK, marks the device ready and
            // cancels any delayed offline, so new commands are not held behind an unanswered one.
            if (!_onlineWaitHandle.WaitOne(1000) || !_deviceIsReady)
            {
                lock (_commandQueueSync)
                {
                    _commandQueue.Clear();
                }
                _sendAck = true;
                _deviceIsReady = true;
                _deviceIsInOperation = false;
                _offlineDelayInSeconds = 0;
                _goOffline = false;
            }
            SendOffline();

            if (sendConfig)
            {
                SendConfig(enableEmv, allowEmvCards, pType);
            }

            TransactionAmount = amount;
            PaymentType = pType;
            TransactionType = tType;
            PrevTransactionType = tType;
            EmvFallbackCount = 0;
            ChipError = false;
            EmvToMsrFallback = false;
            PaymentStarted = true;
            AllowEmvCards = allowEmvCards;
            EmvServiceCode = false;

            AddCommandToQueue(((int)MenuCommands.GoOnline).ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");

            ReStartPayment();

            if (!enableEmv & allowEmvCards)
            {
                SendPaymentType();
            }
        }

        public void SendConfig(bool enableEmv, bool allowEmvCards, PaymentType? pType = null)
        {
            _logger.WriteToEventLog("(ecr#31) SendConfig");
            ClearState();
            // Queues 33.08 with either the credit or the general configuration file name.
            if (pType.HasValue && pType.Value == PaymentType.Credit)
            {
                AddCommandToQueue("33.08.0000" + FieldSeparator + "C" + FieldSeparator + "H:EMVCLESSCREDIT.XML" + FieldSeparator);
            }
            else
            {
                AddCommandToQueue("33.08.0000" + FieldSeparator + "C" + FieldSeparator + "H:EMVCLESS.XML" + FieldSeparator);
            }
            
        }

        public void SendSignatureConfig(bool enableEmv, bool allowEmvCards, PaymentType? pType = null)
        {
            _logger.WriteToEventLog("(ecr#31) SendConfig");
            ClearState();
            // For EMV, queues a read of configuration group 91, index 37, in the 61. layout.
            if (enableEmv)
            {
                AddCommandToQueue( "61.91\u001D37"); 
            }
        }

        private void HideHint()
        {
            // Restores the normal card prompt, without a hint, only if a hint is showing; the
            // queue thread calls this after about 5 s of empty queue.
            if (_isHintShown)
            {
                ShowPrompt(false);
            }
        }

        private void Idle()
        {
            // After about 50 s of empty queue, clears pending fallback state and shows the prompt
            // again.
            if (EmvToMsrFallback || EmvFallbackCount > 0)
            {
                EmvFallbackCount = 0;
                EmvToMsrFallback = false;

                ShowPrompt(true);
            }
        }

        private void ShowHint(string prompt, string id)
        {
            // Shows a prompt and marks it as a hint, so HideHint can clear it later.
            SendPrompt(prompt, id);
            _isHintShown = true;
        }

        private void SendPrompt(string prompt, string id)
        {
            // Sends the DisplayText command, "TPROMPT", the target id, a comma and the prompt; for
            // example, target LINE1 with prompt 5.
            AddCommandToQueue(((int)NumCommandType.DisplayText).ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "TPROMPT" + id + "," + prompt);
        }

        private void ShowPrompt(bool showHint)
        {
            // Chooses the card prompt: the magnetic-stripe text while fallback is on; the chip
            // hint when asked and either a chip failure was counted or a chip service code was
            // read; otherwise the default. It writes the prompt to both LINE1 and 312 and reports
            // the wait-for-card status to SetStatus when one is set.
            if (!showHint)
            {
                _isHintShown = false;
            }
            var prompt = "Insert, Swipe or Tap Card";
            if (EmvToMsrFallback)
            {
                prompt = "Use Mag Stripe";
            }
            else if (showHint && (EmvFallbackCount > 0 || EmvServiceCode))
            {
                _isHintShown = true;
                prompt = "Insert card in chip reader";
            }
            
            SendPrompt(prompt, "LINE1");            
            SendPrompt(prompt, "312");
            
            SetStatus?.Invoke((int)TransactionStatus.WaitForCard); // Wait for card
        }

        private void ReStartPayment(bool showPrompt = true)
        {
            // Clears the display and the card-removal flag, optionally shows the prompt, and sends
            // the return type for credit returns and both amount displays. It then sends the card
            // read command, whose arguments depend on AllowEmvCards.
            SendClearDisplay();
            NeedRemoveCard = false;
            if (showPrompt)
            {
                ShowPrompt(true);
            }
            if (IsCreditReturn())
            {
                SendTransactionTypeReturn();
            }
            SendAmount(TransactionAmount);
            SendTotalAmount(TransactionAmount);
            AddCommandToQueue(((int)MenuCommands.CardRead).ToString(ShortCommandFormat, CultureInfo.InvariantCulture) +
                (AllowEmvCards ? "312" : "3") + FieldSeparator + (AllowEmvCards ? "38" : "4") + FieldSeparator + "1" + FieldSeparator + (AllowEmvCards ? "MCS" : "M"));
        }

        public void SendTransactionResponse(TransactionResponse tranResponse)
        {
            SendTransactionResponse(tranResponse, true);
        }

        public void SendTransactionResponse(TransactionResponse tranResponse, bool sendOffline)
        {
            // Shows approved or declined and the form APPDAPP.K3Z. With sendOffline, offline
            // follows 3 s after the queue empties.
            _logger.WriteToEventLog("(ecr#15) SendTransResponse");
            var prompt = tranResponse == TransactionResponse.Approved ? "21" : "22"; // 21 APPROVED, 22 DECLINED
            SendPrompt(prompt, "LINE1");
            _isHintShown = false;
            SendDisplayCustomFormRequest("APPDAPP.K3Z");
            if (sendOffline)
            {
                SendOffline(3);
            }
        }

        public void HandleCancel(bool sendOffline)
        {
            // Shows prompt 23 and the form APPDAPP.K3Z. With sendOffline, offline follows 3 s
            // after the queue empties.
            _logger.WriteToEventLog("(ecr#87) HandleCancel");
            SendPrompt("23", "LINE1");
            _isHintShown = false;
            SendDisplayCustomFormRequest("APPDAPP.K3Z");
            if (sendOffline)
            {
                SendOffline(3);
            }
        }

        public void SendEmvTransactionResponse(TransactionResponse tranResponse, string emvData)
        {
            // Passes the host result back to the chip. Contact credit split returns only show the
            // result and go offline. Otherwise a 33.04 message is built. With host EMV data, it
            // holds the tags in AuthResEmvTags order as T tag:length:h value, plus a D1011 field
            // when the data contains 8A023535; without host data it holds a fixed 8A code chosen
            // by the response. Some declines then stop the reader or end the EMV flow.
            if (emvData == null)
            {
                _processInvalidPin = false;
            }

            if (IsCreditSplitReturn() && !ContactlessPayment)
            {
                SendPaymentType();
                SendTransactionAmount();

                SendTransactionResponse(tranResponse, false);

                // UnableToGoOnline leaves payment and chip state as they were; other results close
                // the payment. Either way, offline follows 3 s later.
                if (tranResponse != TransactionResponse.UnableToGoOnline)
                {
                    OfflineAfterCardRemoved = true;
                    PaymentStarted = false;
                    ChipError = false;
                    EmvServiceCode = false;
                }

                SendOffline(3);
                return;
            }

            _logger.WriteToEventLog("(ecr#15) SendEmvTransResponse");

            StringBuilder command = new StringBuilder();
            command.Append("33.04.0000");

            if (!string.IsNullOrEmpty(emvData))
            {
                List<Tuple<string, string, string>> items = TlvUtils.ParseTlv(emvData);
                if (items.Count > 0)
                {
                    foreach (var item in TlvUtils.GetTagSequence(items, AuthResEmvTags))
                    {
                        command.Append(FieldSeparator);
                        command.AppendFormat("T{0}:{1}:h{2}", item.Item1, item.Item2, item.Item3);
                    }
                }

                if (emvData.Contains("8A023535"))
                {
                    command.Append(FieldSeparator);
                    command.Append("D1011:02:h3035");
                }
            }
            else
            {
                command.Append(FieldSeparator);
                // A response other than the three listed cases leaves an empty field.
                switch (tranResponse)
                {
                    case TransactionResponse.Approved: // (00) Approve Offline - NOTE: ONLY applicable if manual offline transaction - NOT typical EMV offline transaction
                        command.Append("T8A:02:h3030");
                        break;

                    case TransactionResponse.Declined: // (01) Decline Offline
                        command.Append("T8A:02:h3035");
                        break;

                    case TransactionResponse.UnableToGoOnline: // 10 Unable to go online; Offline approved
                        command.Append("T8A:02:h5A33"); // (10) Approve offline - MOST common EMV transaction for a typical offline approval
                        command.Append(FieldSeparator);
                        command.Append("T9F10:05:h0000000001");
                        break;
                }
            }

            AddCommandToQueue(command.ToString());

            if (_processInvalidPin)
            {
                return;
            }

            // A host decline of an online-PIN payment stops the card reader and ends the payment.
            if (tranResponse == TransactionResponse.Declined && !string.IsNullOrEmpty(emvData) && OnlinePin)
            {
                AddCommandToQueue(15.0M); // Stop card reader
                PaymentStarted = false;
                EmvServiceCode = false;
            }

            if (tranResponse == TransactionResponse.Declined && ContactlessPayment)
            {
                EmvFlowStarted = false;
            }

            // A contactless credit split return also shows the result and goes offline after 3 s.
            if (IsCreditSplitReturn() && ContactlessPayment)
            {
                SendTransactionResponse(tranResponse);
            }
        }

        public void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio)
        {
            // SignatureWidth, SignatureHeight, BigSignatureScaleRatio
            _logger.WriteToEventLog("(ecr#16) SendSignatureRequest");

            // Does nothing while the card must be removed. Otherwise, when signature capture is
            // required or forced, it stores the sizes ProcessSignature needs and queues form
            // SIGN.K3Z with command 20.
            if (NeedRemoveCard)
            {
                return;
            }

            if (IsRequiredSignatureCapture || _forceRequestSignature)
            {
                _baseSignatureWidth = sigwidth;
                _baseSignatureHeight = sigheight;
                _bigSignatureScaleRatio = scaleratio;

                AddCommandToQueue("20.165\u001CSIGN.K3Z");
            }
        }

        public void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio)
        {
            // SignatureWidth, SignatureHeight, BigSignatureScaleRatio
            _logger.WriteToEventLog("(ecr#16) SendSignatureRequest");

            // Always asks for a signature. It stores the sizes, cancels any delayed offline, and
            // queues go-offline before the form; unlike SendOffline, it does not clear state or
            // set PinPadOffline.
            _baseSignatureWidth = sigwidth;
            _baseSignatureHeight = sigheight;
            _bigSignatureScaleRatio = scaleratio;

            _offlineDelayInSeconds = 0;
            _goOffline = false;

            AddCommandToQueue(((int)MenuCommands.GoOffLine).ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
            AddCommandToQueue("20.165\u001CSIGN.K3Z");
        }

        public void SendDisplayCustomFormRequest(string formName)
        {
            _logger.WriteToEventLog("(ecr#24) SendDisplayCustomFormRequest");
            // Form names are upper-cased, and the command number is formatted with the current
            // culture.
            AddCommandToQueue(((int)MenuCommands.CustomFormDisplay).ToString(ShortCommandFormat) + formName.ToUpper());
        }

        public void SendSsnInputRequest()
        {
            // Clears the display and shows form input.K3Z. The result comes back as a 21. message,
            // which is passed to OnSsnReceivedEvent.
            SendClearDisplay();
            _logger.WriteToEventLog("(ecr#24) SendSSNInputRequest");
            AddCommandToQueue(21.00010205M.ToString(LongCommandFormat, CultureInfo.InvariantCulture) + "input.K3Z");
        }

        public void SendStopSignatureCaptureProcess()
        {
            SendClearDisplay();
            _logger.WriteToEventLog("(ecr#17) SendStopSignatureCaptureProcess");
            AddCommandToQueue(15.1M);
        }

        public void SendClearDisplay()
        {
            AddCommandToQueue(15.8M);
        }

        public void SendCommand(decimal code)
        {
            // Formats the code with CommandFormat in the invariant culture, then passes it through
            // the string overload.
            SendCommand(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
        }

        public void SendCommand(string strCommand)
        {
            // Every SendCommand overload clears state before queueing.
            _logger.WriteToEventLog("(ecr#25) SendCommand");
            ClearState();
            AddCommandToQueue(strCommand);
        }

        public void SendCommand(byte[] command)
        {
            _logger.WriteToEventLog("(ecr#26) SendCommand");
            ClearState();
            AddCommandToQueue(command);
        }

        public void CancelOperation(bool stop)
        {
            // Flushes the queue and goes offline without raising the cancel event; stop also ends
            // the payment.
            CancelAndClearQueue(false);
            if (stop)
            {
                PaymentStarted = false;
            }
        }

        #endregion

        protected override void ClosePort()
        {
            // Closes the port but leaves Port set, unlike Disconnect.
            Port.Close();
        }

        public override bool IsPortOpen
        {
            get
            {
                // True only while a port exists and reports itself open.
                return Port != null && Port.IsOpen;
            }
        }
    }
}
