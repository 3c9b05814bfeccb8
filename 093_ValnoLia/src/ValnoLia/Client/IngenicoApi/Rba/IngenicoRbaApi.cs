/*
 * Drives a pin pad by queueing ASCII commands framed as STX, text, ETX and sending them one at a
 * time from a background thread. Each command stays at the head of the queue until the device ACKs
 * it, and is resent on NAK. Incoming bytes reach OnDataReceived on the port's thread. That method
 * handles ACK and NAK, rebuilds split frames, asks the queue thread to send an ACK, and passes
 * each complete frame to AnalyzeResponseCommand. That method dispatches on the two-digit command
 * number to swipe, EMV, signature and status handling, which updates base-class state and raises
 * events. Connect must run before anything is sent; Disconnect stops the thread, closes the port
 * and disposes the wait handles, and the next Connect rebuilds them. _commandQueueSync guards the
 * queue, while _deviceIsReadyLock stops a queue-thread tick from running at the same time as
 * response handling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoECR.Utils;

namespace ValnoLia.Client.IngenicoApi.Rba
{
  /// <summary>
  /// Subclasses supply CreatePort, which Connect calls right after it builds Port and before it
  /// opens it.
  /// </summary>
  public abstract class IngenicoRbaApi: IngenicoApiBase, IPinPadApi { 
    /// <summary>
    /// Sent as the 9F33 value when a 33.07 request lacks an AID or capability value, or when the
    /// capability lookup leaves the string empty.
    /// </summary>
    protected const string DefaultEmvTerminalCapabilities = "E0F8C8";
    protected const string NoCvmEmvTerminalCapabilities = "E008C8";

    #region Private fields

    /// <summary>
    /// Holds fully framed commands without an LRC. The head is only read with Peek when sent, and
    /// is removed when an ACK arrives, after three failed attempts, or by a clear.
    /// </summary>
    private readonly Queue<byte[]> _commandQueue;
    private readonly object _commandQueueSync;
    private readonly object _deviceIsReadyLock;
    /// <summary>
    /// Attempt counter for the head command: 1 on a normal send, plus one on each NAK-driven
    /// resend; above 3 the command is dropped.
    /// </summary>
    private int _amountOfCommandRepeat = 1;
    private int _baseSignatureHeight;
    private int _baseSignatureWidth;
    private float _bigSignatureScaleRatio;
    /// <summary>
    /// Set on any incoming data, so Connect can tell that the device answered at all.
    /// </summary>
    private volatile bool _deviceIsInOperation;
    /// <summary>
    /// Cleared when a command is written and set again when its ACK removes it from the queue;
    /// CancelAndClearQueue and StartPayment also force it on.
    /// </summary>
    private volatile bool _deviceIsReady = false;
    /// <summary>
    /// Bytes received so far that do not yet contain a complete STX…ETX frame.
    /// </summary>
    private byte[] _deviceResponse;
    /// <summary>
    /// True only while the 24.0C reply is handled, so the signature request goes out even when the
    /// base class does not require a signature.
    /// </summary>
    private bool _forceRequestSignature;
    private bool _isHintShown;
    /// <summary>
    /// Seconds to wait after the queue drains before sending offline; armed by SendOffline(int) and
    /// zeroed once it fires or a plain offline is queued.
    /// </summary>
    private int _offlineDelayInSeconds;
    /// <summary>
    /// Set by SendOffline(int); on the first idle tick the queue thread clears it and restarts the
    /// idle count, so the delay is measured from the moment the queue empties.
    /// </summary>
    private bool _goOffline;
    /// <summary>
    /// Manual-reset handle: reset whenever a command is queued and set by the queue thread on each
    /// tick the queue is empty; StartPayment waits on it.
    /// </summary>
    private EventWaitHandle _onlineWaitHandle;
    private Thread _queueThread;
    /// <summary>
    /// Auto-reset handle, signalled each time the head command is removed or found missing.
    /// </summary>
    private EventWaitHandle _queueWaitHandle;
    /// <summary>
    /// Set when a complete frame arrives; the queue thread writes the ACK on its next tick, before
    /// any queued command.
    /// </summary>
    private volatile bool _sendAck;
    /// <summary>
    /// The four handlers are kept so Connect can subscribe them again after Disconnect has cleared
    /// the events.
    /// </summary>
    private readonly CardDataReceived _cardDataReceived;
    private readonly TransactionCanceled _canceled;
    private readonly SignatureReceived _signatureReceived;
    private readonly DeviceStatusChanged _statusChanged;

    #endregion Private fields

    //Width of the message displayed during transaction. That is the count of symbols. 
    //26 for Ingenico iSc and Lane7000; 21 for Ingenico Desk5000 and Lane5000.
    protected int DisplayChartsWidth = 21;

    #region Protected fields

    /// <summary>
    /// While false, command 50 replies are ignored. A 20 reply and SendStopSignatureCaptureProcess
    /// clear it; ClearCardData, and any reply that reaches the tail of AnalyzeResponseCommand, set
    /// it back.
    /// </summary>
    protected bool AllowedToProcessCommand50 = true;

    protected CommunicationPortType CommunicationPortType;
    protected PinPadActivityLog Logger;

    #endregion Protected fields

    #region Constructors and destructors

    /// <summary>
    /// Subscribes the handlers and builds the queue, its locks and two wait handles;
    /// ResponseWaitHandle is not built here, only in Connect.
    /// </summary>
    protected IngenicoRbaApi(CardDataReceived cardDataReceived, TransactionCanceled canceled,
      SignatureReceived signatureReceived, DeviceStatusChanged statusChanged, PinPadActivityLog absLogger)
    {
      Logger = absLogger; 

      Logger.WriteToEventLog("(ecr#1) IngenicoECR Constructor 1");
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
      Logger.WriteToEventLog("(ecr#2) IngenicoECR Constructor 2");
    }

    /// <summary>
    /// The finalizer runs the same teardown as Dispose.
    /// </summary>
    ~IngenicoRbaApi()
    {
      Logger.WriteToEventLog("(ecr#30) ~IngenicoECR()");
      Disconnect();
    }

    #endregion Constructors and destructors

    #region Abstract methods

    protected abstract void CreatePort();

    #endregion Abstract methods

    #region Public methods

    /// <summary>
    /// Tears down the connection and skips the finalizer, which would otherwise call Disconnect a
    /// second time.
    /// </summary>
    public override void Dispose()
    {
      Disconnect();
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns true only when the port opens and the device sends any data within about 20 seconds.
    /// If a port or queue thread already exists, it disconnects and returns false, so a reconnect
    /// takes a second call.
    /// </summary>
    public override bool Connect()
    {
      try
      {
        Logger.WriteToEventLog("(ecr#3) Connect");
        //We need to call this method only once, because if server will get connected, it'll remain connected 
        if (Port != null || _queueThread != null)
        {
          Disconnect();
          return false;
        }

        // Disconnect disposes and nulls all three handles, so each must be rebuilt here before the
        // thread or any command uses it.
        if (ResponseWaitHandle == null)
          ResponseWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
        if (_queueWaitHandle == null)
          _queueWaitHandle = new EventWaitHandle(true, EventResetMode.AutoReset);
        // A null online handle means Disconnect ran and cleared the events, so the stored handlers
        // are subscribed again only in that case.
        if (_onlineWaitHandle == null)
        {
          _onlineWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
          OnCardDataReceived += _cardDataReceived;
          OnCancel += _canceled;
          OnSignatureReceived += _signatureReceived;
          OnDeviceStatusChange += _statusChanged;
        }

        // The port is given OnDataReceived as its data callback and OnCancelEvent for cancels;
        // CreatePort then finishes its setup.
        Port = new CommunicationPort(CommunicationPortType, OnCancelEvent, OnDataReceived, Logger);
        CreatePort();
       
        // The queue thread copies the caller's culture, so any culture-dependent formatting it
        // triggers matches the calling thread.
        _queueThread = new Thread(QueueProcessingThread) { 
          CurrentCulture = Thread.CurrentThread.CurrentCulture,
          CurrentUICulture = Thread.CurrentThread.CurrentUICulture
            };

        if (!Port.Open())
        {
          Logger.WriteToEventLog("Can not open port");
          Disconnect();
          return false;
        }
        _queueThread.Start();
        // Marked ready before anything is queued, so the first command goes out on the next
        // queue-thread tick without the 2-second wait.
        _deviceIsReady = true;
        _deviceIsInOperation = false;

        Logger.WriteToEventLog("(ecr#4) Connect 2");
        // Command 08 asks for device data; its reply is parsed at the command-8 branch into
        // DeviceName, and any reply sets _deviceIsInOperation for the check below.
        SendCommand(8);
        return CheckIsDeviceInOperation(); 
      }
      catch (Exception ex)
      {
        Logger.WriteToEventLog("(ecr#4.1) Connect error:" + ex);
        return false;
      }
    }

    /// <summary>
    /// Polls DeviceName every 500 ms, up to ten times. A name starting with "L" disconnects and
    /// fails with a message; any other name passes, and so does a name that never arrives within
    /// the loop.
    /// </summary>
    public override bool ValidateDevice(out string message)
    {     
      message = null;

      for (int i = 0; i < 10; i++) // 5 seconds
      {
        if (!string.IsNullOrEmpty(DeviceName))
        {
          if (DeviceName.StartsWith("L", StringComparison.OrdinalIgnoreCase))
          {
            Disconnect();
            message =
              "Inappropriate terminal model is selected in Configuration. " +
              "Currently connected device type: Lane 3000 or Lane 5000.  " +
              "Please select a correct terminal in Configuration-->"+
              " POS Equipment.";
            return false;
          }
          return true;
        }
        Thread.Sleep(500);
      }
      return true;
    }

    protected override void ClearCardData()
    {
      base.ClearCardData();
      AllowedToProcessCommand50 = true;
    }

    /// <summary>
    /// Builds the STX/ETX frame by hand; WriteToDevice adds the LRC when it is sent.
    /// </summary>
    public void ClearTextLines()
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("15.8"));
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }

    /// <summary>
    /// The text is appended raw after the "28.9000104" prefix; unlike AddCommandToQueue(string), an
    /// empty text still queues a frame.
    /// </summary>
    public void AddTextLine(string text)
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("28.9000104"));
      trx.AddRange(Encoding.ASCII.GetBytes(text));
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }
    #region File download

    /// <summary>
    /// Splits the file into 200-byte pieces before 8-bit encoding, so an encoded piece can be
    /// longer than 200 bytes. Example: 450 bytes go as 200 (first), 200 (middle) and 50 (last); 150
    /// bytes go as one single packet.
    /// </summary>
    private void WriteFile(string fileName, byte[] bytes)
    {
      if (bytes.Length <= 200)
      {
        WriteFile(true, true, fileName, bytes);
      }
      else if (bytes.Length <= 400)
      {
        var firstPacket = new byte[200];
        Array.Copy(bytes, firstPacket, 200);
        WriteFile(true, false, fileName, firstPacket);

        var lastPacket = new byte[bytes.Length - 200];
        Array.Copy(bytes, 200, lastPacket, 0, bytes.Length - 200);
        WriteFile(false, true, fileName, lastPacket);
      }
      else
      {
        var firstPacket = new byte[200];
        Array.Copy(bytes, firstPacket, 200);
        WriteFile(true, false, fileName, firstPacket);

        var offset = 200;
        // The test is strictly greater than 200, so a remainder of exactly 200 becomes the last
        // packet: 600 bytes go as first 200, middle 200, last 200.
        while (bytes.Length - offset > 200)
        {
          var pocket = new byte[200];
          Array.Copy(bytes, offset, pocket, 0, 200);
          WriteFile(false, false, fileName, pocket);
          offset += 200;
        }

        var lastPacket = new byte[bytes.Length - offset];
        Array.Copy(bytes, offset, lastPacket, 0, bytes.Length - offset);
        WriteFile(false, true, fileName, lastPacket);
      }
    }

    /// <summary>
    /// Frame layout: "61." group, GS (29), index, FS (28), then ETX.
    /// </summary>
    private void ReadConfigParam(string idnGroup, string idnIndex)
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("61."));
      trx.AddRange(Encoding.ASCII.GetBytes(idnGroup));
      trx.Add(29);
      trx.AddRange(Encoding.ASCII.GetBytes(idnIndex));
      trx.Add(28);
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }

    /// <summary>
    /// Same layout as the read request, with command 60 and a GS-separated value after the index.
    /// </summary>
    private void WriteConfigParam(string idnGroup, string idnIndex, string idnValue)
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("60."));
      trx.AddRange(Encoding.ASCII.GetBytes(idnGroup));
      trx.Add(29);
      trx.AddRange(Encoding.ASCII.GetBytes(idnIndex));
      trx.Add(29);
      trx.AddRange(Encoding.ASCII.GetBytes(idnValue));
      trx.Add(28);
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }

    private void Reboot()
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("97."));
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }

    /// <summary>
    /// The packet-position digit after "62." is 0 for a file in one packet, 1 for the first, 2 for
    /// a middle and 3 for the last packet.
    /// </summary>
    private void WriteFile(bool firstPacket, bool lastPacket, string fileName, byte[] bytes)
    {
      var trx = new List<byte>();
      trx.Add(2);
      trx.AddRange(Encoding.ASCII.GetBytes("62."));
      if (firstPacket & lastPacket)
      {
        trx.AddRange(Encoding.ASCII.GetBytes("0"));
      }
      else if (firstPacket && !lastPacket)
      {
        trx.AddRange(Encoding.ASCII.GetBytes("1"));
      }
      else if (!firstPacket && !lastPacket)
      {
        trx.AddRange(Encoding.ASCII.GetBytes("2"));
      }
      else if (!firstPacket & lastPacket)
      {
        trx.AddRange(Encoding.ASCII.GetBytes("3"));
      }
      trx.AddRange(Encoding.ASCII.GetBytes("8"));
      trx.AddRange(Encoding.ASCII.GetBytes("00"));
      trx.AddRange(Encoding.ASCII.GetBytes("0000"));
      // These two raw zero bytes sit inside the frame before the file name; only the file payload
      // goes through Get8BitEncodedFile.
      trx.Add(0); //format
      trx.Add(0); //securtity
      trx.AddRange(Encoding.ASCII.GetBytes(fileName));
      trx.Add(28);
      trx.AddRange(Get8BitEncodedFile(bytes));
      trx.Add(3);
      byte[] message = trx.ToArray();
      AddCommandToQueue(message);
    }

    /// <summary>
    /// Escapes each byte so that nothing below 0x20 stays raw in the payload, which keeps STX, ETX,
    /// FS and GS out of it. 0x00–0x1F become 0xFF followed by the byte plus 0x20 (0x02 becomes FF
    /// 22), 0xFF becomes FF FF, and every other byte is copied as is.
    /// </summary>
    private byte[] Get8BitEncodedFile(byte[] bytes)
    {
      var encodedBytes = new List<byte>();
      foreach (byte b in bytes)
      {
        if (0x00 <= b && b <= 0x1F)
        {
          encodedBytes.Add(0xFF);
          encodedBytes.Add((byte)(b + 0x20));
        }
        else if (0x20 <= b && b <= 0xfe)
        {
          encodedBytes.Add(b);
        }
        else if (b == 0xFF)
        {
          encodedBytes.Add(0xFF);
          encodedBytes.Add(0xFF);
        }
      }
      return encodedBytes.ToArray();
    }
    #endregion

    /// <summary>
    /// Waits up to 1000 × 15 ms (about 15 s) for the queue to drain, then marks the device not
    /// ready, closes the port, stops the thread, clears the queue, disposes the wait handles and
    /// clears state and events. Any exception is logged and swallowed.
    /// </summary>
    public virtual void Disconnect()
    {
      try
      {
        Logger.WriteToEventLog("(ecr#5) Disconnect 1");
        for (int i = 0; i < 1000; i++)
        {
          if (GetCommandQueueCount() == 0) 
            break;
          Thread.Sleep(15);
        }
        
        // Cleared before the port closes, so no tick that is still running treats the device as
        // ready.
        _deviceIsReady = false;

        if (Port != null)
        {
          // The queue thread's loop also ends on its own once Port is null or closed.
          Port.Close();
          Port = null;
        }
        Logger.WriteToEventLog("(ecr#5) Disconnect 1_0");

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

        // ResponseWaitHandle is nulled here, and the next Connect creates it again.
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

        ClearState();
        ClearEvents();

        Logger.WriteToEventLog("(ecr#6) Disconnect 2");
      }
      catch (Exception ex)
      {
        Logger.WriteToEventLog("(ecr#6) Disconnect Error: " + ex.Message);
      }
    }

    #endregion Public methods

    #region Properties

    /// <summary>
    /// Connect reads the backing field; any incoming data sets it, and StartPayment clears it when
    /// it forces a reset.
    /// </summary>
    public bool DeviceIsInOperation
    {
      get { return _deviceIsInOperation; }
      set { _deviceIsInOperation = value; }
    }

    /// <summary>
    /// Connect assigns it and Disconnect nulls it; the queue thread and WriteToDevice check it on
    /// every use.
    /// </summary>
    internal CommunicationPort Port { get; private set; }

    #endregion Properties

    #region Protected, Private methods

    /// <summary>
    /// The code is formatted with the base-class CommandFormat in the invariant culture, so a value
    /// such as 15.1m always uses '.' as the separator.
    /// </summary>
    protected void AddCommandToQueue(decimal code)
    {
      AddCommandToQueue(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Wraps the ASCII text as STX + text + ETX; for example "15.8" becomes 6 bytes, 02 31 35 2E 38
    /// 03. Characters outside ASCII are written as '?' by Encoding.ASCII. Null or empty text is
    /// ignored.
    /// </summary>
    protected void AddCommandToQueue(string str)
    {
      if (string.IsNullOrEmpty(str))
        return;

      var message = new byte[Encoding.ASCII.GetByteCount(str) + 2];
      message[0] = 2;
      Encoding.ASCII.GetBytes(str, 0, str.Length, message, 1);
      message[message.Length - 1] = 3;
      AddCommandToQueue(message);
    }

    /// <summary>
    /// Queuing resets both handles, so anything waiting on a response or on an idle queue blocks
    /// until the new work is done. The queue has no size limit.
    /// </summary>
    protected void AddCommandToQueue(byte[] command)
    {
      if (command == null)
        return;
      if (ResponseWaitHandle != null)
        ResponseWaitHandle.Reset();
      if (_onlineWaitHandle != null)
        _onlineWaitHandle.Reset();
      lock (_commandQueueSync)
      {
        _commandQueue.Enqueue(command);
      }
    }

    private int GetCommandQueueCount()
    {
      lock (_commandQueueSync)
      {
        return _commandQueue.Count;
      }
    }

    /// <summary>
    /// Runs about every 10 ms while the port is open. On each tick it either sends a pending ACK,
    /// or runs the idle counters when the queue is empty, or sends the head command once the device
    /// is ready or after 200 ticks of waiting.
    /// </summary>
    private void QueueProcessingThread()
    {
      int offlineCounter = 0;
      int notReadyCounter = 0;

      while (Port != null && Port.IsOpen)
      {
        Thread.Sleep(10);
        lock (_deviceIsReadyLock)
        {
          // Answer to the last command from PinPad
          if (_sendAck)
          {
            offlineCounter = 0;
            _sendAck = false;
            WriteToDevice(new[] {Ack});
            continue;
          }
          // Queue is empty
          if (GetCommandQueueCount() == 0)
          {
            // Handling auto offline and idle


            offlineCounter++;

            notReadyCounter = 0;

            // Signals StartPayment that the queue has drained.
            _onlineWaitHandle.Set();

            // The first idle tick after SendOffline(int) only restarts the count, so with a delay
            // of 3 the offline goes out 300 idle ticks after that point.
            if (_goOffline)
            {
              _goOffline = false;
              offlineCounter = 0;
              continue;
            }
            if (_offlineDelayInSeconds > 0)
            {
              // 100*10 milliseconds = 1 second
              if (offlineCounter == _offlineDelayInSeconds*100)
              {
                // Zeroed first so the delayed offline fires once; sending any command resets
                // offlineCounter, so the count restarts after other traffic.
                _offlineDelayInSeconds = 0;
                SendOffline();
              }
            }
            if (offlineCounter == 500) // 5 seconds
            {
              HideHint();
            }
            if (offlineCounter >= 5000) // 50 seconds
            {
              offlineCounter = 0;
              Idle();
            }
            continue;
          }
          // Pinpad is ready or wait period exceeded 2 seconds (200 * 10 milliseconds)
          if (_deviceIsReady || notReadyCounter == 200)
          {
            offlineCounter = 0;
            notReadyCounter = 0;
            SendCommandToDevice(false);
          }
          else
          {
            notReadyCounter++;
          }
        }
      }
    }

    /// <summary>
    /// Writes the head command without removing it and clears _deviceIsReady, so nothing else goes
    /// out until the ACK arrives, the 200-tick timeout passes, or the command is dropped.
    /// </summary>
    private void SendCommandToDevice(bool resendLastCommand)
    {
      // Because commands and ASK/NAK replies are processed by different threads lock is needed
      // QueueProcessingThread - reads from the queue without removing
      // OnDataReceived - processes ASK/NAK messages and removes commands from the queue
      // _deviceIsReady - allows to process next command from the queue
      if (GetCommandQueueCount() == 0)
      {
        return;
      }
      _deviceIsReady = false;
      byte[] command;
      lock (_commandQueueSync)
      {
        if (_commandQueue.Count == 0)
          return;
        //Make sure we did not receive the response yet
        //(in theory a fast response might be received while preparing the data to resend)
        _queueWaitHandle.WaitOne(TimeSpan.Zero);
        command = _commandQueue.Peek();
      }
      // Trace: the first send sets 1; two NAKs set 2 and 3 and rewrite the command; a third NAK
      // sets 4, so the command is dropped unwritten and the next one is allowed.
      _amountOfCommandRepeat = resendLastCommand ? _amountOfCommandRepeat + 1 : 1;
      // General documentation does not say anything about the limit of attempts
      // But if the command is not delivered, everything will hang up
      if (_amountOfCommandRepeat <= 3)
      {
        WriteToDevice(command);
      }
      else
      {
        // After 3 unsuccessful attempts we simply remove the command from the queue and allow to process the next one
        DeleteCommandFromTheQueue(false);
      }
    }

    /// <summary>
    /// Removes the head command and marks the device ready. On an ACK, a head of command 01 is
    /// kept: it is removed when the device's own 01 frame arrives (see AnalyzeResponseCommand), and
    /// _deviceIsReady stays false until then or until the 200-tick timeout.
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
          // Device may reset command 1 after receiving service command 01.9, that is why we have to receive ask from command 01.9 first, before processing command 01
          return;
        }
        _commandQueue.Dequeue();
        _deviceIsReady = true;
      }
      _queueWaitHandle.Set();
    }

    /// <summary>
    /// Does nothing when the port is missing or closed, so commands dequeued then are simply lost.
    /// </summary>
    private void WriteToDevice(byte[] command)
    {
      if (Port == null || !Port.IsOpen)
      {
        return;
      }
      // A lone ACK or NAK byte is written raw, without framing or an LRC.
      if (command.Length == 1)
      {
        if (command[0] == Ack || command[0] == Nak)
        {
          Port.Write(command);
          return;
        }
      }
      // Every frame except a bare ACK/NAK gets an LRC here. Queued commands must therefore be
      // stored without one.
      command = AddLrc(command);
      Logger.WriteToEventLog("(ecr#18) Posting command to the pinpad\n Command: " + Encoding.ASCII.GetString(command), false);
      Port.Write(command);
    }

    /// <summary>
    /// Called on the port's thread; holding _deviceIsReadyLock keeps the queue thread from sending
    /// or acking halfway through this method.
    /// </summary>
    private void OnDataReceived(byte[] res)
    {
      // Because commands and ASK/NAK replies are processed by different threads lock is needed
      lock (_deviceIsReadyLock)
      {
        _deviceIsInOperation = true;
        // Only the first byte is checked, so the whole chunk counts as an ACK, and any partial
        // frame buffered so far is discarded.
        if (MessageHasAsk(res))
        {
          DeleteCommandFromTheQueue(true);
          _deviceResponse = null;
          return;
        }
        if (MessageHasNak(res))
        {
          // The device received an unclear command and responded with NAK - it could not parse the command   
          SendCommandToDevice(true);
          _deviceResponse = null;
          return;
        }
        // One-byte chunks that are not ACK or NAK are ignored and not buffered.
        if (MessageHasCommand(res))
        {
          // In some cases, the parcel may be broken and comes in several parts
          AddToDeviceResponse(res);
          int startFound = -1;
          int stopFound = -1;
          // Finds the first STX and the first ETX after it. stopFound is the index after the ETX,
          // so the copy runs from STX to ETX inclusive. For the buffer 02 '0' '8' '.' 'x' 03 LRC,
          // the copy is 6 bytes and AnalyzeResponseCommand reads "08.x".
          for (int i = 0; (startFound == -1 || stopFound == -1) && i <= _deviceResponse.Length - 1; i++)
          {
            if (_deviceResponse[i] == Stx && startFound == -1)
            {
              startFound = i;
              stopFound = -1;
            }
            if (_deviceResponse[i] == Etx && stopFound == -1)
            {
              stopFound = i + 1; // Also put LRC into array, so it could be checked LRC
            }
          }
          if (startFound != -1 && stopFound != -1)
          {
            // Only flags the ACK; the queue thread sends it. The buffer is then dropped whole, so
            // any bytes after the ETX, such as the LRC, are discarded.
            _sendAck = true;
            var command = new byte[stopFound - startFound];
            Array.Copy(_deviceResponse, startFound, command, 0, stopFound - startFound);
            _deviceResponse = null;
            AnalyzeResponseCommand(command);
          }
        }
      }
    }

    protected static bool MessageHasCommand(byte[] message)
    {
      return (message.Length > 1);
    }

    /// <summary>
    /// Checks the bytes after STX against the two-digit number and a dot: 1 becomes "01.", which
    /// matches 02 '0' '1' '.'. Null or too-short input gives false.
    /// </summary>
    protected static bool MessageHasCommand(byte[] message, int command)
    {
      if (message == null)
        return false;
      string cmd = command.ToString("00") + ".";
      byte[] cmdbytes = Encoding.ASCII.GetBytes(cmd);
      if (message.Length < cmdbytes.Length + 1) //skip STX
        return false;
      for (int i = 0; i < cmdbytes.Length; i++)
      {
        if (message[i + 1] != cmdbytes[i])
          return false;
      }
      return true;
    }

    protected static bool MessageHasAsk(byte[] message)
    {
      return (message.Length != 0 && message[0] == Ack);
    }

    protected static bool MessageHasNak(byte[] message)
    {
      return (message.Length != 0 && message[0] == Nak);
    }

    /// <summary>
    /// The first chunk is kept by reference; later chunks build a new concatenated array each time.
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
      var newResponse = new byte[_deviceResponse.Length+res.Length];
      Array.Copy(_deviceResponse, 0, newResponse, 0, _deviceResponse.Length);
      Array.Copy(res, 0, newResponse, _deviceResponse.Length, res.Length);
      _deviceResponse = newResponse;
    }

    /// <summary>
    /// The order of checks matters. Commands 11, 01 and 50 come first, then the command-8 name
    /// capture, then a chain of string prefixes for card, EMV and error messages, most of which
    /// return. 33.07, command 08 and anything unmatched fall through to the tail section, which
    /// handles 20, 10, 24, 21 and 29.
    /// </summary>
    private void AnalyzeResponseCommand(byte[] bcommand)
    {
      if (bcommand == null || bcommand.Length <= 2)
      {
        return;
      }

      //remove STX and LCR
      string scommand = Encoding.ASCII.GetString(bcommand, 1, bcommand.Length - 2);

      Logger.WriteToEventLog("(ecr#19) Got a command from the pinpad\n Command: " + scommand, false);

      // -1 unless the third character is '.' and the first two parse as a number; such frames are
      // only logged.
      var commandNum = GetResponseCommandNum(scommand);
      if (commandNum == -1)
        return;

      // Listeners get the raw frame before any of the handling below.
      OnDeviceCommandReceivedEvent(commandNum, bcommand);

      if (commandNum == 11) //ProcessCurrentInput
      {
        //it is a service command for POS to ask what the pinpad does. We do not require an answer.
        ProcessCurrentStatus(scommand);
        return;
      }

      // The device's own 01 frame is what finally removes a queued 01 that its ACK left in place.
      // If the queue is empty the frame falls through to the later sections.
      if (commandNum == 01 && GetCommandQueueCount() > 0) //Reset
      {
        byte[] lastCommand = null;
        lock (_commandQueueSync)
        {
          if (_commandQueue.Count > 0)
            lastCommand = _commandQueue.Peek();
        }

        if (MessageHasCommand(lastCommand, 1))
        {
          DeleteCommandFromTheQueue(false);
        }

        //it is a service command for POS to ask what the pinpad does. We do not require an answer.  And pinpad does not require any answer
        return;
      }

      // Return types with a valid EMV track 2 are passed straight on as card data. Any other case
      // resets card data, reads fixed positions and asks for track 1. Substring needs at least 59
      // characters here.
      if (commandNum == 50 && AllowedToProcessCommand50)
      {
        if ((TransactionType == TransactionType.Return
             || TransactionType == TransactionType.VoidReturn || TransactionType == TransactionType.SplitReturn)
            && CheckEmvTrack2())
        {
          ProcessCardData();

          if (PaymentType == PaymentType.Credit)
            TransactionNumber = scommand.Substring(55, 4);
        }
        else
        {
          // used to be like this. Now an EMV card was read with an MS reader. No sense to block the card. Just go to card removed screen.  
          ClearCardData();

          TerminalSerialNumber = scommand.Substring(46, 8);
          TransactionNumber = scommand.Substring(55, 4);
          // Contactless card payment, Visa contactless

          int n = scommand.IndexOf('@');
          ContactlessPayment = (scommand.Substring(n + 1, 1) == "d");

          // Requests variable 406 (Track1). Its reply, handled in the command-29 branch, chains to
          // 407 (Track2) and, for debit, to 408 (PIN) before ProcessCardData runs.
          AddCommandToQueue(29.00000406m);

        }
        // The text is split on '@' and ':'; the fourth part up to the first FS is the key id, and
        // the second part without its first character is the encrypted block.
        string[] eq = scommand.Split(new[] { '@', ':' });
        if (eq.Length >= 4)
        {
          TAKeyId = eq[3].Split(new[] { '\x1C' })[0];
          if (TAKeyId == "12345678901")
            TAKeyId = "66257982464"; // The value is too big to fit in 8 Hex's
          TAEncryptedBlock = eq[1].Substring(1);
        }
        return;
      }

      // ParseCommandArgs comes from the base class; the sixth field becomes DeviceName, which
      // ValidateDevice polls. There is no return, so the frame continues into the sections below.
      if (commandNum == 8)
      {
        string[] customInput = ParseCommandArgs(bcommand);
        DeviceName = customInput[5];
      }

      // When the EMV flow is running, the device is sent the return type (for credit returns) and
      // then the amount in cents; without the EMV flow, "04.0" falls through to the tail.
      if (scommand.StartsWith("04.0") && EmvFlowStarted)
      {
        if (IsCreditReturn())
          SendTransactionTypeReturn();
        SendTransactionAmount();
        return;
      }
      #region error processing

      else if (scommand.StartsWith("09."))
      {
        // Everything from index 9 on is the card status and must be exactly "R" or "I"; any other
        // value only runs the state reset at the end of this branch.
        string smv = scommand.Substring(9);
        if (smv == "R")
        {
          // "09.R" - card removed
          if (NeedRemoveCard && SupportsSignatureCapture)
          {
            // With signature capture pending, a card removal only clears the flags and returns,
            // skipping the reset of Processing and ChipError below.
            CardInserted = false;
            NeedRemoveCard = false;
            return;
          }

          CardInserted = false;
          NeedRemoveCard = false;
          // The third fallback attempt switches the prompt and the next swipe to magnetic stripe.
          if (EmvFallbackCount >= 3)
            EmvToMsrFallback = true;
          // Split return: nothing restarts unless a chip error occurred during an active, not yet
          // processing payment. Other credit returns restart the payment, or send a delayed
          // offline once the card is out.
          if (IsCreditSplitReturn())
          {
            // unable to get cvm list or unable to go online.
            if (TransactionType == TransactionType.SplitReturn) //Credit
            {
              if (ChipError && PaymentStarted && !Processing)
              {
                if (EmvFallbackCount > 0 || EmvToMsrFallback)
                {
                  ReStartPayment();
                }
                return;
              }
              return;
            }
            else
            {
              if (PaymentStarted && !Processing)
              {
                ReStartPayment(); //"19" - start a pyment again.
              }
              else if (OfflineAfterCardRemoved)
              {
                OfflineAfterCardRemoved = false;
                SendOffline(3);
              }
              return;
            }
          }

          // With a chip error, an active payment is started again; otherwise the device is sent
          // offline after 1 second.
          if (ChipError)
          {
            if (PaymentStarted && !Processing) //Debit
            {
              ReStartPayment();
            }
            else
            {
              SendOffline(1); //cancel when passcode or signature is required
            }
          }
          else
          {
            // 15.1 is queued before the optional delayed offline, so it reaches the device first.
            AddCommandToQueue(15.1m);

            if (OfflineAfterCardRemoved)
              SendOffline(1); //cancel when passcode or signature is required
          }
        }
        else if (smv == "I")
        {
          CardInserted = true;
        }
        // Reached for "I", for other statuses and for removals that did not return early; the
        // split-return paths above skip it.
        Processing = false; 
        OfflineAfterCardRemoved = false;
        ChipError = false;
        return;
      }

      #endregion error processing

      else if (scommand.StartsWith("19."))
      {
        // The frame is split on FS and needs at least three fields. Field 0 holds the fallback
        // flag at index 3, the account number from index 7 and the data passed to
        // AllowedEmvFallback from index 11.
        string[] sparr = scommand.Split(new[] { '\x1C' });
        if (sparr.Length < 3)
          return;

        string sVirtualAccNum  = sparr[0].Substring(7);
        string bookingData  = sparr[0].Substring(11);
        bool fallBack = (sparr[0][3] == 'd');
        var command = new StringBuilder();
        command.Append("19.");
        bool removeCardScreen = false;
        // A card counts as EMV when a fourth field exists and starts with '2' or '6'.
        bool isEmvCard = (sparr.Length > 3 && (sparr[3].StartsWith("2") || sparr[3].StartsWith("6")));
        
        if (!isEmvCard)
        {
          PosEntryMode = "";
          ErrorRespCode = null;
        }

        // The reply is "19." + one character + the account number: '-' for an allowed EMV card or
        // a fallback swipe, '0' for a refused card (with a cancel event), or 'A'/'B' by payment
        // type. Example: a credit swipe of a non-EMV card sends "19.B" followed by the account
        // number.
        if (!EmvToMsrFallback && isEmvCard)
        {
          if (AllowEmvCards)
          {
            command.Append("-");
          }
          else
          {
            command.Append("0");
            OnCancelEvent(CancelReasons.EmvCardNotAllowed, string.Empty);
          }
        }
        else if (EmvToMsrFallback && fallBack && isEmvCard)
        {
          command.Append("-");
          EmvToMsrFallback = false;
          removeCardScreen = true;
        }
        else if (EmvToMsrFallback && isEmvCard && !AllowedEmvFallback(bookingData))
        {
          command.Append("0");
          OnCancelEvent(CancelReasons.FallbackIsNotSupported, string.Empty);
          removeCardScreen = true;
        }
        else
        {
          if (!EmvToMsrFallback)
          {
            PosEntryMode = "";
            ErrorRespCode = null;
          }

          switch (PaymentType)
          {
            case PaymentType.Debit:
              command.Append("A");
              break;
            case PaymentType.Credit:
              command.Append("B");
              break;
          }
        }
        // Fallback state is cleared after every 19 reply, whichever branch ran.
        EmvFallbackCount = 0;
        ChipError = false;
        EmvToMsrFallback = false;
        command.Append(sVirtualAccNum);
        AddCommandToQueue(command.ToString());

        // After a fallback the prompt is sent again with hints enabled, so the next attempt shows
        // the normal or hint prompt.
        if (removeCardScreen)
        {
          ShowPrompt(true);
        }
        if (IsCreditReturn())
          SendTransactionTypeReturn();
        return;
      }

        #region EMV processing

      else if (scommand.StartsWith("33.02"))
      {
        // Starts the EMV flow and clears all fallback and error state from earlier swipes.
        EmvFlowStarted = true;
        EmvFallbackCount = 0;
        ChipError = false;
        EmvToMsrFallback = false;
        PosEntryMode = "";
        ErrorRespCode = null;

        string[] tags = scommand.Split(new[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries);

        // Each FS field "Tag:len:value" maps the tag to its third part, or to "" when there are
        // fewer than three parts; tag names must be unique in the message for ToDictionary.
        var tlv = tags.ToDictionary(s => s.Split(':')[0], s => s.Split(':').Length > 2 ? s.Split(':')[2] : "");
        string tvalue;
        tlv.TryGetValue("T57", out tvalue);
        if (tvalue != null)
        {
          // The first character of the value is a type prefix. Trace for "h1234D5678F": CardNumber
          // is "1234", ss starts after 'D' with length 11-4-2=5, which gives "5678F", and the
          // trailing 'F' is removed to leave "5678".
          CardNumber = tvalue.Substring(1, tvalue.IndexOf('D') - 1);
          string ss = tvalue.Substring(tvalue.IndexOf('D') + 1, tvalue.Length - CardNumber.Length - 2);
          if (ss.EndsWith("F"))
            ss = ss.Substring(0, ss.Length - 1);
          string ss2;
          tlv.TryGetValue("T5F20", out ss2);
          if (ss2 != null)
          {
            // A leading 'a' type prefix is removed from the name value before Track1 is built as
            // "%" + number + "^" + name + "^" + data + "?".
            if (ss2.StartsWith("a"))
              ss2 = ss2.Substring(1);
            Track1 = "%" + CardNumber + "^" + ss2 + "^" + ss + "?"; // Lane3000 behavior
          }

          // Only return types also build Track2, which the command-50 path checks with
          // CheckEmvTrack2.
          if (TransactionType == TransactionType.Return
              || TransactionType == TransactionType.VoidReturn || TransactionType == TransactionType.SplitReturn)
            Track2 = Tag57ToTrack2(tvalue.Substring(1));
        }

        var pairedtags = ParseEmvTags(tags, false);
        Emv3302ReceivedTags = pairedtags;

        // The FF21 value is split on '@' and ':'; the third part becomes the key id and the first
        // part the encrypted block.
        Tuple<string, string, string> ttag = pairedtags.FirstOrDefault(t => t.Item1 == "FF21");
        if (ttag != null)
        {
          string[] kserial = ttag.Item3.Split(new[] { '@', ':' });
          if (kserial.Length >= 3)
          {
            TAKeyId = kserial[2];
            if (TAKeyId == "12345678901")
              TAKeyId = "66257982464"; // The value is too big to fit in 8 Hex's
            TAEncryptedBlock = kserial[0];
          }
        }
        // Credit returns are approved here without going online. A split return also marks the
        // card for removal and queues 33.09 'A' and a 1-second offline; other credit returns send
        // the payment type and amount. Non-return flows just send the payment type.
        if (IsCreditSplitReturn())
        {
          if (TransactionType == TransactionType.SplitReturn)
            NeedRemoveCard = true; //"09.R"
          ProcessEmvTags(pairedtags, tags);
          CardResponse = TransactionResponse.Approved;
          if (TransactionType == TransactionType.SplitReturn)
          {
            SendSplitNonFullEmv();
            SendOffline(1);
          }
          else
            SendNonFullEmv();
        }
        else
        {
          Emv3302ReceivedTags = pairedtags;
          SendPaymentType();
        }
        return;
      }
      else if (scommand.StartsWith("33.03"))
      {
        // transaction continuation
        if (IsCreditSplitReturn())
          return;
        // Tags are paired into (tag, length, value) tuples by the base class ParseEmvTags.
        string[] tags = scommand.Split(new[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries);
        var pairedtags = ParseEmvTags(tags, false);
        // When a card number is known and the card-detection check rejects it, every 9F53 entry is
        // removed.
        if (!string.IsNullOrEmpty(CardNumber) && !IngenicoECR.CardDetection.IsMasterCardNumber(CardNumber))
        {
          pairedtags.RemoveAll(x => x.Item1 == "9F53"); // Only MasterCards should have T9F53 tag in EmvData
        }
        // The 5F24 entries from 33.02 are added to this tag set so the later processing sees them.
        if (Emv3302ReceivedTags != null)
        {
          List<Tuple<string, string, string>> tagsList = Emv3302ReceivedTags.FindAll(x => x.Item1 == "5F24");
          pairedtags.AddRange(tagsList);
        }

        if (IsPinCanBeBypassed) // tIsCVM:9F34-(5,3,1),1<0b00<1:4
        {
          List<Tuple<string, string, string>> tagsList = pairedtags.FindAll(x => x.Item1 == "9F34");
          if (tagsList.Count > 0)
          {
            // The first two hex digits of 9F34 are masked with 0x3F, then the low five bits are
            // tested. "1F" and "42" (0x42&0x3F=0x02) mark the PIN as bypassed, while "5E" gives
            // 0x1E and does not.
            int result = Int32.Parse(tagsList[0].Item3.Substring(0, 2), NumberStyles.HexNumber);
            result = result & 0x3F; // 00111111 b
            if ((result & 0x1F) == 0x1F || (result & 0x1F) == 0x02)
              IsPinBypassed = true;
          }
        }
        ProcessEmvTags(pairedtags, tags);
        return;
      }
      else if (scommand.StartsWith("33.05"))
      {
        // 33.05 carries the card's final decision. A D1010 code drives error handling without
        // setting CardResponse; otherwise tag 8A sets CardResponse. Both paths end by setting
        // ResponseWaitHandle.
        string[] tags = scommand.Split(new[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries);
        var pairedtags = ParseEmvTags(tags, false);
        string approved = tags.FirstOrDefault(x => x.StartsWith("D1003"));
        bool isOnline = true;
        if (approved != null)
        {
          // The D1003 value after its one-character prefix must be "A" for an online result; when
          // the tag is missing the result counts as online.
          isOnline = approved.Split(':')[2].Substring(1) == "A";
        }
        string decDes = tags.FirstOrDefault(x => x.StartsWith("D1010"));
        if (decDes != null)
        {
          switch (decDes.Split(':')[2].Substring(1))
          {
            // CDIV and CNSUP are handled the same way. Trace: each failure adds one to
            // EmvFallbackCount, and at the third the count returns to 0 and the next attempt
            // becomes a magnetic-stripe fallback.
            case "CDIV":
              // We should try to perform EMV transaction again 2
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
            case "CNSUP":
              //We have asked card for application list and got it. But EMV application and MS can't be used at the same time. We should notify device that we support only EMV.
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
            case "CABLK":
              //Card is blocked for any additional transactions (EMV, No CVM, Offline PIN).
              ChipError = true;
              EmvFallbackCount = 0;
              EmvToMsrFallback = false;
              OnCancelEvent(CancelReasons.CardBlocked, string.Empty);
              break;
            case "CRPRE":
              //Card was removed prematurely. (before all necessary apps are done)
              ChipError = false;
              EmvFallbackCount = 0;
              EmvToMsrFallback = false;
              OnCancelEvent(CancelReasons.CardRemoved, string.Empty);
              break;
            case "ARRT":
              //Was entered incorrect Pin 3 times by customer for Debit/Credit card payment.
              ChipError = true;
              EmvFallbackCount = 0;
              EmvToMsrFallback = false;
              if (!Processing)
                OnCancelEvent(CancelReasons.UserAction, string.Empty);
              break;
            case "CAN":
              // With no transaction or payment type set, a cancel only asks for the card to be
              // removed and raises no cancel event.
              if (TransactionType == TransactionType.Undefined && PaymentType == PaymentType.Undefined)
              {
                NeedRemoveCard = true;
              }
              else
              {
                //Card has not been removed in unexpected point (accepted, decline or ctls approve).
                ChipError = true;
                EmvFallbackCount = 0;
                EmvToMsrFallback = false;
                OnCancelEvent(CancelReasons.UserAction, string.Empty);
              }
              break;
            // Any other decision code sends the device offline and raises UnexpectedError.
            default:
              ChipError = false;
              EmvFallbackCount = 0;
              EmvToMsrFallback = false;
              SendOffline();
              OnCancelEvent(CancelReasons.UnexpectedError, string.Empty);
              break;
          }
        }
        else
        {
          if (IsCreditSplitReturn())
          {
            // unable to get cvm list or unable to go online.
            CardResponse = TransactionResponse.Approved;
            OfflineAfterCardRemoved = false;
            return;
          }

          // Every tag parsed from this message becomes the EMV data for the host.
          EmvData = TlvUtils.FormatTlv(pairedtags, false);

          Tuple<string, string, string> tagRes = pairedtags.FirstOrDefault(item => item.Item1 == "8A");
          if (tagRes != null && tagRes.Item3 != null)
          {
            // Both "00" and "3030" approve, and the approval becomes UnableToGoOnline when D1003
            // said the transaction was not online; any other value, or a missing 8A, declines.
            switch (tagRes.Item3)
            {
              case "00":
              case "3030":
                CardResponse = isOnline ? TransactionResponse.Approved : TransactionResponse.UnableToGoOnline;
                break;
              default:
                CardResponse = TransactionResponse.Declined;
                break;
            }
          }
          else
            CardResponse = TransactionResponse.Declined;

          // rest for using ECR data collection function
          OfflineAfterCardRemoved = true;
          // Set together: when the card is removed, the 09.R handler sees OfflineAfterCardRemoved
          // and sends the device offline.
          SendOffline(3);
        }
        // Wakes a caller waiting for the EMV result. ResponseWaitHandle is disposed and nulled on
        // Disconnect and made again by the next Connect.
        ResponseWaitHandle.Set();
        return;
      }
      else if (scommand.StartsWith("33.07"))
      {
        // The string overload with true parses the request. 84 supplies the AID and either 9F33 or
        // a 1016 entry with value "01" supplies the capabilities, so in the 1016 case the string
        // "01" is what is passed on.
        List<Tuple<string, string, string>> vparam = ParseEmvTags(scommand, true);
        Tuple<string, string, string> val1 = vparam.Find(x => x.Item1 == "84");
        Tuple<string, string, string> val2 = vparam.Find(x => x.Item1 == "9F33" || (x.Item1 == "1016" && x.Item3 == "01"));
        if (val1 != null && val2 != null)
          SendTerminalCapabilities(val1.Item3, val2.Item3);
        else
          SendTerminalCapabilities(DefaultEmvTerminalCapabilities);
      }

      #endregion EMV processing

      #region Other messages processing

      // Any reply reaching this point turns command-50 handling back on, including 20, which turns
      // it off again just below.
      if (!AllowedToProcessCommand50)
        AllowedToProcessCommand50 = true;
      // A 20 reply ends signature capture; 29.00000712 then asks for the number of signature
      // blocks, handled under variable 712.
      if (commandNum == 20)
      {
        AllowedToProcessCommand50 = false;
        AddCommandToQueue(29.00000712m);
      }
      else if (commandNum == 10) //Cancel
      {
        //Pinpad "cancel" button has been pressed
        SendOffline();
        Logger.WriteToEventLog("(ecr#21) OnCancel (AnalyzeResponseCommand)", false);
        OnCancelEvent(CancelReasons.UserAction, string.Empty);
      }
      else if (scommand.StartsWith("24.0C"))
      {
        //customer has entered signature or back button has been pressed
        _forceRequestSignature = true;
        // Uses the base-class BaseSignatureWidth, a height of 50 and a scale of 2, and forces the
        // request even when no signature is required.
        SendSignatureRequestIfRequired(BaseSignatureWidth, 50, 2f);
        _forceRequestSignature = false;
      }
      else if (scommand.StartsWith("24.0S"))
      {
        //customer has entered his zip code or back button has been pressed
        SendSsnInputRequest();
      }
      else if (scommand.StartsWith("21."))
      {
        //zip code has been entered and sent to the ECR
        OnSsnReceivedEvent(scommand.Substring(4));
      }
      else if (commandNum == 29)
      {
        // (29) Prompt for variable (for PIN, signature,  custom form inout etc.)
        int varID = GetResponseVariableId(scommand);
        if (varID == -1)
          return;
        
        // Everything from index 11 is the variable's value. Track1 is stored even when CheckTrack1
        // rejects it, and Track2 is requested either way.
        if (varID == 406) //Track1
        {
          Track1 = "%" + scommand.Substring(11) + "?";
          CheckTrack1();
          AddCommandToQueue(29.00000407m);
        }
        else if (varID == 407) //Track2
        {
          // A bad Track2 cancels the payment and clears the queue; a good one asks debit cards for
          // a PIN (variable 408) and sends credit card data at once.
          Track2 = ";" + scommand.Substring(11) + "?";
          if (CheckTrack2())
          {
            if (PaymentType == PaymentType.Debit)
              AddCommandToQueue(29.00000408m);
            else
              ProcessCardData();
          }
          else
          {
            CancelAndClearQueue();
          }
        }
        else if (varID == 408) //PIN
        {
          // The PIN reply is parsed by the base-class ParsePinBlock; all four PIN values must be
          // present, or the payment is cancelled.
          ParsePinBlock(scommand.Substring(11));
          if (CheckPinValues())
            ProcessCardData();
          else
            CancelAndClearQueue();
        }
        else if (varID == 712)
        {
          // if there's something to remove
          AmountOfSignatureBlocks = 0;
          if (SignatureBlocks != null)
            SignatureBlocks.Clear();
          short result;
          if (Int16.TryParse(scommand.Substring(11), out result))
          {
            AmountOfSignatureBlocks = result;
            if (AmountOfSignatureBlocks > 10) // magic number
              AmountOfSignatureBlocks = 0;
          }
          ProcessSignature();
        }
        else if (varID >= 700 && varID <= 709)
        {
          // put all results in their order in a list
          if (SignatureBlocks == null)
            SignatureBlocks = new List<string>();
          // Blocks arrive from the highest index down and each is inserted at the front. For a
          // count of 3, the replies 702, 701 and 700 leave the list ordered 700, 701, 702.
          SignatureBlocks.Insert(0, scommand.Substring(11));
          AmountOfSignatureBlocks--; //  if 0 we stop the loop
          ProcessSignature(); // returns right away if AmountOfSignatureBlocks > 0
        }
      }

      #endregion Other messages processing
    }

    /// <summary>
    /// Set from the 33.02 tags and read in 33.03 for the 5F24 entries.
    /// </summary>
    private List<Tuple<string, string, string>> Emv3302ReceivedTags { get; set; }

    private void SendTransactionAmount()
    {
      // The amount is multiplied by 100 and converted with Convert.ToInt32, which rounds half to
      // even: 12.345 gives 1234.5 and then 1234.
      string command = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture)
      + Convert.ToInt32(TransactionAmount * 100).ToString(CultureInfo.InvariantCulture);
      AddCommandToQueue(command);
    }

    private void SendPaymentType()
    {
      // "04" in CommandFormat, then 'A' or 'B' by payment type (nothing for other types), then the
      // amount formatted "n" in en-US; 1234.5 becomes "1,234.50".
      var sbuf = new StringBuilder();
      sbuf.Append(4.ToString(CommandFormat, CultureInfo.InvariantCulture));
      switch (PaymentType)
      {
        case PaymentType.Debit:
          sbuf.Append("A");
          break;
        case PaymentType.Credit:
          sbuf.Append("B");
          break;
      }
      sbuf.Append(TransactionAmount.ToString("n", new CultureInfo("en-US")));
      AddCommandToQueue(sbuf.ToString());
    }

    private void SendTerminalCapabilities(string aid, string capabilities)
    {
      // Checks every entry in the table for the payment type; each AID prefix match overwrites
      // forceCapFlags and capabilities, so the last match wins.
      ForceEmvIsRequiredSignature = false;
      TerminalCapability forceCapFlags = null;
      foreach (var aidCap in (PaymentType == PaymentType.Credit) ? _emvTerminalCapabilitiesCredit : _emvTerminalCapabilitiesDebit)
      {
        if (aid.StartsWith(aidCap.Key))
        {
          forceCapFlags = (TerminalCapability)aidCap.Value.Clone();

          if ((aidCap.Value.NeedSignatureLimit != null) && (aidCap.Value.NeedSignatureLimit > 0))
          {
            // With a limit of 25, an amount of 30 forces a signature only if the entry has No CVM
            // but no online PIN; an amount of 20 turns signature off.
            if ((TransactionAmount >= forceCapFlags.NeedSignatureLimit) && (forceCapFlags.NeedSignatureLimit != 0))
            {
              if ((!forceCapFlags.HasOnlinePIN) && (forceCapFlags.HasNoCVM))
              {
                ForceEmvIsRequiredSignature = true;
                forceCapFlags.HasSignature = true;
              }
            }
            else
            {
              ForceEmvIsRequiredSignature = false;
              forceCapFlags.HasSignature = false;
            }
          }
          // Offline PIN is always set to match online PIN before Tags builds the capability
          // string.
          forceCapFlags.HasOfflinePIN = forceCapFlags.HasOnlinePIN;
          capabilities = forceCapFlags.Tags;
        }
      }
      if (string.IsNullOrEmpty(capabilities))
        capabilities = DefaultEmvTerminalCapabilities;
      SendTerminalCapabilities(capabilities);
      // The bypass hint line is added at most once per transaction, tracked by
      // IsUSCommonDebitMessageAdded, and it turns on the 9F34 check in the 33.03 handler.
      if (IsPinBypassedAllowed && forceCapFlags != null && !string.IsNullOrEmpty(forceCapFlags.USCommonDebitCardType) &&
          PaymentType == PaymentType.Credit && forceCapFlags.HasOnlinePIN && forceCapFlags.HasOfflinePIN && !IsUSCommonDebitMessageAdded)
      {
        AddTextLine(" Press Cancel to bypass Pin");
        IsUSCommonDebitMessageAdded = true;
        IsPinCanBeBypassed = true;
      }
    }

    /// <summary>
    /// Sends only tag 9F33 inside a 33.07 frame, with FS after the header and after the tag.
    /// </summary>
    private void SendTerminalCapabilities(string capabilities)
    {
      var sbuf = new StringBuilder();
      sbuf.Append("33.07.0000"); //tag 9f35 device type is not used - 0000 
      sbuf.Append('\x1C');
      // Lane 3000 requires to add capability tag 9F33 only
      sbuf.Append("T9F33:03:h" + capabilities);
      sbuf.Append('\x1C');
      AddCommandToQueue(sbuf.ToString());
    }

    // ReSharper disable once InconsistentNaming
    private void SendNonFullEmv() // used when card number is not X
    {
      // Queues the payment type, then the amount in cents, and marks the payment as processing, so
      // a later card removal does not restart it.
      SendPaymentType();
      string command = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture)
      + Convert.ToInt32(TransactionAmount * 100).ToString(CultureInfo.InvariantCulture);
      AddCommandToQueue(command);
      PaymentStarted = false;
      Processing = true;
    }

    /// <summary>
    /// Sends 33.09 with 'A' between FS separators; the split-return branch of 33.02 uses it.
    /// </summary>
    private void SendSplitNonFullEmv()
    {
      var sbuf = new StringBuilder();
      sbuf.Append("33.09.0000");
      sbuf.Append('\x1C');
      sbuf.Append("A");
      sbuf.Append('\x1C');
      AddCommandToQueue(sbuf.ToString());
    }

    #region Messages processing

    /// <summary>
    /// "33.02…" gives 33 and "09.R" gives 9; text shorter than 3 characters, or with a non-numeric
    /// prefix, gives -1.
    /// </summary>
    private int GetResponseCommandNum(string response)
    {
      if (response != null && response.Length > 2 && response[2] == '.')
      {
        int ret;
        if (int.TryParse(response.Substring(0, 2), out ret))
        {
          return ret;
        }
      }
      return -1;
    }

    /// <summary>
    /// The character at index 3 must be one of two DataType digits, and the id is the six
    /// characters from index 5, with the value from index 11 on. Parse errors are logged and give
    /// -1, so the frame is ignored.
    /// </summary>
    private int GetResponseVariableId(string scommand)
    {
      int varId = -1;

      if (scommand.IndexOf("29.", StringComparison.Ordinal) == -1)
      {
        return varId;
      }
      try
      {
        short iKindOfData = Convert.ToInt16(scommand[3].ToString());
        if (iKindOfData == (int) DataType.AlphaNumericWithDotsOrNumeric || iKindOfData == (int) DataType.Numeric)
        {
          varId = Convert.ToInt32(scommand.Substring(5, 6));
        }
      }
      catch (Exception ex)
      {
        Logger.WriteToEventLog("(ecr) GetResponseVariableID Error: " + ex.Message);
      }
      return varId;
    }

    #endregion Messages processing

    #region Work with messages

    /// <summary>
    /// The PIN, KSI, device id and counter must all be present; otherwise all four are blanked and
    /// OnlinePin is cleared.
    /// </summary>
    private bool CheckPinValues()
    {
      this.PinDataIsReady = !string.IsNullOrEmpty(Pin) && !string.IsNullOrEmpty(Ksi) && !string.IsNullOrEmpty(DeviceId) && !string.IsNullOrEmpty(EncryptCounter);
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

    private void CheckTrack1()
    {
      // A track 1 longer than 17 characters that contains '%', '^' and '?' is accepted; debit
      // accepts a missing track 1 by blanking it and still marking it ready.
      Track1IsReady = !string.IsNullOrEmpty(Track1) && Track1.Length > 17 &&  // min length 17 symbols
        (Track1.IndexOf('%') != -1)
        && (Track1.IndexOf('^') != -1) && (Track1.IndexOf('?') != -1);
      if (!Track1IsReady)
      {
        Track1 = string.Empty;
        if (PaymentType == PaymentType.Debit)
          Track1IsReady = true;
      }
    }

    private bool CheckTrack2()
    {
      // Trace ";1234=56789012?": its length is 15, '=' is at 5, and 15 > 13, so it passes; fewer
      // than 8 characters after '=' fail.
      var index = Track2.IndexOf('=');
      Track2IsReady = !string.IsNullOrEmpty(Track2) && Track2.Length > 11 //min length 12 symbols
        && (Track2.Length > (index + 8)) //This one is for fallback to MSR processing - at least 8 symbols needs to be in track 2 after = (separator)
        && (index != -1) && Track2.IndexOf(';') != -1 && Track2.IndexOf('?') != -1;
      if (!Track2IsReady)
        Track2 = string.Empty;
      return Track2IsReady;
    }

    protected override void ProcessCardData()
    {
      // Without the EMV flow, at least one track must be ready; with the EMV flow, the EMV track 2
      // must be ready. Debit without the EMV flow also needs the PIN values.
      if ((!Track1IsReady && !Track2IsReady && !EmvFlowStarted) || (EmvFlowStarted && !EmvTrack2IsReady))
      {
        return;
      }

      if (PaymentType == PaymentType.Debit && !PinDataIsReady && !EmvFlowStarted)
      {
        return;
      }

      Logger.WriteToEventLog("(ecr#20) OnCardDataReceived (ProcessCardDara)", false);      
      // For non-EMV payments a PosEntryMode, for example "80" set after chip failures, is sent as
      // a lone 9F39 tag in EmvData.
      if (!EmvPayment && !string.IsNullOrEmpty(PosEntryMode))
      {
        var tag9F39 = new Tuple<string, string, string>("9F39", "01", PosEntryMode);
        EmvData = TlvUtils.FormatTlv(new[] {tag9F39}, false);
      }
      // Track1 and Track2 are concatenated into one string; either may be empty.
      OnCardDataReceivedEvent(Track1 + Track2, Pin, Ksi, DeviceId, 
        EncryptCounter, ContactlessPayment, EmvPayment, EmvData, TAKeyId, TAEncryptedBlock, IsPinBypassed, null);
    }

    private void ProcessSignature()
    {
      var sbuf = new StringBuilder();
      if (AmountOfSignatureBlocks > 0)
      {
        // Request the next signature block
        sbuf.Append(29.000007m.ToString(CommandFormat, CultureInfo.InvariantCulture));
        // Requests the next block by appending count−1 as two digits to 29.000007, so a count of 3
        // asks for "02".
        sbuf.Append((AmountOfSignatureBlocks - 1).ToString("00"));
        AddCommandToQueue(sbuf.ToString());
      }
      else if (_baseSignatureWidth > 0 && _baseSignatureHeight > 0)
      {
        Logger.WriteToEventLog("(ecr#23) OnSignatureReceived (ProcessSignature)", false);
        OnSignatureReceivedEvent(GetSignatureImage(true), GetSignatureImage(false));
      }
    }

    private byte[] GetSignatureImage(bool smallVariant)
    {
      int width = _baseSignatureWidth;
      int height = _baseSignatureHeight;
      if (!smallVariant)
      {
        // Example: base 300×50 with a ratio of 2 gives a large image of 600×100, rounded to the
        // nearest pixel.
        width = (int) Math.Round(width*_bigSignatureScaleRatio);
        height = (int) Math.Round(height*_bigSignatureScaleRatio);
      }

      if (SignatureBlocks == null || SignatureBlocks.Count == 0)
      {
        return null;
      }
      string ssig = string.Empty;
      for (int i = 0; i < SignatureBlocks.Count; i++)
      {
        ssig += SignatureBlocks[i];
      }
      // The blocks are joined in list order, which puts the lowest variable id first, before
      // decoding.
      var result = Signature.Decode3ByteAsciiSignature(ssig).GetNormalizedImage(width, height);
      return result;
    }

    private void ProcessCurrentStatus(string scommand)
    {
      int lpos = scommand.IndexOf("11.", StringComparison.Ordinal);
      if (lpos == -1)
        return;
      short result;
      // The two characters after "11." are the status code; if they do not parse, the status is
      // Undefined.
      if (!Int16.TryParse(scommand.Substring(lpos + 3, 2), out result))
        result = (int) DeviceStatus.Undefined;
      // Only WaitingForApproval raises an event, passing the text from three characters after the
      // code.
      if (result == (int) DeviceStatus.WaitingForApproval)
      {
        string messageString = scommand.Substring(lpos + 6);
        Logger.WriteToEventLog("(ecr#24) OnDeviceStatusChange (ProcessCurrentStatus)", false);
        OnDeviceStatusChangeEvent((DeviceStatus)result, messageString);
      }
    }

    #endregion Work with messages

    #endregion Protected, Private methods

    #region LRC

    private byte CalcLRC(byte[] command)
    {
      byte lrc = 0;
      // XORs every byte after STX, ETX included. For 02 31 35 03 the result is 0x31^0x35=0x04,
      // then 0x04^0x03=0x07.
      for (int i = 1; i <= command.Length - 1; i++)
        lrc = (byte)(lrc ^ command[i]);
      return lrc;
    }

    private byte[] AddLrc(byte[] command)
    {
      byte[] message = new byte[command.Length + 1];
      Buffer.BlockCopy(command, 0, message, 0, command.Length);
      // The LRC is appended after ETX, making the frame one byte longer.
      message[message.Length - 1] = CalcLRC(command);
      return message;
    }

    #endregion LRC

    #region Other

    private bool CheckIsDeviceInOperation()
    {
      if (_deviceIsInOperation)
        return true;
      // Queues an offline only when nothing else is pending, so there is something for the device
      // to answer.
      if (GetCommandQueueCount() == 0)
        SendOffline();
      // Polls once a second, up to 20 times, and stops early on the first incoming data.
      for (int time = 1; !_deviceIsInOperation && time <= 20; time++)
      {
        Thread.Sleep(1000);
      }
      return _deviceIsInOperation;
    }

    protected override void CancelAndClearQueue()
    {
      CancelAndClearQueue(true);  
    }

    private void CancelAndClearQueue(bool fireEvent)
    {
      CancelAndClearQueue(CancelReasons.UnexpectedData, fireEvent);
    }

    private void CancelAndClearQueue(CancelReasons reason, bool fireEvent)
    {
      lock (_commandQueueSync)
      {
        // Forces ready even while a command may be waiting for its ACK, so the offline queued next
        // goes out without the 2-second wait.
        _commandQueue.Clear();
      }
      _deviceIsReady = true; // allows to process next command from the queue
      SendOffline();
      if (fireEvent)
      {
        Logger.WriteToEventLog("(ecr#22) OnCancel (CancelAndClearQueue)");
        OnCancelEvent(reason, string.Empty);
      }
    }

    #region Commands support

    public void SendOnline()
    {
      Logger.WriteToEventLog("(ecr#10) SendOnline");
      ClearState();
      // Sends 01 followed by eight zeros; its ACK does not remove it from the queue, the device's
      // own 01 reply does.
      AddCommandToQueue(1.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");
    }

    public void SendReset()
    {
      Logger.WriteToEventLog("(ecr#10) SendReset");
      ClearState();
      // Queues 10 in CommandFormat; the device's 10 frame is what the tail section treats as a
      // cancel.
      AddCommandToQueue(10);
    }

    //Neither of the functions below reset any command queue!
    public override void SendOffline()
    {
      // A plain offline replaces any delayed one that is pending.
      _offlineDelayInSeconds = 0;
      _goOffline = false;
      Logger.WriteToEventLog("(ecr#11) SendOffline");
      ClearState();
      AddCommandToQueue((0).ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
      PinPadOffline = true;
    }

    public override void SendOffline(int delayInSeconds)
    {
      Logger.WriteToEventLog("(ecr#12) SendOffline(int delay)");
      // Zero or a negative delay falls through to an immediate offline; a positive delay only arms
      // the queue thread, which sends the offline once the queue has been idle that long.
      if (delayInSeconds > 0)
      {
        _goOffline = true;
        _offlineDelayInSeconds = delayInSeconds;
      }
      else
        SendOffline();
    }

    public void SendAmount(decimal amount)
    {

      Logger.WriteToEventLog("(ecr#13) SendAmount");

      // On a 21-character display only the title is shown, padded with spaces to 21: "TRANSACTION
      // AMOUNT:" is 19 characters, so 2 spaces are added. Wider displays show the amount too.
      if (DisplayChartsWidth == 21)
      {
        string blank = "";
        string title = "TRANSACTION AMOUNT:";
        //pad with spaces to hide the previously displayed string
        AddCommandToQueue("28.91000104" + title + blank.PadLeft(DisplayChartsWidth - title.Length, ' '));
      }
      else
      {
        String formattedAmount = "$" + amount.ToString("n", new CultureInfo("en-US"));
        AddCommandToQueue("28.91000104" + "TRANSACTION AMOUNT: " + formattedAmount);
      }

      string text = 13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture)
          + Convert.ToInt32(amount * 100).ToString(CultureInfo.InvariantCulture);
      // The amount itself always follows in cents, after the text line.
      AddCommandToQueue( text);
    }

    public void SendTotalAmount(decimal amount)
    {
      Logger.WriteToEventLog("(ecr#13) SendTotalAmount");

      // On the 21-character display the amount is right-aligned: "$1,234.50" (9 characters) gets
      // 12 leading spaces.
      if (DisplayChartsWidth == 21)
      {
        String formattedAmount = "$" + amount.ToString("n", new CultureInfo("en-US"));
        string title = "";
        //pad with spaces to hide the previously displayed string
        AddCommandToQueue("28.91000104" + title + formattedAmount.PadLeft(DisplayChartsWidth - title.Length, ' '));
      }
      else
      { 
        String formattedAmount = "$" + amount.ToString("n", new CultureInfo("en-US"));
        AddCommandToQueue("28.91000104" + "TOTAL DUE: " + formattedAmount);
      }

      string text =  13.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) 
        + Convert.ToInt32(amount * 100).ToString(CultureInfo.InvariantCulture);
      AddCommandToQueue(text);
    }
  

    private void SendTransactionTypeReturn()
    {
      Logger.WriteToEventLog("(ecr#14.1) SendTransactionTypeReturn");
      AddCommandToQueue(14.03m);
    }

    /// <summary>
    /// If the queue has not drained within 1 second, or the device is not ready, pending commands
    /// are dropped and the flags are forced, with _sendAck making the queue thread send one ACK.
    /// Then offline, the optional config, the transaction state and a payment restart are queued in
    /// that order.
    /// </summary>
    public void StartPayment(PaymentType pType, TransactionType tType,
      decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig)
    {
      Logger.WriteToEventLog("(ecr#14.2) SendPayment");
      NeedRemoveCard = false;
      Processing = false;
      if (!_onlineWaitHandle.WaitOne(1000)
          || !_deviceIsReady)
      {
        lock (_commandQueueSync)
        {
          _commandQueue.Clear();
        }
        _sendAck = true; // If there's ACK expected then it won't be sent any longer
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
      ReStartPayment();
      // With EMV turned off but EMV cards allowed, the payment type is also sent at once.
      if (!enableEmv & allowEmvCards)
      {
        SendPaymentType();
      }
    }

    public void SendConfig(bool enableEmv, bool allowEmvCards, PaymentType? pType = null)
    {
      Logger.WriteToEventLog("(ecr#31) SendConfig");
      ClearState();
      // Each setting is a "60." write with GS-separated group, index and value, and the queue
      // keeps them in this order.
      AddCommandToQueue("60.19\u001D7\u001D0"); //EMV contactless enabled = Yes (means "YES")
      if (enableEmv)
      {
        AddCommandToQueue("60.05\u001D2\u001D1"); //Reader type = MTMS

        AddCommandToQueue("60.19\u001D1\u001D1"); //Process Credit (65) and Signature (66) //Process Debit(64)
        // Each branch here queues both partial-bypass settings.
        if (pType.HasValue)
        {
          if (pType == PaymentType.Credit)
          {
            AddCommandToQueue("60.22\u001D1\u001D1"); // Partial bypass EMV Credit
            AddCommandToQueue("60.22\u001D2\u001D1"); // Partial bypass EMV Debit
          }          
          else if (pType == PaymentType.Debit)
          {
            AddCommandToQueue("60.22\u001D1\u001D1"); // Partial bypass EMV Credit
            AddCommandToQueue("60.22\u001D2\u001D1"); // Partial bypass EMV Debit
          }
        }
        else
        {
          AddCommandToQueue("60.22\u001D1\u001D1"); // Partial bypass EMV Credit
          AddCommandToQueue("60.22\u001D2\u001D1"); // Partial bypass EMV Debit
        }
      }
      else
      {
        if (allowEmvCards)
        {
          //Lane 3000 does not allow to use EMV cards when "EMV Disabled" (cONTACT EMV Enabled = NO)
          AddCommandToQueue("60.05\u001D2\u001D0"); //Reader type (should be 2)
        }
        else
        {
          AddCommandToQueue("60.05\u001D2\u001D1"); // CARD READER TYPE =MSR (to deny EMV cards)
        }
        AddCommandToQueue("60.19\u001D1\u001D0"); //Process Credit (65)  and Signature (66)        
      }
    }

    public void SendSignatureConfig(bool enableEmv, bool allowEmvCards, PaymentType? pType = null)
    {
      Logger.WriteToEventLog("(ecr#31) SendConfig");
      ClearState();
      if (enableEmv)
      {
        // Queues a single "61." read with group 91 and index 37; the other arguments do not change
        // what is sent.
        AddCommandToQueue("61.91\u001D37");
      }
    }

    private void HideHint()
    {
      // Called by the queue thread after about 5 s of idle; it sends the plain prompt only if a
      // hint is showing.
      if (_isHintShown)
      {
        ShowPrompt(false);
      }
    }

    private void Idle()
    {
      // After about 50 s of idle, any fallback state is cleared and the normal prompt is sent
      // again.
      if (EmvToMsrFallback || EmvFallbackCount > 0)
      {
        EmvFallbackCount = 0;
        EmvToMsrFallback = false;
        ShowPrompt(true);
      }
    }

    private void SendPrompt(
      string prompt,
      int num) // Prompt variable is used (should not be more than 25 symbols for Ingenico or 26 for Lane

    {
      // Sends "70" in ShortCommandFormat, then "TPROMPT", the prompt number, a comma and the text.
      string command = 70.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "TPROMPT" + num.ToString() + "," + prompt;
      AddCommandToQueue(command);
    }

    private void ShowPrompt(bool showHint)
    {
      if (!showHint)
        _isHintShown = false;
      // The fallback text beats the hint, and the hint appears only when showHint is true and
      // EmvFallbackCount is above zero.
      string command = "Insert, Swipe or Tap Card";
      if (EmvToMsrFallback)
        command = "Use Mag Stripe";
      else if (showHint)
      {
        OnShowHint(ref command);
      }
      SendPrompt(command, ((int)MessageForm.PrempFormA));
      SetStatus?.Invoke(6);
    }

    private void OnShowHint(ref string prompt)
    {
      // add new cases for more hints here
      if (EmvFallbackCount > 0)
      {
        _isHintShown = true;
        prompt = "Insert card in chip reader";
      }
    }

    private void ReStartPayment()
    {
      // Order on the queue: 01 start, prompt, the return type for credit returns, the amount line
      // and the total line.
      AddCommandToQueue(1.ToString(ShortCommandFormat, CultureInfo.InvariantCulture) + "00000000");
      NeedRemoveCard = false;
      ShowPrompt(true);
      if (IsCreditReturn())
        SendTransactionTypeReturn();
      SendAmount(TransactionAmount);
      SendTotalAmount(TransactionAmount);
    }

    public void SendTransactionResponse(TransactionResponse tranResponse)
    {
      SendTransactionResponse(tranResponse, true);
    }

    public void SendTransactionResponse(TransactionResponse tranResponse, bool sendOffline)
    {
      Logger.WriteToEventLog("(ecr#15) SendTransResponse");
      // Fields are '0', serial, '0', transaction number, "A?" or "N?", "100001", the local date as
      // yyMMdd, the text and FS; the serial and number come from the command-50 reply.
      var sb = new StringBuilder();
      bool approved = tranResponse == TransactionResponse.Approved;
      sb.Append('0');
      sb.Append(TerminalSerialNumber); //Serial number
      sb.Append('0');
      sb.Append(TransactionNumber); //Invoice number
      sb.Append(approved ? "A?" : "N?"); //Response flag
      sb.Append(100001);
      sb.Append(DateTime.Now.ToString("yyMMdd")); //Date
      sb.Append(approved ? "Approved" : "Declined"); //Response Text
      sb.Append('\x1C');
      AddCommandToQueue(sb.ToString());

      if (sendOffline)
      {
        SendOffline(3);
      }
    }

    public void SendEmvTransactionResponse(TransactionResponse tranResponse, string emvData)
    {
      // A credit split return gets the plain response with no EMV data and a 3-second offline.
      // Unless the result is UnableToGoOnline, the card's removal then ends the payment instead of
      // restarting it.
      if (IsCreditSplitReturn())
      {
        SendTransactionResponse(tranResponse, false);
        // as we send no emv data on first return.
        if (tranResponse != TransactionResponse.UnableToGoOnline)
        {
          OfflineAfterCardRemoved = true;
          PaymentStarted = false;
          ChipError = false;
        }
        SendOffline(3);
        return;
      }

      Logger.WriteToEventLog("(ecr#15) SendEmvTransResponse");
      var sb = new StringBuilder();
      sb.Append("33.04.0000");
      if (!string.IsNullOrEmpty(emvData))
      {
        List<Tuple<string, string, string>> resTags = TlvUtils.ParseTlv(emvData);
        if (resTags.Count > 0)
        {
          // The host's tags are written in the order AuthResEmvTags gives, each as "T" tag ":"
          // length ":h" value after an FS.
          foreach (Tuple<string, string, string> tag in TlvUtils.GetTagSequence(resTags, AuthResEmvTags))
          {
            sb.Append('\x1C');
            sb.AppendFormat("T{0}:{1}:h{2}", tag.Item1, tag.Item2, tag.Item3);
          }
        }
      }
      else
      {
        sb.Append('\x1C');
        switch (tranResponse)
        {
          case TransactionResponse.Approved:
          {
            sb.Append("T8A:02:h3030");
            break;
          }
          case TransactionResponse.Declined:
          {
            // Should be ARPC processing failed/Transaction declined by issuer. All cards should understand "Declined"
            sb.Append("T8A:02:h3035");
            break;
          }
          case TransactionResponse.UnableToGoOnline:
          {
            // Should be "Transaction declined due to terminal + card configuration mismatch"/ARPC processing failed...
            sb.Append("T8A:02:h5A33");
            sb.Append('\x1C');
            sb.Append("T9F10:05:h0000000001");
            break;
          }
          default:
            break;
        }
      }


      AddCommandToQueue(sb.ToString());
      // A decline with host EMV data and an online PIN also queues 15.0 and ends the payment, so a
      // card removal does not restart it.
      if (tranResponse == TransactionResponse.Declined && !string.IsNullOrEmpty(emvData) && OnlinePin)
      {
        AddCommandToQueue(15.0m);
        this.PaymentStarted = false; 
      }

    }

    public void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio)
    {
      Logger.WriteToEventLog("(ecr#16) SendSignatureRequest");
      // Skipped while a card removal is pending.
      if (NeedRemoveCard)
      {
        return;
      }
      if (IsRequiredSignatureCapture || _forceRequestSignature)
      {
        // The dimensions are stored for GetSignatureImage, and any delayed offline is cancelled so
        // it cannot interrupt capture. The offline frame comes first, then 20.
        _baseSignatureWidth = sigwidth;
        _baseSignatureHeight = sigheight;
        _bigSignatureScaleRatio = scaleratio;

        _offlineDelayInSeconds = 0;
        _goOffline = false;
        AddCommandToQueue((0).ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
        AddCommandToQueue(20.ToString(ShortCommandFormat));
      }
    }

    /// <summary>
    /// Same as the conditional version, but sends the request even when no signature is required or
    /// a card removal is pending.
    /// </summary>
    public void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio)
    {
      Logger.WriteToEventLog("(ecr#16) SendSignatureRequest");
      _baseSignatureWidth = sigwidth;
      _baseSignatureHeight = sigheight;
      _bigSignatureScaleRatio = scaleratio;

      _offlineDelayInSeconds = 0;
      _goOffline = false;
      AddCommandToQueue((0).ToString(OfflineCommandFormat, CultureInfo.InvariantCulture));
      AddCommandToQueue(20.ToString(ShortCommandFormat));
    }

    public void SendDisplayCustomFormRequest(string formName)
    {
      Logger.WriteToEventLog("(ecr#24) SendDisplayCustomFormRequest");
      // The form name is upper-cased; replies starting "24.0C" and "24.0S" trigger the signature
      // and SSN requests.
      AddCommandToQueue(24.ToString(ShortCommandFormat) + formName.ToUpper());
    }

    public void SendSsnInputRequest()
    {
      SendClearDisplay();
      Logger.WriteToEventLog("(ecr#24) SendSSNInputRequest");
      // The display is cleared first; the reply comes back as a "21." frame handled in the tail
      // section.
      AddCommandToQueue(21.00010205m.ToString(LongCommandFormat, CultureInfo.InvariantCulture) + "input.K3Z");
    }

    public void SendStopSignatureCaptureProcess()
    {
      SendClearDisplay();
      Logger.WriteToEventLog("(ecr#17) SendStopSignatureCaptureProcess");
      // Command-50 replies are ignored until another reply re-enables them.
      AllowedToProcessCommand50 = false;
      AddCommandToQueue(15.1m); // stopped signature; back is pressed
    }

    public void SendClearDisplay()
    {
      AddCommandToQueue(15.8m);
    }
    #endregion Commands support


    #region PinPadHelper
    public void SendCommand(decimal code)
    {
      SendCommand(code.ToString(CommandFormat, CultureInfo.InvariantCulture));
    }

    public void SendCommand(string strCommand)
    {
      Logger.WriteToEventLog("(ecr#25) SendCommand");
      // Each SendCommand overload resets state with ClearState before queuing.
      ClearState();
      AddCommandToQueue(strCommand);
    }

    public void SendCommand(byte[] command)
    {
      Logger.WriteToEventLog("(ecr#26) SendCommand");
      ClearState();
      AddCommandToQueue(command);
    }

    public void CancelOperation(bool stop)
    {
      // Clears the queue and sends offline without a cancel event; stop also ends the payment, so
      // a card removal will not restart it.
      CancelAndClearQueue(false);
      if (stop)
        PaymentStarted = false;
    }
    #endregion PinPadHelper



    #endregion Other

    #region Obsolete protected methods

    protected override void ClosePort()
    {
      Port.Close();
    }

    public override bool IsPortOpen
    {
      // False after Disconnect, which nulls Port.
      get { return Port != null && Port.IsOpen; }
    }

    #endregion Obsolete protected methods
  }
}
