/*
 * Gives a pin-pad one connection object that runs over either a serial port or a USB HID device,
 * with the kind fixed at construction. A caller builds it with the cancel and data callbacks and a
 * logger. It then calls CreateCOMPort or CreateHID to make the device, then Open, then Write.
 * Bytes from either transport reach the data callback; HID packets have their two-byte header
 * stripped first. Close detaches the callbacks and releases the device, and a failed write reports
 * a cancellation and then closes.
 */
using System;
using System.Text;
using System.IO.Ports;
using ValnoLia.Client.IngenicoECR.Interfaces;
using ValnoLia.Client.UsbLibrary;
using System.Collections.Generic;

namespace ValnoLia.Client.IngenicoECR {
    internal class CommunicationPort : IDisposable {
        #region Declare variables

        private SerialPort _COMPort;
        private SpecifiedDevice _HID;
        private CommunicationPortType _Type;

        /// <summary>
        /// Close appends each serial port it closes to this static list, so the process keeps a
        /// reference to every closed port; nothing here removes entries.
        /// </summary>
        private static List<SerialPort> _portsToNotToDispose = new List<SerialPort>();     

        private TransactionCanceled OnCancel;//Событие об отмене транзакции
        private DataReceived OnDataReceived;//Событие о получении данных
        private PinPadActivityLog Logger;

        #endregion

        #region Properties

        /// <summary>
        /// SerialPort communication port
        /// </summary>
        public SerialPort COMPort {
            get {
                // Throws whenever the type differs, even if a serial port was created, so callers
                // must match the constructor's type.
                if(Type != CommunicationPortType.COMPort) throw new Exception("Wrong type of device communication controller");
                return _COMPort;
            }
        }

        /// <summary>
        /// HID communication port
        /// </summary>
        public SpecifiedDevice HID {
            get {
                if(Type != CommunicationPortType.HID) throw new Exception("Wrong type of device communication controller");
                return _HID;
            }
        }

