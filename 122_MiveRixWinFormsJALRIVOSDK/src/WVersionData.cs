using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/// <summary>
	/// Fixed-size byte buffers are marshalled inline. Each array must be at least as long as its
	/// SizeConst, or marshalling fails.
	/// </summary>
	internal struct VersionDataStruct
	{
		public int						structSize;
		public VersionData.BitMask		m_mask;					//!< Indicate what settings should be written to the imager.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_apiRev;					//!< String indicating the API or SDK version
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_firmwareRev;				//!< String indicating the Imager firmware version.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_firmwarePartNumber;		//!< String indicating the Imager firmware part number.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_bootCodeRev;				//!< String indicating the Imager boot-code version.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=64)]  public byte[]	m_deviceType;				//!< String indication the Imager device type.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=16)]  public byte[]	m_manufacturesId;			//!< String providing manufacturer ID or name.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_decoderRev;				//!< String providing the decoder version information.
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=128)] public byte[]	m_scanDriverRev;			//!< String providing scan driver revision data.

		public VersionDataStruct(int n)
		{
			// The marshalled size includes all eight inline buffers: six of 128 bytes, one of 64
			// and one of 16.
			structSize				= Marshal.SizeOf(typeof(VersionDataStruct));
			m_mask 					= VersionData.BitMask.ALL;
			// Each array is allocated at exactly the length its MarshalAs attribute declares.
			m_apiRev				= new byte[128];
			m_firmwareRev			= new byte[128];
			m_firmwarePartNumber	= new byte[128];
			m_bootCodeRev			= new byte[128];
			m_deviceType			= new byte[64];
			m_manufacturesId		= new byte[16];
			m_decoderRev			= new byte[128];
			m_scanDriverRev			= new byte[128];
		}
	}


/// <summary>
/// Imager SDK and device version info.
/// This configuration item valids configuration.
/// </summary>
public class VersionData: ImagerUtils
{
	//! Config item specifier for imager object.
	public enum BitMask
	{
		SDK_API					= 0x001,		//!< bit mask to set SDK API revision
		IMAGER_FIRMWARE			= 0x002,		//!< bit mask to set Firmware revision
		IMAGER_PART_NUM			= 0x004,		//!< bit mask to set Imager firmware part number
		IMAGER_BOOT_CODE		= 0x008,		//!< bit mask to set Boot code revision
		IMAGER_DEVICE_TYPE		= 0x010,		//!< bit mask to set Device Type ID (2D, 1D)
		MANUFACTURERS_ID		= 0x020,		//!< bit mask to set the Manufacturer's ID
		DECODER_VERSION			= 0x040,		//!< bit mask to set Decoder Version ID
		SCAN_DRIVER_VERSION		= 0x080,		//!< bit mask to set ST Scan driver revision
		ALL						= 0x0ff,		//!< bit mask to set all structure elements
	}

    /// <summary>
    /// Cache flag. Only ReadVersionInfo clears it.
    /// </summary>
    private bool       m_bReadConfig;

	internal VersionDataStruct m_versionStruct = new VersionDataStruct(0);


	/// <summary>
	/// Creates a VersionData Object.
	/// </summary>
    public VersionData()
    {
        m_bReadConfig = false;
    }

	/// <summary>
	/// Reads the Imager version information. 
	/// This configuration item is valid after imager has been connected. 
	/// </summary>
    public void ReadVersionInfo()
    {
        // Forces a fresh read. Version data is always read with ST_CURRENT.
        m_bReadConfig = false;

        ReadConfigPrivate();
    }

	/// <summary>
	/// A bit pattern (T:VersionData.BitMask) representing the configuration items to be written.
	/// </summary>
    public BitMask mask
    {
        get
        {
            return m_versionStruct.m_mask;
        }
        set
        {
			// The mask is sent with the struct on reads. No write method exists for version data.
			m_versionStruct.m_mask = value;    
        }
    }

    /// <summary>
    /// Imager SDK revision.
    /// </summary>
    public string apiRev
    {
        get
        {
            ReadConfigPrivate();
            // The -1 length is passed through to ByteArrayToString for every version field.
            return StringUtils.ByteArrayToString( m_versionStruct.m_apiRev, -1 );
        }
        set
        {
            // The text is copied into a new 128-byte buffer, the length marshalling needs.
            byte[] bytes = StringUtils.StringToByteArray( value );
            m_versionStruct.m_apiRev = new byte[128];
            Array.Copy( bytes, m_versionStruct.m_apiRev, Math.Min( bytes.Length, 128 ) );
        }
    }

    /// <summary>
    /// Boot code revision of the Imager.
    /// </summary>
    public string bootCodeRev
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_bootCodeRev, -1 );
        }
    }

    /// <summary>
    /// Firmware revision for the Imager.
    /// </summary>
    public string firmwareRev
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_firmwareRev, -1 );
        }
    }

    /// <summary>
    /// Read Part Number of downloaded firmware.
    /// </summary>
    public string firmwarePartNumber
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_firmwarePartNumber, -1 );
        }
    }

    /// <summary>
    /// Device Type, i.e. SE955.
    /// </summary>
    public string deviceType
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_deviceType, -1 );
        }
    }

    /// <summary>
    /// Manufacturer's identification.
    /// </summary>
    public string manufacturersId
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_manufacturesId, -1 );
        }
    }

    /// <summary>
    /// Barcode Decoder Revision.
    /// </summary>
    public string decoderRev
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_decoderRev, -1 );
        }
    }

    /// <summary>
    /// Scan driver revision for St chip. 
    /// </summary>
    public string scanDriverRev
    {
        get
        {
            ReadConfigPrivate();
            return StringUtils.ByteArrayToString( m_versionStruct.m_scanDriverRev, -1 );
        }
    }

    private void ReadConfigPrivate()
    {
        ImagerResult   hres = ImagerResult.RESULT_SUCCESS;

        // With no connection, every string comes from the zero-filled buffers allocated in the
        // constructor.
        if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
        {
            // The setup type is always ST_CURRENT. Version data has no default or stored variant
            // here.
            hres = DecodeDefs.hhpReadConfigItem(SetupType.ST_CURRENT, ConfigItem.CI_VERSION, ref m_versionStruct);

	        switch (hres)
	        {
		        case ImagerResult.RESULT_SUCCESS:
		        // Unsupported counts as a completed read, so the buffers keep their previous
		        // contents.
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
