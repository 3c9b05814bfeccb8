using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/* Serial Port from device0 */
	internal struct SerialPortConfigStruct
	{
		/// <summary>
		/// Passed by ref to the native config calls. Field order and types must match the native
		/// layout.
		/// </summary>
		public int       structSize;
		public eBaudRate m_baudRate;							//!< host com1 baud rate eg 9600, 57600
		public eDataBits m_dataBits;							//!< number of data bits. 
		public eParity   m_parity;								//!< data parity, eg none, odd, even.
		public eStopBits m_stopBits;							//!< data stop bits.eg 1,2 . default is 1.
		public CBool	 m_autoBaud;							//!< TRUE to term Auto negotiated baud rate otherwise FALSE
	
		/// <summary>
		/// Defaults are 115200 baud, 8 data bits, no parity, 1 stop bit, with auto baud on.
		/// </summary>
		public SerialPortConfigStruct(bool bTmp)
		{
			structSize	= Marshal.SizeOf(typeof(SerialPortConfigStruct));
			m_baudRate	= eBaudRate.SERIAL_BAUD_115200;
			m_dataBits	= eDataBits.SERIAL_DATA_BITS_8;
			m_parity	= eParity.SERIAL_PARITY_NONE;
			m_stopBits	= eStopBits.SERIAL_ONE_STOPBITS;
			m_autoBaud  = CBool.True;
		}
	}

/// <summary>
/// Serial Port Configuration option.
/// This configuration item setup com port with valid RS232 device connected.
/// </summary>
public class SerialPortConfig : ImagerUtils
{
	/// <summary>
	/// Built in the constructor rather than by a field initializer, so it is always set before any
	/// property runs.
	/// </summary>
	internal SerialPortConfigStruct m_serialPort;
    /// <summary>
    /// Not assigned in the constructor, so it starts false and the first get reads from the device.
    /// </summary>
    private bool       m_bReadConfig;

	/// <summary>
	/// Creates a SerialPortConfig Object.
	/// </summary>
    public SerialPortConfig()
    {
        m_serialPort = new SerialPortConfigStruct(true);
    }

	/// <summary>
	/// Reads the Serial port configuration from the device.
	/// </summary>
	/// <param name="setupType">The type of setup settings to read.</param>
    public void ReadConfig(SetupType setupType)
    {
        // Forces a fresh read with the requested setup type. The getters always pass ST_CURRENT.
        m_bReadConfig = false;

        ReadConfigPrivate(setupType);
    }

	/// <summary>
	/// Writes the current serial port configuration to the device.
	/// </summary>
	/// <param name="bWriteToFlash">If TRUE: Writes the current configuration to flash, otherwise saves to SRAM only</param> 
    public void WriteConfig(bool bWriteToFlash)
    {
        ImagerResult   hres;

        // This struct has no mask member, so every field is sent on each write.
        hres = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_SERIAL_PORT, ref m_serialPort, bWriteToFlash);

        // Unsupported is treated as an error on write, unlike on read.
        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

	/// <summary>
	/// Sets the Serial Port configuration back to the factory default and saves it to flash.
	/// </summary>
    public void SetToDefaults(bool bWriteToFlash)
    {
        ImagerResult   hres;

        hres = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_SERIAL_PORT, bWriteToFlash);

        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

	/// <summary>
	/// The Baud Rate to use for communications with the device (T: BaudRate).
	/// </summary>
    public eBaudRate BaudRate
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_serialPort.m_baudRate;
        }
        set
        {
			ReadConfigPrivate(SetupType.ST_CURRENT);
			m_serialPort.m_baudRate = value;    
        }
    }

	/// <summary>
	/// The character size for Serial Port (T: DataBits).
	/// </summary>
    public eDataBits DataBits
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_serialPort.m_dataBits;
        }
        set
        {
			ReadConfigPrivate(SetupType.ST_CURRENT);
			m_serialPort.m_dataBits = value;    
        }
    }

	/// <summary>
	/// parity of Serial Port (T: Parity).
	/// </summary>
    public eParity Parity
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_serialPort.m_parity;
        }
        set
        {
			ReadConfigPrivate(SetupType.ST_CURRENT);
			m_serialPort.m_parity = value;    
        }
    }

	/// <summary>
	/// Stop bits of Serial Port (T: StopBits).
	/// </summary>
    public eStopBits StopBits
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_serialPort.m_stopBits;
        }
        set
        {
			ReadConfigPrivate(SetupType.ST_CURRENT);
			m_serialPort.m_stopBits = value;    
        }
    }

    /// <summary>
    /// Automatic Baud (ACK-NAK connection) configuration enable flag.
    /// </summary>
    public bool AutoBaud
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
			// Any stored value other than CBool.True reads as false.
			if (m_serialPort.m_autoBaud == CBool.True)
				return true;
			else
				return false;
        }
        set
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            m_serialPort.m_autoBaud = value ? CBool.True : CBool.False;    
        }
    }

    private void ReadConfigPrivate(SetupType setupType)
    {
        ImagerResult   hres = ImagerResult.RESULT_SUCCESS;

        // Reads only while connected and only once until ReadConfig resets the flag.
        if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
        {
            hres = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_SERIAL_PORT, ref m_serialPort);

	        switch (hres)
	        {
		        case ImagerResult.RESULT_SUCCESS:
		        // Unsupported counts as a completed read, so the struct keeps its defaults.
		        case ImagerResult.RESULT_ERR_UNSUPPORTED:
			        break;
		        default:
			        throw new ImagerException(hres);
	        }

			// The flag is set only after the result check, so a failed read is retried.
			m_bReadConfig = true;
		}
    }
}
}
