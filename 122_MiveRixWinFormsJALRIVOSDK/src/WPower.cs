using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/// <summary>
	/// Passed by ref to the native config calls. Field order and types must match the native
	/// layout.
	/// </summary>
	internal struct PowerSettingsStruct
	{
		public int				structSize;
		public PowerSettings.BitMask			m_mask;					//!< Indicate what settings should be written to the imager.
		public TriggerMode		m_triggerMode;				//!< Determines the behaviour of the Trigger on hand held imagers.
		/// <summary>
		/// This timeout is in milliseconds, while the low-power, idle and RS232 timeouts below are
		/// in seconds.
		/// </summary>
		public int				m_triggerTimeout;			//!< Timeout (in milliseconds) when the trigger is active. (0 for no timeout).
		public int				m_lowPowerTimeout;			//!< The amount of seconds of inactivity before the Imager will shut down the imager and enter low power mode.
		public int				m_ledIntensityPercent;		//!< A value between 0 and 100 determines the brightness of the aiming light and illumination.
		public SystemSpeed		m_clockSpeed;				//!< Determines the system clock speed.
		public AimerModes		m_aimerMode;				//!< Auto, or trigger controlled aimer.
		public int				m_aimerDuration;			//!< (Milliseconds) When the Imager 'powers-up' the aimers will be on until this timeout expires. A value of 0 (default) keeps the aimers on.
		public int				m_aimerDelay;				//!< (Milliseconds) This value determines the period of time the aimers will stay on, after the imager successfully decodes a target.
		public int				m_autoAimerTimeout;			//!< (Milliseconds) Turns off the aimers after this period has expired after imager starts scanning.
		public int				m_imagerIdleTimeout;		//!< This timeout value (in seconds) will force the imager to turn off if it is active (not scanning) and no data communication was recieved from the host in the timeout period.
		public int				m_rs232LowPwrTimeout;		//!< (seconds) Timeout to determine amount of time RS232 power has been off to shutdown imager power. The default is 0 to allow imager to remain active.
		/// <summary>
		/// The handles are part of the marshalled layout even though no public property exposes
		/// them. They default to IntPtr.Zero.
		/// </summary>
		internal IntPtr			powerOffHandle;				//!< Host device resume trigger handle is stored here.
		internal IntPtr			powerOffHwnd;				//!< Host device resume trigger window handle is stored here.

		internal PowerSettingsStruct(int n)
		{
			// The size includes both IntPtr fields, so it differs between 32-bit and 64-bit
			// processes.
			structSize = Marshal.SizeOf(typeof(PowerSettingsStruct));
			m_mask				= PowerSettings.BitMask.ALL;
			m_triggerMode		= TriggerMode.TM_MANUAL_SERIAL;
			// The default trigger timeout is 10000 ms, which is 10 seconds.
			m_triggerTimeout	= 10000;
			m_lowPowerTimeout	= 0;
			m_ledIntensityPercent = 100;										
			m_clockSpeed		 = SystemSpeed.SS_POWER_32MHZ;
			m_aimerMode			= AimerModes.AM_ALWAYS_OFF;
			m_aimerDuration		= 0;
			m_aimerDelay		= 0;
			m_autoAimerTimeout	= 0;
			m_imagerIdleTimeout	= 0;
			m_rs232LowPwrTimeout	= 0;
			powerOffHandle		= IntPtr.Zero;
			powerOffHwnd		= IntPtr.Zero;
		}
	}


/// <summary>
/// Imager device power settings.
/// This configuration item setup power options for the imager device.
/// </summary>
public class PowerSettings : ImagerUtils
{
	//! Mask to set config item elements.
    public enum BitMask
    {
        TRIGGER_MODE		= 0x0001,			//!< bit mask to set trigger mode in structure
        TRIGGER_TIMEOUT		= 0x0002,			//!< bit mask to set timeout in structure
        STOP_MODE_TIMEOUT	= 0x0004,			//!< bit mask to set low power mode timeout in structure
        ILLUM_LED_INTENSITY	= 0x0008,			//!< bit mask to set LED intensity property
        SYSTEM_CLOCK_SPEED	= 0x0010,			//!< bit mask to set system clock speed in structure
        AIMER_MODE			= 0x0020,			//!< bit mask to set aimer mode, eg always on, trigger or auto
        AIMER_DURATION		= 0x0040,			//!< bit mask to set aimer duration in structure
        AIMER_DELAY			= 0x0080,			//!< bit mask to set aimer delay in structure
        IMAGER_IDLE_TIMEOUT	= 0x0100,			//!< bit mask to set idle timeout in structure
        SLEEP_MODE_TIMEOUT	= 0x0200,			//!< bit mask to set sleep mode timeout in structure
        AUTO_AIMER_TIMEOUT  = 0x1000,			//!< set aimer timeout, useable in auto mode
        /// <summary>
        /// ALL is 0x1fff. That covers bits 0x0001 through 0x1000, including 0x0400 and 0x0800,
        /// which have no name here.
        /// </summary>
        ALL					= 0x1fff			//!< bit mask to set all structure elements
    } 

