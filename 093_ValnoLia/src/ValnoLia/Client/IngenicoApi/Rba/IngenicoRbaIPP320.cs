/*
 * Sets up the shared RBA device base for a terminal on a serial port. The constructor stores the
 * COM settings, and the CreatePort override uses them to build the port. No signature callback is
 * passed to the base, signature capture is turned off, and the display width is set to 21.
 */
using System;
using ValnoLia.Client.IngenicoApi.Interfaces;

namespace ValnoLia.Client.IngenicoApi.Rba
{
    public class IngenicoRbaIPP320 : IngenicoRbaApi
    {
        private readonly string _portName;
        private readonly int _comBaudRate;
        private readonly string _comParity;
        private readonly float _comStopBits;
        private readonly int _comDataBits;
        private readonly int _comWriteReadTimeout;
        public IngenicoRbaIPP320(string port,
                                 CardDataReceived cardDataReceived,
                                 TransactionCanceled canceled,
                                 DeviceStatusChanged statusChanged,
                                 int comBaudRate,
                                 string comParity,
                                 float comStopBits,
                                 int comDataBits,
                                 int comWriteReadTimeout,
                                 PinPadActivityLog absLogger
        ) : base(cardDataReceived, canceled, null, statusChanged, absLogger)
        {
            // Colons are removed, so "COM3:" becomes "COM3"; a null port throws here.
            _portName = port.Replace(":", "");
            _comBaudRate = comBaudRate;
            _comParity = comParity;
            _comStopBits = comStopBits;
            _comDataBits = comDataBits;
            _comWriteReadTimeout = comWriteReadTimeout;
            CommunicationPortType = CommunicationPortType.ComPort;
            DisplayChartsWidth = 21;
            SupportsSignatureCapture = false;
        }
        protected override void CreatePort()
        {
            // Every COM setting comes from the constructor and is fixed for the object's lifetime.
            Port.CreateComPort(_portName, _comBaudRate, _comParity, _comStopBits, _comDataBits, _comWriteReadTimeout);
        }
    }
}
