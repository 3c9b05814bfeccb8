/*
 * Sets up the shared RBA device base for a USB HID terminal identified by vendor and product IDs.
 * Unlike the serial model, it passes the signature callback through and enables signature capture.
 * Its display width is 39.
 */
using ValnoLia.Client.IngenicoApi.Interfaces;

namespace ValnoLia.Client.IngenicoApi.Rba
{
    public class IngenicoRbaIsc250 : IngenicoRbaApi
    {
        private readonly int _usbVendorId;
        private readonly int _usbProductId;
        public IngenicoRbaIsc250(CardDataReceived cardDataReceived,
                                 TransactionCanceled canceled,
                                 SignatureReceived signatureReceived,
                                 DeviceStatusChanged statusChanged,
                                 int usbVendorId,
                                 int usbProductId,
                                 PinPadActivityLog absLogger
        ) : base(cardDataReceived, canceled, signatureReceived, statusChanged, absLogger)
        {
            _usbVendorId = usbVendorId;
            _usbProductId = usbProductId;
            CommunicationPortType = CommunicationPortType.Hid;
            DisplayChartsWidth = 39;
            SupportsSignatureCapture = true;
        }
        protected override void CreatePort()
        {
            // Opens the HID device that matches the vendor and product IDs given to the
            // constructor.
            Port.CreateHid(_usbVendorId, _usbProductId);
        }
    }
}