    // CONSTANTS

	public const int MAX_LOW_POWER_TIMEOUT = 300;
	/// <summary>
	/// Each MIN/MAX pair is an inclusive range checked by the matching setter. A value outside it
	/// throws instead of being clamped.
	/// </summary>
	public const int MIN_LOW_POWER_TIMEOUT = 0;
	public const int MAX_RS232_LOW_POWER_TIMEOUT = 300;
	public const int MIN_RS232_LOW_POWER_TIMEOUT   = 0;
	/// <summary>
	/// The limit of 240000 ms is 4 minutes.
	/// </summary>
	public const int MAX_AIMER_DURATION         = 240000;
	public const int MIN_AIMER_DURATION         = 0;
	public const int MAX_AIMER_DELAY            = 240000;
	public const int MIN_AIMER_DELAY          = 0;
	/// <summary>
	/// The limit of 30000 ms is 30 seconds.
	/// </summary>
	public const int MAX_AUTO_AIMER_TIMEOUT   = 30000;
	public const int MIN_AUTO_AIMER_TIMEOUT   = 0;
	public const int MAX_IMAGER_IDLE_TIMEOUT  = 999999;
	public const int MIN_IMAGER_IDLE_TIMEOUT  = 0;

    /// <summary>
    /// Cache flag. It is cleared only by ReadConfig and set after a read returns success or
    /// unsupported.
    /// </summary>
    private bool       m_bReadConfig;

	internal PowerSettingsStruct m_powerStruct = new PowerSettingsStruct(0);

	/// <summary>
	/// Creates an PowerSettings Object.
	/// </summary>
    public PowerSettings()
    {
        m_bReadConfig = false;
    }

	/// <summary>
	/// Reads the power configuration from the device.
	/// </summary>
	/// <param name="setupType">The type of setup settings to read.</param>
    public void ReadConfig(SetupType setupType)
    {
        // Forces a fresh read with the requested setup type. The getters always pass ST_CURRENT.
        m_bReadConfig = false;

        ReadConfigPrivate(setupType);
    }

    /// <summary>
    /// Writes the current power configuration to the device.
    /// </summary>
    /// <param name="bWriteToFlash">If TRUE: Writes the current configuration to flash, otherwise saves to SRAM only</param>
    public void WriteConfig(bool bWriteToFlash)
    {
        ImagerResult   hres;

        // The whole struct, including the handle fields, is sent. The mask selects which members
        // the device applies.
        hres = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_POWER, ref m_powerStruct, bWriteToFlash);

        // Unsupported is treated as an error here, unlike during reads.
        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

    /// <summary>
    /// Sets the Imager power configuration back to the factory default and saves it to flash.
    /// </summary>
    public void SetToDefaults(bool bWriteToFlash)
    {
        ImagerResult   hres;

        hres = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_POWER, bWriteToFlash);