        /// <summary>Тип порта</summary>
        public CommunicationPortType Type {
            get { return _Type; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор контроллера коммуникаций с устройством
        /// </summary>
        /// <param name="type">Тип порта</param>
        /// <param name="Canceled">Событие об отмене транзакции</param>
        /// <param name="Received">Событие о получении данных</param>
        public CommunicationPort(CommunicationPortType type, TransactionCanceled Canceled, DataReceived Received, PinPadActivityLog AbsLogger) {
            // The logger is used immediately, so a null logger fails here. No device exists until
            // CreateCOMPort or CreateHID runs.
            Logger = AbsLogger;
            Logger.WriteToEventLog("(cc#1) CommunicationController Constructor 1");
            _Type = type;
            OnCancel = Canceled;
            OnDataReceived = Received;
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Dispose and the finalizer both end in Close; suppressing finalization stops Close and
        /// its logging from running a second time.
        /// </summary>
        public void Dispose() {
            Logger.WriteToEventLog("(cc#2.1) Dispose()");
            Close();
            GC.SuppressFinalize(this);
        }

        ~CommunicationPort() {
            Logger.WriteToEventLog("(cc#2) ~CommunicationController()");
            Close();
        }

        #endregion

        #region Public functions

        #region CreateCOMPort

        /// <summary>
        /// Установка параметров подключения для COM-порта
        /// </summary>
        /// <param name="PortName">Имя порта</param>
        /// <param name="COMBaudRate">Скорость потока</param>
        /// <param name="COMParity">Контроль четности</param>
        /// <param name="COMStopBits">Стоп-биты</param>
        /// <param name="COMDataBits">Биты данных</param>
        /// <param name="COMWriteReadTimeout">Таймаут ответа от считывателя, в секундах</param>
        public void CreateCOMPort(string PortName, int COMBaudRate, string COMParity, float COMStopBits, int COMDataBits, int COMWriteReadTimeout) {
            Logger.WriteToEventLog("(cc#3) CreateCOMPort 1");

            //Parity bits
            string COMParityStr = COMParity.Trim().ToUpper();

            Parity COMParityValue;//Parity - бит контроля четности
            // The text was trimmed and upper-cased, so " even " selects Even; any unrecognised
            // text falls back to None.
            if(COMParityStr == "NONE") COMParityValue = Parity.None;
            else if(COMParityStr == "EVEN") COMParityValue = Parity.Even;
            else if(COMParityStr == "ODD") COMParityValue = Parity.Odd;
            else if(COMParityStr == "MARK") COMParityValue = Parity.Mark;
            else if(COMParityStr == "SPACE") COMParityValue = Parity.Space;
            else COMParityValue = Parity.None;

            StopBits COMStopBitsValue;//Ставим стоп-биты
            // Exact float comparisons work because 1, 1.5 and 2 are exactly representable; any
            // other value, such as 0, becomes one stop bit.
            if(COMStopBits == 1) COMStopBitsValue = StopBits.One;//1 бит
            else if(COMStopBits == 1.5) COMStopBitsValue = StopBits.OnePointFive;//полтора бита
            else if(COMStopBits == 2) COMStopBitsValue = StopBits.Two;//2 бита
            else COMStopBitsValue = StopBits.One;//1 бит

            //инициализируем SerialPort
            _COMPort = new SerialPort(PortName,
                COMBaudRate < 75 ? 19200 : COMBaudRate,
                COMParityValue,
                COMDataBits < 4 || COMDataBits > 8 ? 8 : COMDataBits,
                COMStopBitsValue);
            // The port above already replaced a baud rate below 75 with 19200 and data bits
            // outside 4 to 8 with 8.
            _COMPort.Encoding = Encoding.ASCII;
            // The timeout arrives in seconds; 3 becomes 3000 ms, and anything below 1 becomes 5000
            // ms. Reads use the same value.
            _COMPort.WriteTimeout = COMWriteReadTimeout < 1 ? 5 * 1000 : COMWriteReadTimeout * 1000;
            _COMPort.ReadTimeout = _COMPort.WriteTimeout;
            // The handler is attached now, but the port stays closed until Open is called.
            _COMPort.DataReceived += COMPort_OnDataReceived;
            Logger.WriteToEventLog("(cc#4) CreateCOMPort 2");
        }

        #endregion

        #region CreateHID

        /// <summary>
        /// Создать HID-устройство
        /// </summary>
        /// <param name="USBVendorID">Номер идентификатора поставщика</param>
        /// <param name="USBProductID">Номер идентификатора устройства</param>
        public void CreateHID(int USBVendorID, int USBProductID) {
            Logger.WriteToEventLog("(cc#5) CreateHID - Begin");
            try {
                // A lookup that throws is treated like a device that was not found; _HID stays
                // null and IsOpen reports false.
                _HID = SpecifiedDevice.FindSpecifiedDevice(USBVendorID, USBProductID);
            } catch { 
                _HID = null;
            }  

            Logger.WriteToEventLog(String.Format(
                "({0}) CreateHID - End: USBVendorID={1} USBProductID={2}",
                _HID != null ? "OK" : "Not found",
                USBVendorID,
                USBProductID));

            if (_HID == null) return;
            // The receive callback is wired only when a device was found.
            HID.DataRecievedCallback = HID_OnDataReceived;
        }

        #endregion

        #region Open

        /// <summary>
        /// Создать подключение
        /// </summary>
        /// <returns>Результат создания подключения</returns>
        public bool Open() {
            Logger.WriteToEventLog("(cc#6) Open()");
            // For HID nothing is opened; the result only says whether CreateHID found a device.
            if(Type != CommunicationPortType.COMPort) return IsOpen;
            return OpenCOMPort();
        }

        #endregion

        #region Close

        /// <summary>
        /// Закрыть подключение
        /// </summary>
        public void Close() {
            Logger.WriteToEventLog("(cc#7) Close 1");
            // Callbacks are cleared first, so events raised during or after closing are dropped.
            // They are set only in the constructor, so a closed object never delivers data or
            // cancellations again, even if recreated.
            OnCancel = null;//Отключаем назначенные события
            OnDataReceived = null;

            if(_COMPort != null) {
                _COMPort.DataReceived -= COMPort_OnDataReceived;
                // A failure while closing is logged and swallowed, so the HID cleanup below still
                // runs.
                try{ 
                    if (_COMPort.IsOpen) _COMPort.Close();
                } catch (Exception e) {
                    Logger.WriteToEventLog(String.Format("(cc#7.1) Error: {0}, StackTrace: {1}",  e.Message, e.StackTrace));
                }
                _portsToNotToDispose.Add(_COMPort);
                _COMPort = null;
            }

            if(_HID != null) {
                _HID.Dispose();
                _HID = null;
            }

            Logger.WriteToEventLog("(cc#8) Close 2");
        }

        #endregion

        #region IsOpen

        /// <summary>
        /// Проверка существования подключения
        /// </summary>
        /// <returns>Результат проверки подключения</returns>
        public bool IsOpen {
            get {
                bool Opened = false;

                if(Type == CommunicationPortType.COMPort) {
                    Opened = _COMPort != null && _COMPort.IsOpen;
                } else {
                    // For HID, "open" means a device was found, not that a live connection was
                    // checked.
                    Opened = HID != null;
                }
                return Opened;
            }
        }

        #endregion

        #region Write functions

        /// <summary>
        /// Отправка команды в терминал
        /// </summary>
        /// <param name="command">Команда в ASCII-представлении</param>
        public void Write(byte[] command) {
            // The command is logged before the open check; when the port is not open, the write is
            // silently skipped.
            Logger.WriteToEventLog("(cc#9) Writing\nCommand: " + Encoding.ASCII.GetString(command), false);
            if(!IsOpen) return;
            try{
                if(Type == CommunicationPortType.COMPort)
                    _COMPort.Write(command, 0, command.Length);
                else if(Type == CommunicationPortType.HID)
                    WriteToHID(command);
            }catch (Exception exp) {

                // The cancellation is raised before Close, because Close nulls OnCancel.
                if (OnCancel != null)
                    OnCancel(CancelReasons.UnexpectedError, exp.Message);

                Close();
            }
        }
        #endregion

        #region WriteToHID

        private void WriteToHID(byte[] data) {
            const int UsableSpace = 30;
            // Packet count is the length divided by 30, rounded down, plus one. 45 bytes gives 2
            // packets over a 60-byte zero-padded buffer. Exactly 30 bytes also gives 2, the second
            // all zeros. An empty command gives one zero packet.
            int NumberOfMessages = Convert.ToInt32( Math.Truncate( (decimal)data.Length / (decimal)UsableSpace ) ) + 1;

            byte[] HIDCommand = new byte[ NumberOfMessages * UsableSpace ];
            Array.Copy(data, 0, HIDCommand, 0, data.Length);

            //Send "packages" consisting of 0x02, usable space size and the message
            byte[] FinalHIDCommand = new byte[UsableSpace + 2];
            // Each 32-byte packet is 0x02, the value 30, then a 30-byte slice. One array is
            // reused, and its header is rewritten before every send. The length byte is 30 even
            // for a padded final slice.
            for(int i = 0; i < NumberOfMessages; i++) {
                Array.Copy(HIDCommand, i * UsableSpace, FinalHIDCommand, 2, UsableSpace);
                FinalHIDCommand[0] = 0x02;
                FinalHIDCommand[1] = Convert.ToByte(UsableSpace);
                _HID.SendData(FinalHIDCommand);
            }
        }
        #endregion

        #endregion

        #region Private functions

        /// <summary>
        /// Создать подключение к COM-порту
        /// </summary>
        /// <returns>Результат создания подключения</returns>
        private bool OpenCOMPort() {
            Logger.WriteToEventLog("(cc#10) OpenCOMPort 1");
            // Returns false when the type is HID or CreateCOMPort was never called.
            if(Type != CommunicationPortType.COMPort || _COMPort == null) return false;

            try {
                _COMPort.Open();
            } catch {
                // A failed open runs Close, which discards the port, so a retry needs
                // CreateCOMPort again.
                Close();
                return false;
            }

            Logger.WriteToEventLog("(cc#11) OpenCOMPort 2");
            return IsOpen;
        }
        #endregion

        #region COM port events handling
        /// <summary>
        /// На событие COMPort.OnDataReceived
        /// </summary>
        private void COMPort_OnDataReceived(object sender, SerialDataReceivedEventArgs e) {
            Logger.WriteToEventLog("(cc#12) COMPort_OnDataReceived", false);
            // The field is copied to a local so a concurrent Close nulling _COMPort cannot break
            // this handler, which SerialPort raises on a secondary thread.
            SerialPort port = _COMPort;
            if(port == null) return;

            byte[] CheckBuffer;
            try {
                // Only the bytes available at this moment are read. A response may arrive over
                // several events, each delivered as its own chunk, and a failed read drops its
                // chunk.
                int ResponseLength = port.BytesToRead;

                CheckBuffer = new byte[ResponseLength];
                port.Read(CheckBuffer, 0, ResponseLength);
            } catch (Exception) {
                return;
            }

            // The delegate is copied so a Close between the null check and the call cannot null
            // it.
            DataReceived received = OnDataReceived;
            if(received != null)
                received(CheckBuffer);
        }
        private void HID_OnDataReceived(byte[] data) {
            
            // Packets of two bytes or fewer carry no payload after the header and are ignored.
            if(data.Length < 3)
                return;

            // The length byte in data[1] is not used; everything after the two-byte header,
            // including padding, is passed on.
            byte[] ResponseBuffer = new byte[data.Length - 2];
            //Copy the actual response, stripping the redundant 0x02 and packet length
            Array.Copy(data, 2, ResponseBuffer, 0, ResponseBuffer.Length);

            if(OnDataReceived != null)
                OnDataReceived(ResponseBuffer);
        }

        #endregion

    }
}
