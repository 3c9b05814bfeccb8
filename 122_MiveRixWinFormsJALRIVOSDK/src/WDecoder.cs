using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/// <summary>
	/// Passed by ref to the native config calls. Field order and types must match the native
	/// layout, and structSize carries the marshalled size.
	/// </summary>
	internal struct DecoderConfigStruct
	{
		public int			structSize;
		public DecoderConfig.BitMask		m_mask;				//!< Mask to indicate which settings should be written to the imager.
		public int			m_maxMsgSize;				//!< Maximum imager message size in bytes.
		public CBool		m_decodeMultiple;			//!< If true decode multiple codes in an image.
		public CBool		m_useAimers;				//!< If true use the aimers to assist in centering the target.
		public int			m_printWeight;				//!< Image print weight, a higher number will increase probability of symbol decode.
		public DecodeMode	m_decodeMode;  				//!< Imager Decode Mode (Std, Fast) 1D and 2D Symbols.
		public CBool		m_enableDecodeCenter; 		//!< TRUE to Decode Center Step.
		public int			m_left;       				//!< Left Center.
		public int			m_top;        				//!< Top Center.
		public int			m_right;      				//!< Right Center.
		public int			m_bottom;     				//!< Bottom Center.
		public IlluminationType m_illuminatType;  		//!< Illumination type, the color of illumination lighting.
		public int			m_upcAddendaDelay; 			//!< UPC/EAN addenda delay factor in Milliseconds.
		public int			m_compositeDelay;			//!< Composite Symbology delay factor in Milliseconds.
		public int			m_concatenateDelay; 		//!< Concatenated Symbology delay factor in Milliseconds.

		public DecoderConfigStruct(int n)
		{
			// The size comes from the marshalled layout, not the managed one.
			structSize = Marshal.SizeOf(typeof(DecoderConfigStruct));

			// The default mask ALL marks every settable member for writing.
			m_mask				= DecoderConfig.BitMask.ALL;
			m_maxMsgSize		= 4096;
			m_decodeMultiple	= CBool.False;
			m_useAimers			= CBool.True;
			m_printWeight		= 4;
			m_decodeMode		= DecodeMode.DM_STANDARD;
			m_illuminatType		= IlluminationType.IC_PRIMARY;
			m_enableDecodeCenter= CBool.False;
			// The default centre window spans 590 to 690 by 430 to 530. That is a 100 by 100 pixel
			// box centred on 640,480, the middle of a 1280 by 960 image.
			m_left				= 590;
			m_top				= 430;
			m_right				= 690;
			m_bottom			= 530;
			m_upcAddendaDelay	= 120;
			m_compositeDelay 	= 300;
			m_concatenateDelay	= 300;
		}
	}

/// <summary>
/// Imager bar code decoder configuration items and modes.
/// This configuration item setup common imager bar code decoding operation.
/// </summary>
public class DecoderConfig : ImagerUtils
{
	//! DecoderConfig Mask to set config item elements 
    public enum BitMask
    {
		MAX_MESSAGE_LENGTH		= 0x000001,		//!< Mask to set message buffer length (settable)
		DECODE_MULTIPLE			= 0x000002,		//!< Mask to decode multiple codes (settable)
		USE_AIMERS				= 0x000004,		//!< Mask to use aimers (settable)
		PRINT_WEIGHT			= 0x000008,		//!< Mask to set print weight (settable)
		DECODE_MODE				= 0x000010,		//!< Mask to set decode mode (settable)
		CENTER_ENABLE			= 0x000020,		//!< Mask to set center enable (settable)
		CENTER_WINDOW			= 0x000040,		//!< Mask to set center window (settable)
		ILLUMINATION_COLOR		= 0x000080,		//!< Mask to set illumination color (settable)
		UPC_ADDEDNDA_DELAY      = 0x000100,		//!< Mask to set upc addenda delay period (settable)
		COMPOSITE_DELAY         = 0x000200,		//!< Mask to set composite symbol delay period (settable)
		CONCATENATE_DELAY       = 0x000400,		//!< Mask to set concatenate symbol delay period (settable)
		/// <summary>
		/// ALL is the OR of the eleven single bits from 0x001 through 0x400.
		/// </summary>
		ALL						= 0x0007ff,		//!< All settable elements
    }

