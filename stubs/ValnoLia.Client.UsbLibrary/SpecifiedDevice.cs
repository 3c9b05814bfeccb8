// Stand-in for the USB HID device library (not the original library): the pin pad's
// CommunicationPort looks its device up by vendor and product id, sends reports to it and takes
// the reports it sends back. This machine has no USB pin pad: none is found until a test or a
// simulator plugs one in (Attach), which then gets each report the program sends and answers
// through Report.

namespace ValnoLia.Client.UsbLibrary
{
    /// <summary>Receives a report the device sent.</summary>
    public delegate void DataRecievedEventHandler(byte[] data);

    /// <summary>One USB HID device, found by vendor and product id.</summary>
    public class SpecifiedDevice : System.IDisposable
    {
        private static SpecifiedDevice _attached;
        private readonly int _vendorId;
        private readonly int _productId;
        private readonly System.Action<SpecifiedDevice, byte[]> _received;

        private SpecifiedDevice(int vendorId, int productId, System.Action<SpecifiedDevice, byte[]> received)
        {
            _vendorId = vendorId;
            _productId = productId;
            _received = received;
        }

        /// <summary>
        /// Plugs in the device with these ids (one at a time); received gets each report the
        /// program sends to it.
        /// </summary>
        public static SpecifiedDevice Attach(int vendor_id, int product_id, System.Action<SpecifiedDevice, byte[]> received)
        {
            return _attached = new SpecifiedDevice(vendor_id, product_id, received);
        }

        /// <summary>Unplugs the device.</summary>
        public static void Detach()
        {
            _attached = null;
        }

        /// <summary>The attached device with these ids, or null when none is attached.</summary>
        public static SpecifiedDevice FindSpecifiedDevice(int vendor_id, int product_id)
        {
            var device = _attached;
            return device != null && device._vendorId == vendor_id && device._productId == product_id ? device : null;
        }

        /// <summary>Called with each report the device sends.</summary>
        public DataRecievedEventHandler DataRecievedCallback { get; set; }

        /// <summary>Sends one report to the device.</summary>
        public void SendData(byte[] data)
        {
            if (_attached != this)
            {
                throw new System.IO.IOException("The USB device is not attached.");
            }
            _received(this, data);
        }

        /// <summary>The device sends one report to the program.</summary>
        public void Report(byte[] data)
        {
            var callback = DataRecievedCallback;
            if (callback != null)
            {
                callback(data);
            }
        }

        /// <summary>The program lets go of the device: its reports no longer reach the program.</summary>
        public void Dispose()
        {
            DataRecievedCallback = null;
        }
    }
}
