namespace ValnoLia.Client.IngenicoECR
{
    using ValnoLia.Client.IngenicoECR.Interfaces;

    /// <summary>
    /// Ingenico commnication with device by USB HID port
    /// </summary>
    public class IngenicoECR_i6580 : IngenicoECR
    {
        /// <summary>
        /// USB VendorID
        /// </summary>
        private int _USBVendorID;
        /// <summary>
        /// USB ProductID
        /// </summary>
        private int _USBProductID;

        /// <summary>
        /// Initializes a new instance of the <see cref="IngenicoECR_i6580" /> class.
        /// </summary>
        /// <param name="CardDataReceived">Card data received event handler</param>
        /// <param name="Canceled">Transaction canceled event handler</param>
        /// <param name="SignatureReceived">Signature received event handler</param>
        /// <param name="StatusChanged">Device status changed event handler</param>
        /// <param name="USBVendorID">USB VendorID</param>
        /// <param name="USBProductID">USB ProductID</param>
        public IngenicoECR_i6580(CardDataReceived CardDataReceived, TransactionCanceled Canceled, SignatureReceived SignatureReceived,
            DeviceStatusChanged StatusChanged, int USBVendorID, int USBProductID, PinPadActivityLog AbsLogger)
            : base(CardDataReceived, Canceled, SignatureReceived, StatusChanged, AbsLogger)
        {
            // The vendor and product IDs choose which USB HID device CreatePort opens.
            _USBVendorID = USBVendorID;
            _USBProductID = USBProductID;

            // This model talks over USB HID, fits 39 characters per display line and supports
            // signature capture.
            communicationPortType = CommunicationPortType.HID;
            displayChartsWidth = 39;
            supportsSignatureCapture = true;
        }

        /// <summary>
        /// Create port
        /// </summary>
        protected override void CreatePort()
        {
            Port.CreateHID(_USBVendorID, _USBProductID);
        }
        
    }
}