	//! Minimum delay for UPC/EAN, Composite, and Concatenated codes in milliseconds.
	public const int MIN_DELAY_VALUE			= 0;
	//! Maximum delay for UPC/EAN/JAN codes in milliseconds.
	public const int MAX_UPC_ADDENDA_DELAY		= 500;
	//! Maximum delay for a Composite bar code.
	public const int MAX_COMPOSITE_DELAY		= 1000;
	//! Maximum delay for a Concatenated bar code.
	public const int MAX_CONCATENATE_DELAY		= 1000;
	//! Minimum print weight for a high quality image.
	public const int MIN_PRINT_WEIGHT			= 1;
	//! Maximum print weight for a light image.
	public const int MAX_PRINT_WEIGHT			= 7;

    /// <summary>
    /// Cache flag. It is cleared only by ReadConfig and set after a read returns success or
    /// unsupported.
    /// </summary>
    private bool       m_bReadConfig;

	internal DecoderConfigStruct m_decoderStruct = new DecoderConfigStruct(0);

	/// <summary>
	/// Creates a DecoderConfig Object.
	/// </summary>
    public DecoderConfig()
    {
		m_bReadConfig		 = false;
	}

	/// <summary>
	/// Reads the decoder configuration from the device.
	/// </summary>
	/// <param name="setupType">The type of setup settings to read.</param>
    public void ReadConfig(SetupType setupType)
    {
        // Forces a fresh read with the requested setup type. The getters always pass ST_CURRENT.
        m_bReadConfig = false;
        ReadConfigPrivate(setupType);
    }

	/// <summary>
	/// Writes the current decoder configuration to the device.
	/// </summary>
    /// <param name="bWriteToFlash">If TRUE: Writes the current configuration to flash, otherwise saves to SRAM only</param> 
    public void WriteConfig(bool bWriteToFlash)
    {
        ImagerResult   hres;

        // The whole struct is sent. Only the members flagged in the mask are meant to be applied.
        hres = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_DECODER, ref m_decoderStruct, bWriteToFlash);

        // Unlike TriggerConfig.WriteConfig, an unsupported result throws here.
        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

    /// <summary>
	/// Sets the Imager decoder configuration back to the factory default and saves it to flash.
	/// </summary>
    public void SetToDefaults(bool bWriteToFlash)
    {
        ImagerResult   hres;

        hres = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_DECODER, bWriteToFlash);

        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

	/// <summary>
	/// A bit pattern (T:DecoderConfig.BitMask) representing the configuration items to be written.
	/// </summary>
    public BitMask mask
    {
        get
        {
            return m_decoderStruct.m_mask;
        }
        set
        {
			m_decoderStruct.m_mask = value;    
        }
    }

