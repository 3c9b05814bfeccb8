/*
 * Hides either a serial port or a USB HID device behind one send and receive surface, with the
 * kind fixed by the Type given to the constructor. A caller constructs it, calls CreateComPort or
 * CreateHid to match that Type, then calls Open and Write. Bytes from either device go to the
 * DataReceived callback, and a failed write reports through the TransactionCanceled callback and
 * closes the port. Close clears both callbacks and releases the device, and it runs from Dispose
 * and from the finalizer.
 */
using System;
using System.IO.Ports;
using System.Text;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.UsbLibrary;

namespace ValnoLia.Client.IngenicoApi
{
    internal class CommunicationPort : IDisposable
    {
        private readonly PinPadActivityLog _logger;
        private SerialPort _comPort;
        private SpecifiedDevice _hid;
        /// <summary>
        /// Both callbacks are set only by the constructor and cleared by Close, so after the first
        /// Close this instance never notifies the caller again.
        /// </summary>
        private TransactionCanceled _onCancel;
        private DataReceived _onDataReceived;

        public CommunicationPort(CommunicationPortType type, TransactionCanceled сanceled, DataReceived received, PinPadActivityLog absLogger)
        {
            _logger = absLogger;
            _logger.WriteToEventLog("(cc#1) CommunicationController Constructor 1");

            Type = type;
            _onCancel = сanceled;
            _onDataReceived = received;
        }

        public void Dispose()
        {
            _logger.WriteToEventLog("(cc#2.1) Dispose()");
            Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each device accessor throws when asked for the kind of device this instance was not
        /// constructed with.
        /// </summary>
        public SerialPort ComPort
        {
            get
            {
                if (Type != CommunicationPortType.ComPort)
                {
                    throw new Exception("Wrong type of device communication controller");
                }
                return _comPort;
            }
        }

        public SpecifiedDevice Hid
        {
            get
            {
                if (Type != CommunicationPortType.Hid)
                {
                    throw new Exception("Wrong type of device communication controller");
                }

                return _hid;
            }
        }

        public CommunicationPortType Type { get; private set; }

        /// <summary>
        /// For a serial port, open means the port exists and reports open. For any other Type, open
        /// means a HID device was found; that check reads Hid, which throws unless Type is Hid.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (Type == CommunicationPortType.ComPort)
                {
                    return (_comPort != null) && _comPort.IsOpen;
                }
                return Hid != null;
            }
        }

        /// <summary>
        /// Drops the first two bytes of each HID packet and passes on the rest, so a 5-byte packet
        /// yields 3 bytes.
        /// </summary>
        private void HID_OnDataReceived(byte[] data)
        {
            byte[] retBuf = data;
            // response packet is smaller than 3 bytes
            if (retBuf.Length < 3)
            {
                return;
            }
            byte[] tmp = new byte[retBuf.Length - 2];
            Array.Copy(retBuf, 2, tmp, 0, tmp.Length);

            if (_onDataReceived != null)
            {
                _onDataReceived(tmp);
            }
        }

        ~CommunicationPort()
        {
            _logger.WriteToEventLog("(cc#2) ~CommunicationController()");
            Close();
        }

        /// <summary>
        /// Builds the serial port but does not open it, so Open must follow. Bad settings fall back
        /// instead of failing: unknown parity text becomes None, stop bits other than 1, 1.5 or 2
        /// become One, a baud rate under 75 becomes 19200, and data bits outside 4 to 8 become 8.
        /// </summary>
        public void CreateComPort(string portName, int comBaudRate, string comParity, float comStopBits, int comDataBits, int comWriteReadTimeout)
        {
            _logger.WriteToEventLog("(cc#3) CreateCOMPort 1");

            string comParityTrimmed = comParity.Trim().ToUpper();
            Parity parity;
            if (comParityTrimmed == "NONE")
            {
                parity = Parity.None;
            }
            else if (comParityTrimmed == "EVEN")
            {
                parity = Parity.Even;
            }
            else if (comParityTrimmed == "ODD")
            {
                parity = Parity.Odd;
            }
            else if (comParityTrimmed == "MARK")
            {
                parity = Parity.Mark;
            }
            else if (comParityTrimmed == "SPACE")
            {
                parity = Parity.Space;
            }
            else
            {
                parity = Parity.None;
            }

            StopBits stopBits;

            // Stop bits arrive as a float, so each candidate is matched with a tolerance rather
            // than by equality.
            if (Math.Abs(comStopBits - 1.0) < float.Epsilon)
            {
                stopBits = StopBits.One;
            }
            else if (Math.Abs(comStopBits - 1.5) < float.Epsilon)
            {
                stopBits = StopBits.OnePointFive;
            }
            else if (Math.Abs(comStopBits - 2.0) < float.Epsilon)
            {
                stopBits = StopBits.Two;
            }
            else
            {
                stopBits = StopBits.One;
            }

            // The timeout argument is in seconds and is used for both reads and writes: 3 gives
            // 3000 ms, and anything under 1 gives 5000 ms.
            int timeOutTotal = (comWriteReadTimeout < 1 ? 5000 : comWriteReadTimeout * 1000);

            _comPort = new SerialPort(portName, (comBaudRate < 75) ? 19200 : comBaudRate, parity, (comDataBits < 4 || comDataBits > 8) ? 8 : comDataBits, stopBits)
            {
                Encoding = Encoding.ASCII,
                WriteTimeout = timeOutTotal,
                ReadTimeout = timeOutTotal
            };
            _comPort.DataReceived += COMPort_OnDataReceived;
            _logger.WriteToEventLog("(cc#4) CreateCOMPort 2");
        }

