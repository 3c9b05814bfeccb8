namespace ValnoLia.Client.IngenicoECR
{
    using ValnoLia.Client.IngenicoECR.Interfaces;

    /// <summary>
    /// Ingenico commnication with device by COM port
    /// </summary>
    public class IngenicoECR_i3070 : IngenicoECR
    {
        /// <summary>
        /// Port
        /// </summary>
        private string _PortName;
        /// <summary>
        /// COM-port Baud rate
        /// </summary>
        private int _COMBaudRate;
        /// <summary>
        /// COM-port Parity bit
        /// </summary>
        private string _COMParity;
        /// <summary>
        /// COM-port Stop bits
        /// </summary>
        private float _COMStopBits;
        /// <summary>
        /// COM-port Data bits
        /// </summary>
        private int _COMDataBits;
        /// <summary>
        /// COM-port read-write time-out
        /// </summary>
        private int _COMWriteReadTimeout;

        /// <summary>
        /// Initializes a new instance of the <see cref="IngenicoECR_i3070" /> class.
        /// </summary>
        /// <param name="port">Port name on which the device is bind</param>
        /// <param name="CardDataReceived">Card data received event handler</param>        
        /// <param name="Canceled">Transaction canceled event handler</param>
        /// <param name="StatusChanged">Device status changed event handler</param>        
        /// <param name="COMBaudRate">COM-port Baud rate</param>
        /// <param name="COMParity">COM-port Parity bit</param>
        /// <param name="COMStopBits">COM-port Stop bits</param>
        /// <param name="COMDataBits">COM-port Data bits</param>
        /// <param name="COMWriteReadTimeout">COM-port read-write time-out</param>
        public IngenicoECR_i3070(string port, CardDataReceived CardDataReceived, 
            TransactionCanceled Canceled, DeviceStatusChanged StatusChanged,
            int COMBaudRate, string COMParity, float COMStopBits, int COMDataBits, int COMWriteReadTimeout, PinPadActivityLog AbsLogger)
            : base(CardDataReceived, Canceled, null, StatusChanged, AbsLogger)
        {
            // Colons are stripped so a name given as "COM1:" becomes "COM1" before it reaches the
            // serial port.
            _PortName = port.Replace(":", "");

            // The serial settings are only stored here; the port is built from them later, when
            // CreatePort runs.
            _COMBaudRate = COMBaudRate;
            _COMParity = COMParity;
            _COMStopBits = COMStopBits;
            _COMDataBits = COMDataBits;
            _COMWriteReadTimeout = COMWriteReadTimeout;

            // This model talks over a serial port, fits 21 characters per display line and has no
            // signature capture, so the base class gets no SignatureReceived handler.
            communicationPortType = CommunicationPortType.COMPort;
            displayChartsWidth = 21;
            supportsSignatureCapture = false;
        }

        /// <summary>
        /// Create port
        /// </summary>
        protected override void CreatePort()
        {
            // Called through the override rather than from the constructor, so the stored settings
            // are always assigned before the port is built.
            Port.CreateCOMPort(_PortName, _COMBaudRate, _COMParity, _COMStopBits, _COMDataBits, _COMWriteReadTimeout);
        }
    }
}
