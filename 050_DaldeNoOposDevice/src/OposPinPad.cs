/*
 * Wraps a pin pad, reached through the static IngenicoPa API, as a device model. The constructor
 * records the API's init error text only when the API reports itself unhealthy. Connect asks
 * whether the device is ready under the shared profile name, then accepts it only if its firmware
 * starts with the configured version, and releases the device otherwise. CheckConnected repeats
 * the readiness query with its second argument true, and Disconnect releases and logs. Both static
 * settings are shared by every instance and must be assigned before Connect.
 */
using ValnoLia.Client.IngenicoApi.Uia;

namespace DaldeNo.Opos.Device
{
    public class OposPinPad : OposDeviceModel
    {
        /// <summary>
        /// Expected firmware prefix; Connect rejects the device when this is empty.
        /// </summary>
        public static string PinPadFirmwareVersion = "";
        public static string PinPadProfileName = string.Empty;

        public OposPinPad()
        {
            Name = "PIN Pad";
            try
            {
                if (IngenicoPa.Healthy) return;
                Error = Diagnos = IngenicoPa.InitErrText;
            }
            catch (System.Exception ex)
            {
                Diagnos = ex.ToString();
            }
        }

        public override void Connect()
        {
            try
            {
                // Zero means ready; any other state is kept in ErrorCode and described by Status.
                int state = IngenicoPa.Ready(PinPadProfileName, false);
                Diagnos = IngenicoPa.Status(state, PinPadProfileName);
                ErrorCode = state;
                Connected = (state == 0);
                if (Connected)
                {
                    FirmwareVersion = IngenicoPa.FirmwareVersion;
                    if (string.IsNullOrEmpty(PinPadFirmwareVersion))
                    {
                        Diagnos = Error = "UIA Firmware DB Setting can't be empty";
                        Connected = false;
                        IngenicoPa.Release();
                    }
                    // An empty prefix matches every version, so this block doesn't run after the
                    // empty-setting branch. A prefix of "12.1" accepts both "12.1" and "12.10.3".
                    if (!(FirmwareVersion.StartsWith(PinPadFirmwareVersion)))
                    {
                        Error = "Firmware mismatch";
                        Diagnos = "Please log into Contoso application(OPUS) on your desktop, and allow firmware/config bundle push to iSC250 device. Or Launch Self Install Tool to push firmware";
                        Connected = false;
                        // The message box is modal, so Connect blocks until the user dismisses it.
                        System.Windows.Forms.MessageBox.Show(Diagnos, "Pinpad firmware mismatch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        IngenicoPa.Release();
                    }
                }
                else
                {
                    // Pairs the status text with the raw state, giving for example "text (3)".
                    Error = string.Format("{0} ({1})", IngenicoPa.Status(state, PinPadProfileName), state);
                    if (string.IsNullOrEmpty(Error)) Error = Diagnos;
                    IngenicoPa.Release();
                }
            }
            catch (System.Exception ex)
            {
                Diagnos = ex.ToString();
                Connected = false;
            }
        }

        public override void Disconnect()
        {
            try
            {
                // Release returns a message, which becomes the diagnostic and is logged; Connected
                // is cleared below even if this throws.
                Diagnos = IngenicoPa.Release();
                IngenicoPa.Log(Diagnos);
                Error = "";
            }
            catch (System.Exception ex)
            {
                Diagnos = ex.ToString();
            }
            Connected = false;
        }

        public override bool CheckConnected()
        {
            try
            {
                int state = IngenicoPa.Ready(PinPadProfileName, true);
                Diagnos = IngenicoPa.Status(state, PinPadProfileName);
                Connected = (state == 0);
                return Connected;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