	/// <summary>
	/// Maximum size in bytes the decoder will decode.
	/// </summary>
    public int maxMsgSize
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            // There is no setter, so this value only comes from a device read or the 4096 default.
            return m_decoderStruct.m_maxMsgSize;
        }
    }

	/// <summary>
	/// If True, decode multiple codes that appear in the same image.
	/// </summary>
    public bool decodeMultiple
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
			// Any stored value other than CBool.True reads as false.
			if (m_decoderStruct.m_decodeMultiple == CBool.True)
                return true;
            else
                return false;
        }
        set
        {
            m_decoderStruct.m_decodeMultiple = value ? CBool.True : CBool.False;
        }
    }

    /// <summary>
    /// If True, use the aimers to assist in centering the target being imaged.
    /// </summary>
    public bool useAimers
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
			if (m_decoderStruct.m_useAimers == CBool.True)
                return true;
            else
                return false;
        }
        set
        {
            m_decoderStruct.m_useAimers = value ? CBool.True : CBool.False;
        }
    }

    /// <summary>
    /// Print weight of the image.
    /// The lower the value, the higher the image quality. The default is 4.
    /// Settable values range from 1 to 7.
    /// </summary>
    public int printWeight
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_printWeight;
        }
        set
        {
			// Out-of-range values throw rather than being clamped. For example, 0 and 8 are both
			// rejected, while 1 through 7 are accepted.
			if (value < MIN_PRINT_WEIGHT || value > MAX_PRINT_WEIGHT)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "printWeight Out Of Range.");
				
            m_decoderStruct.m_printWeight = value;
        }
    }

    /// <summary>
    /// Decode mode (Standard, Fast) of operation.
    /// The standard decode mode usually decodes all symbols within approximately 350ms.
    /// </summary>
    public DecodeMode mode
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_decodeMode;
        }
        set
        {
			m_decoderStruct.m_decodeMode = value;
        }
    }

    /// <summary>
    /// Decode within the configured center region.
    /// </summary>
    public bool enableDecodeCenter
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
			if (m_decoderStruct.m_enableDecodeCenter == CBool.True)
                return true;
            else
                return false;
        }
        set
        {
            m_decoderStruct.m_enableDecodeCenter = value ? CBool.True : CBool.False;
        }
    }

    /// <summary>
    /// If center decoding is enabled, then this is the pixel position of the left side of the center window.
    /// Settable in the range of 0 to 1280.
    /// </summary>
    public int centerWindowLeft
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_left;
        }
        set
        {
			// The limit of 1280 matches the default full image width in ImagerCapsStruct.
			if ((value < 0) || (value > 1280))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "centerWindowLeft Out Of Range.");

            m_decoderStruct.m_left = value;
        }
    }

    /// <summary>
    /// If center decoding is enabled, then this is the top pixel position of the top of the center window.
    /// Settable in the range of 0 to 960.
    /// </summary>
    public int centerWindowTop
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_top;
        }
        set
        {
			// The limit of 960 matches the default full image height in ImagerCapsStruct.
			if ((value < 0) || (value > 960))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "centerWindowTop Out Of Range.");

            m_decoderStruct.m_top = value;
        }
    }

    /// <summary>
    /// If center decoding is enabled, then this is the pixel position of the right side of the center window.
    /// Settable in the range of 0 to 1280.
    /// </summary>
    public int centerWindowRight
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_right;
        }
        set
        {
			if ((value < 0) || (value > 1280))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "centerWindowRight Out Of Range.");

            m_decoderStruct.m_right = value;
        }
    }

    /// <summary>
    /// This is the pixel position of the bottom of the center window when center decoding is enabled.
    /// Settable in the range of 0 to 960.
    /// </summary>
    public int centerWindowBottom
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_bottom;
        }
        set
        {
			if ((value < 0) || (value > 960))
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "centerWindowBottom Out Of Range.");

			m_decoderStruct.m_bottom = value;
        }
    }

    /// <summary>
    /// Determine the illumination light type to use when taking an image.
    /// This setting determines the color of the illumination light that is projected onto the target.
    /// </summary>
    public IlluminationType illuminatType
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_illuminatType;
        }
        set
        {
			m_decoderStruct.m_illuminatType = value;
        }
    }

    /// <summary>
    /// Delay time before shutting down imaging hardware when there is successful decoding of UPC code.
    /// Settable value range from 0 to 500 milliseconds.
    /// </summary>
    public int upcAddendaDelay
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_upcAddendaDelay;
        }
        set
        {
			// The range is inclusive: 0 and 500 are accepted, and 501 throws.
			if (value > MAX_UPC_ADDENDA_DELAY || value < MIN_DELAY_VALUE)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "upcAddendaDelay Out Of Range.");
				
			m_decoderStruct.m_upcAddendaDelay = value;
        }
    }

    /// <summary>
    /// Composite code delay time before decoding.
    /// Settable value range is 0 to 1000 milliseconds.
    /// </summary>
    public int compositeCodeDelay
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_compositeDelay;
        }
        set
        {
			// The range is inclusive: 0 to 1000 are accepted, and 1001 throws.
			if (value > MAX_COMPOSITE_DELAY || value < MIN_DELAY_VALUE)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "compositeCodeDelay Out Of Range.");
				
			m_decoderStruct.m_compositeDelay = value;
        }
    }

    /// <summary>
    /// Concatenated code delay time before decoding.
    /// Settable value range is 0 to 1000 milliseconds.
    /// </summary>
    public int concatenateDelay
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_decoderStruct.m_concatenateDelay;
        }
        set
        {
			// The range is inclusive: 0 to 1000 are accepted, and 1001 throws.
			if (value > MAX_CONCATENATE_DELAY || value < MIN_DELAY_VALUE)
				throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "cocatenateDelay Out Of Range.");
				
			m_decoderStruct.m_concatenateDelay = value;
        }
    }

    private void ReadConfigPrivate(SetupType setupType)
    {
        ImagerResult   hres = ImagerResult.RESULT_SUCCESS;

        // Reads only while connected and only once until ReadConfig resets the flag. Local edits
        // stay visible until then.
        if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
        {
            hres = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_DECODER, ref m_decoderStruct);

	        switch (hres)
	        {
		        case ImagerResult.RESULT_SUCCESS:
		        // Unsupported counts as a completed read, so the struct defaults remain in place.
		        case ImagerResult.RESULT_ERR_UNSUPPORTED:
			        break;
		        default:
			        throw new ImagerException(hres);
	        }

			// The flag is set only after the result check, so a read that throws is retried.
			m_bReadConfig = true;
		}
    }
}
}