        if (hres != ImagerResult.RESULT_SUCCESS)
        {
            throw new ImagerException(hres);
        }
    }

    /// <summary>
    /// A bit pattern (T:PowerSettings.BitMask) representing the configuration items to be written.
    /// </summary>
    public BitMask mask
	{
		get
		{
            return m_powerStruct.m_mask;
	    }
		set
		{
			m_powerStruct.m_mask = value;    
		}
	}

    /// <summary>
    /// Trigger mode for operation (T:TriggerMode).
    /// When using the <b>AUTO</b> getTriggerMode, the imager trigger will only have effect directly after the reset, after the imager powers up.
    /// </summary>
    public TriggerMode triggerMode
    {
        get
        {
            // The read happens once per object. Later gets return the cached or locally edited
            // value.
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_triggerMode;
        }
        set
        {
            m_powerStruct.m_triggerMode = value;    
        }
    }

    /// <summary>
    /// Maximum duration trigger will be active. (Milliseconds - MAX value is 300000)
    /// </summary>
    public int triggerTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_triggerTimeout;
        }
        set
        {

            // The limit of 300000 equals TriggerConfig.MaxTriggerTimeout. Here an out-of-range
            // value throws, whereas TriggerConfig clamps it.
            if (value < 0 || value > 300000)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "triggerTimeOut Out Of Range.");

            m_powerStruct.m_triggerTimeout = value;    
        }
    }

    /// <summary>
    /// Time interval allowed to pass with no imager activity before low power mode is activated.
    /// Value is in seconds.
    /// </summary>
    public int lowPowerTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_lowPowerTimeout;
		}
        set
        {
            // The range is 0 to 300 seconds, inclusive.
            if (value < MIN_LOW_POWER_TIMEOUT || value > MAX_LOW_POWER_TIMEOUT)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "lowPowerTimeout Out Of Range.");

            m_powerStruct.m_lowPowerTimeout = value;    
        }
    }

    /// <summary>
    /// Default illumination LED intensity for normal imaging.
    /// This value is a percentage value of 0 to 100.
    /// 100 percent is the highest level of illumination intensity and 0 percent is the lowest level of illumination intensity.
    /// </summary>
    public int ledIntensityPercent
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_ledIntensityPercent;
		}
        set
        {
            // The range is a percentage from 0 to 100, inclusive.
            if (value < 0 || value > 100)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "ledIntensityPercent Out Of Range.");

            m_powerStruct.m_ledIntensityPercent = value;    
		}
    }

    /// <summary>
    /// System clock speed for imager.
    /// Value 32 MHz will provide faster image capture.
    /// Value 8 Mhz will provide slower image capture, but save power.
    /// </summary>
    public SystemSpeed clockSpeed
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_clockSpeed;
        }
        set
        {
            m_powerStruct.m_clockSpeed = value;    
        }
    }

    /// <summary>
    /// Target aimers configuration mode (T:AimerModes).
    /// </summary>
    public AimerModes aimerMode
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_aimerMode;
        }
        set
        {
            m_powerStruct.m_aimerMode = value;    
        }
    }

    /// <summary>
    /// Duration aimers are to remain on after imaging power up.
    /// Value is in milliseconds. (Max value is 240000)
    /// </summary>
    public int aimerDuration
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_aimerDuration;
        }
        set
        {
            if (value < MIN_AIMER_DURATION || value > MAX_AIMER_DURATION)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "aimerDuration Out Of Range.");

            m_powerStruct.m_aimerDuration = value;    
        }
    }

    /// <summary>
    /// (Milliseconds) Duration the aimers must remain active before duration timeout countdown starts.
    /// </summary>
    public int aimerDelay
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_aimerDelay;
        }
        set
        {
            if (value < MIN_AIMER_DELAY || value > MAX_AIMER_DELAY)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "aimerDelay Out Of Range.");

            m_powerStruct.m_aimerDelay = value;    
        }
    }

    /// <summary>
    /// (Milliseconds) Turn off the aimers after this period has expired after imager starts scanning.
    /// </summary>
    public int autoAimerTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_autoAimerTimeout;
        }
        set
        {
            if (value < MIN_AUTO_AIMER_TIMEOUT || value > MAX_AUTO_AIMER_TIMEOUT)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "autoAimerTimeout Out Of Range.");

            m_powerStruct.m_autoAimerTimeout = value;    
        }
    }

    /// <summary>
    /// Timeout value (in seconds) will force the imager to turn off if it is active (not scanning) and no data communication was recieved from the host in the timeout period.
    /// The default is 0 to allow imager to remain active.
    /// </summary>
    public int imagerIdleTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_imagerIdleTimeout;
        }
        set
        {
			// The range is 0 to 999999 seconds, inclusive. 0 is the default.
			if (value < MIN_IMAGER_IDLE_TIMEOUT || value > MAX_IMAGER_IDLE_TIMEOUT)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "imagerIdleTimeout Out Of Range.");

            m_powerStruct.m_imagerIdleTimeout = value;    
        }
    }

    /// <summary>
    /// Timeout to determine amount of time RS232 power has been off to shutdown imager power.
    /// The default is 0 to allow imager to remain active.
    /// </summary>
    public int sleepTimeout
    {
        get
        {
            ReadConfigPrivate(SetupType.ST_CURRENT);
            return m_powerStruct.m_rs232LowPwrTimeout;
        }
        set
        {
			// This property maps to m_rs232LowPwrTimeout, not to any sleep field. The range is 0
			// to 300 seconds, inclusive.
			if (value < MIN_RS232_LOW_POWER_TIMEOUT || value > MAX_RS232_LOW_POWER_TIMEOUT)
                throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "sleepTimeout Out Of Range.");

            m_powerStruct.m_rs232LowPwrTimeout = value;    
        }
    }

    private void ReadConfigPrivate(SetupType setupType)
    {
        ImagerResult   hres = ImagerResult.RESULT_SUCCESS;

        // Reads only while connected and only once until ReadConfig resets the flag.
        if (ImagerSdk.nConnectCount > 0 && !m_bReadConfig)
        {
            hres = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_POWER, ref m_powerStruct);

	        switch (hres)
	        {
		        case ImagerResult.RESULT_SUCCESS:
		        // Unsupported counts as a completed read, so the struct keeps its defaults.
		        case ImagerResult.RESULT_ERR_UNSUPPORTED:
			        break;
		        default:
			        throw new ImagerException(hres);
	        }

			// The flag is set only after the result check, so a failed read is retried on the next
			// access.
			m_bReadConfig = true;
		}
    }

}
}
