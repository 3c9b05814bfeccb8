using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{


/// <summary>
/// Imager Trigger Configuration Item.
/// This configuration item setup trigger option for imager.
/// Trigger Config is support in Dolphin 9500/9550/9900, Granit, Eclipse and LF2XXX devices.
/// </summary>
public class TriggerConfig : ImagerUtils
{
	//! Mask to set config item elements
    public enum BitMask
    {
		TRIG_MODE	= 0x0001,		//!< bit mask to set trigger mode in structure
		TIMEOUT		= 0x0002,		//!< bit mask to set timeout in structure
		ALL			= 0x0003,		//!< bit mask to set all structure members
	}

	//! Maximum trigger timeout in milliseconds.
    public const int MaxTriggerTimeout  =       300000;

	//! Minimum trigger timeout in milliseconds.
    public const int MinTriggerTimeout  =       0;

	//! Trigger timeout value meaning no timeout.
    public const int InfiniteTimeout    =       0;

    /// <summary>
    /// Cache flag. Once a read returns success or unsupported, the getters stop querying the device
    /// until ReadConfig clears this flag.
    /// </summary>
    private bool       m_bReadConfig;

	/// <summary>
	/// Starts from the struct defaults, so the setters and WriteConfig always have a complete
	/// struct, even when no device read has happened.
	/// </summary>
	internal  TriggerConfigStruct m_triggerStruct = new TriggerConfigStruct(0);

	/// <summary>
	/// Creates an TriggerConfig Object.
	/// </summary>
    public TriggerConfig()
    {
        m_bReadConfig        = false;
    }

	/// <summary>
	/// Reads the trigger configuration from the device.
	/// </summary>
	/// <param name="setupType">The type of setup settings to read.</param>
    public void ReadConfig(SetupType setupType)
    {
        // Clearing the flag first makes ReadConfigPrivate query the device again instead of
        // returning cached values.
        m_bReadConfig = false;

        ReadConfigPrivate(setupType);
    }

	/// <summary>
	/// Writes the current trigger configuration to the device.
	/// </summary>
	/// <param name="bWriteToFlash">If TRUE: Writes the current configuration to flash, otherwise saves to SRAM only</param> 
    public void WriteConfig(bool bWriteToFlash)
    {
        ImagerResult   hres;

        // The whole struct is sent on every write. The mask tells the device which members to
        // apply.
        hres = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_TRIGGER, ref m_triggerStruct, bWriteToFlash);

		switch (hres)
		{
			// Unsupported is accepted here, so writing to a device that lacks the trigger item
			// does not throw.
			case ImagerResult.RESULT_SUCCESS:
			case ImagerResult.RESULT_ERR_UNSUPPORTED:
			 	break;

			default:
				throw new ImagerException(hres);
		}
	}

	/// <summary>
	/// Sets the Imager trigger configuration back to the factory default and saves it to flash.
	/// </summary>
    public void SetToDefaults(bool bWriteToFlash)
    {
        ImagerResult   hres;

        hres = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_TRIGGER, bWriteToFlash);

        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

	/// <summary>
	/// A bit pattern (T:TriggerConfig.BitMask) representing the configuration items to be written.
	/// </summary>
    public BitMask mask
    {
        get
        {
            return m_triggerStruct.m_mask;
        }
        set
        {
			m_triggerStruct.m_mask = value;    
        }
    }

	/// <summary>
	/// The trigger mode of operation (T:TriggerMode).
	/// </summary>
    public TriggerMode mode
    {
        get
        {
            // The device is read at most once per object. After that this returns the cached
            // struct, including values set locally but not yet written.
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_triggerStruct.m_triggerMode;
        }
        set
        {
			m_triggerStruct.m_triggerMode = value;    
        }
    }

	/// <summary>
	/// Maximum duration a trigger will be active.  (In milliseconds)
	/// </summary>
    public int triggerTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_triggerStruct.m_triggerTimeout;
        }
        set
        {
			// Out-of-range values are clamped rather than rejected. For example, 400000 becomes
			// 300000 and -5 becomes 0, which means no timeout.
			if (value < MinTriggerTimeout)
			    value = MinTriggerTimeout;

			if (value > MaxTriggerTimeout)
				value = MaxTriggerTimeout;

			m_triggerStruct.m_triggerTimeout = value;    
        }
    }

    private void ReadConfigPrivate(SetupType setupType)
    {
        ImagerResult   hres = ImagerResult.RESULT_SUCCESS;

        // With no open connection nothing is read, and the getters return defaults or locally set
        // values. The flag stays false, so the next access after connecting does read.
        if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
        {
            hres = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_TRIGGER, ref m_triggerStruct);

	        switch (hres)
	        {
		        case ImagerResult.RESULT_SUCCESS:
		        // Unsupported counts as a completed read. The flag is set and the struct keeps its
		        // previous contents.
		        case ImagerResult.RESULT_ERR_UNSUPPORTED:
			        break;
		        default:
			        throw new ImagerException(hres);
	        }

			// The flag is set only after the result check passes, so a read that throws is retried
			// on the next access.
			m_bReadConfig = true;
		}
    }
}
}
