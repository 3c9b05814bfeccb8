// Stand-in for the USB HID device library (not the original library): the pin pad's
// CommunicationPort looks its device up by vendor and product id, sends reports to it and takes
// the reports it sends back. This machine has no USB pin pad, so no device is ever found and the
// callers take their "not found" path.

namespace ValnoLia.Client.UsbLibrary
{
    /// <summary>Receives a report the device sent.</summary>
    public delegate void DataRecievedEventHandler(byte[] data);

    /// <summary>One USB HID device, found by vendor and product id.</summary>
    public class SpecifiedDevice : System.IDisposable
    {
        private SpecifiedDevice()
        {
        }

        /// <summary>The attached device with these ids, or null when none is attached.</summary>
        public static SpecifiedDevice FindSpecifiedDevice(int vendor_id, int product_id)
        {
            return null;
        }

        /// <summary>Called with each report the device sends.</summary>
        public DataRecievedEventHandler DataRecievedCallback { get; set; }

        /// <summary>Sends one report to the device.</summary>
        public void SendData(byte[] data)
        {
            throw new System.IO.IOException("The USB device is not attached.");
        }

        public void Dispose()
        {
        }
    }
}
