/*
 * Base model of a device: it holds a name, error text and code, firmware version and a diagnostic
 * message, and has virtual Connect, Disconnect and CheckConnected methods for subclasses to
 * override. The base versions connect nothing and only set a diagnostic.
 */
namespace DaldeNo.Opos.Device
{
    public class OposDeviceModel
    {
        private string status;

        public virtual string Name { get;set; }
        public virtual string Error { get; set; }
        public virtual int ErrorCode { get; set; }

        /// <summary>
        /// Returns the stored text if one was set, and otherwise derives the text from Connected.
        /// The setter ignores null or empty values, so a stored text can't be cleared back to the
        /// derived form.
        /// </summary>
        public virtual string Status
        {
            get
            {
                if (!string.IsNullOrEmpty(status))
                {
                    return status;
                }
                if (!Connected)
                {
                    return "Disconnected";
                }
                return "Connected";
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    status = value;
            }
        }

        public virtual bool Connected { get; set; }

        public virtual string FirmwareVersion { get; set; }
        public virtual string Diagnos { get; set; }

        public virtual void Connect()
        {
            Diagnos = "No where to connect";
        }

        public virtual void Disconnect()
        {
            Diagnos = "I've never been connected";
        }

        public virtual bool CheckConnected()
        {
            return false;
        }
    }
}