        public void CreateHid(int usbVendorId, int usbProductId)
        {
            _logger.WriteToEventLog("(cc#5) CreateHID - Begin");

            // A lookup that throws is treated like a device that is not found: _hid stays null and
            // IsOpen reports false.
            try
            {
                _hid = SpecifiedDevice.FindSpecifiedDevice(usbVendorId, usbProductId);
            }
            catch
            {
                _hid = null;
            }
            _logger.WriteToEventLog(string.Format("({0}) CreateHID - End: USBVendorID={1} USBProductID={2}", (_hid != null) ? "OK" : "Not found", usbVendorId, usbProductId));

            if (_hid == null)
            {
                return;
            }

            Hid.DataRecievedCallback = HID_OnDataReceived;
        }

        public bool Open()
        {
            _logger.WriteToEventLog("(cc#6) Open()");

            // A HID device has no separate open step, so Open only reports whether CreateHid found
            // one.
            if (Type != CommunicationPortType.ComPort)
            {
                return IsOpen;
            }
            return OpenComPort();
        }

        public void Close()
        {
            _logger.WriteToEventLog("(cc#7) Close 1");

            // The callbacks are cleared first, so no notification reaches the caller while the
            // device is torn down.
            _onCancel = null;
            _onDataReceived = null;

            if (_comPort != null)
            {
                _comPort.DataReceived -= COMPort_OnDataReceived;
                // A failing close is logged and swallowed. The port reference is dropped either
                // way, so CreateComPort must run again before the next Open.
                try
                {
                    if (_comPort.IsOpen)
                    {
                        _comPort.Close();
                    }
                }
                catch (Exception ex)
                {
                    _logger.WriteToEventLog(string.Format("(cc#7.1) Error: {0}, StackTrace: {1}", ex.Message, ex.StackTrace));
                }
                _comPort = null;
            }

            if (_hid != null)
            {
                _hid.Dispose();
                _hid = null;
            }

            _logger.WriteToEventLog("(cc#8) Close 2");
        }

        public void Write(byte[] command)
        {
            // Logging happens before the open check, so a write to a closed port is still logged,
            // but nothing is sent.
            _logger.WriteToEventLog("(cc#9) Writing\nCommand: " + Encoding.ASCII.GetString(command), false);

            if (!IsOpen)
            {
                return;
            }
            try
            {

                if (Type == CommunicationPortType.ComPort)
                {
                    _comPort.Write(command, 0, command.Length);
                }
                else if (Type == CommunicationPortType.Hid)
                {
                    WriteToHid(command);
                }
            }
            catch (Exception ex)
            {
                // Any send failure reaches the caller as an unexpected-error cancellation with the
                // exception message, and the port is then closed.
                if (_onCancel != null)
                {
                    _onCancel(CancelReasons.UnexpectedError, ex.Message);
                }
                Close();
            }
        }

        /// <summary>
        /// Sends the command as 32-byte packets: the byte 2, the chunk length 30, and 30 data
        /// bytes, zero-padded at the end. The packet count is the number of whole 30-byte chunks
        /// plus one. So 45 bytes give 2 packets with 15 padding bytes, and 60 bytes give 3 packets,
        /// the last all zeros. One send buffer is refilled for every packet.
        /// </summary>
        private void WriteToHid(byte[] data)
        {
            int step = 30;
            int packNum = Convert.ToInt32(Math.Truncate((decimal)data.Length / step)) + 1;

            byte[] tmpBuf = new byte[packNum * step];
            Array.Copy(data, 0, tmpBuf, 0, data.Length);

            byte[] sendBuf = new byte[step + 2];

            for (int i = 0; i < packNum; i++)
            {
                Array.Copy(tmpBuf, i * step, sendBuf, 2, step);
                sendBuf[0] = 2;
                sendBuf[1] = Convert.ToByte(step);

                _hid.SendData(sendBuf);
            }
        }

        private bool OpenComPort()
        {
            _logger.WriteToEventLog("(cc#10) OpenCOMPort 1");

            // Returns false without side effects when this is not a serial instance or
            // CreateComPort has not run.
            if (Type != CommunicationPortType.ComPort || _comPort == null)
            {
                return false;
            }

            try
            {
                _comPort.Open();
            }
            catch
            {
                // A failed open goes through Close, so the port must be created again and the
                // callbacks stay cleared.
                Close();
                return false;
            }

            _logger.WriteToEventLog("(cc#11) OpenCOMPort 2");
            return IsOpen;
        }

        /// <summary>
        /// Runs on the serial port's event thread. It reads only the bytes buffered at that moment,
        /// so one device message may arrive over several calls, each passed on by itself. A read
        /// error drops the data without notice.
        /// </summary>
        private void COMPort_OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            _logger.WriteToEventLog("(cc#12) COMPort_OnDataReceived", false);

            // The field is copied to a local so that a concurrent Close setting it to null cannot
            // cause a null reference here. A port closed underneath makes the read throw, which
            // the catch absorbs.
            SerialPort port = _comPort;
            if (port == null)
            {
                return;
            }

            byte[] buffer;
            try
            {
                int count = port.BytesToRead;
                buffer = new byte[count];
                port.Read(buffer, 0, count);
            }
            catch (Exception)
            {
                return;
            }

            // The callback is copied for the same reason, since Close may clear it at any moment.
            DataReceived received = _onDataReceived;
            if (received != null)
            {
                received(buffer);
            }
        }
    }
}
