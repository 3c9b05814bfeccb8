/*
 * Holds the image-acquisition settings of the imager in one cached ImageAcquisitionStruct and
 * moves it to and from the device through DecodeDefs. The first getter, or ReadConfig, while
 * ImagerSdk.nConnectCount is above zero fills the cache once, and later getters return cached
 * fields without another read. Setters range-check and change only the cache, and nothing reaches
 * the device until WriteConfig sends the whole struct with its mask. Callers should read before
 * they set and then write, since a first read can replace values set before it.
 */
using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Int-backed true and false for the structs: False is 0, True is 1, and getters count only 1
    /// as true.
    /// </summary>
    public enum CBool
    {
        False,
        True
    }
    
    public enum DutyCycle
    {
        DUTY_CYCLE_OFF					= 0,
        DUTY_CYCLE_ON					= 1,
    }
    /// <summary>
    /// Each member's value is its frames per second, e.g. LANLETIX_15_FRAMES_PER_SEC is 15; rates
    /// in between, such as 8, have no member.
    /// </summary>
    public enum ImageFrameRate
    {
        LANLETIX_1_FRAMES_PER_SEC			= 1,
        LANLETIX_2_FRAMES_PER_SEC			= 2,
        LANLETIX_3_FRAMES_PER_SEC			= 3,
        LANLETIX_4_FRAMES_PER_SEC			= 4,
        LANLETIX_5_FRAMES_PER_SEC			= 5,
        LANLETIX_6_FRAMES_PER_SEC			= 6,
        LANLETIX_10_FRAMES_PER_SEC			= 10,
        LANLETIX_12_FRAMES_PER_SEC			= 12,
        LANLETIX_15_FRAMES_PER_SEC			= 15,
        LANLETIX_20_FRAMES_PER_SEC			= 20,
        LANLETIX_30_FRAMES_PER_SEC			= 30,
    }
    /// <summary>
    /// The value is the gain factor itself, so GAIN_4x is 4; no member exists for 3.
    /// </summary>
    public enum ImageGain
    {
        GAIN_1x							= 1,
        GAIN_2x							= 2,
        GAIN_4x							= 4,
    }

    public enum AutoExposure
    {
        AE_BARCODE  /*Optimize image for Barcode decode when using Manual Trigger */ = 0,
        AE_PHOTO /* photographic image, Optimize image for Photo Capture when using Manual Trigger */ = 1,
        AE_MANUAL /* Use fixed exposure (no auto exposure) */ = 2
    }
    /// <summary>
    /// Passed by ref to the DecodeDefs read and write calls and measured with Marshal.SizeOf, so
    /// the order and types of these fields set its marshalled layout; every enum and CBool field
    /// here is int-sized.
    /// </summary>
    internal struct ImageAcquisitionStruct
	{
	    public int structSize;
	    public ImageAcquisition.BitMask m_mask;
	    public int m_whiteValue;
	    public int m_whiteWindow;
	    public int m_maxNumExposures;
	    public DutyCycle m_illuminateCycle;
	    public DutyCycle m_aimerCycle;
	    public ImageGain m_fixedGain;
	    public int m_fixedExposure;
	    public ImageFrameRate	m_frameRate;
	    public AutoExposure m_captureMode;
	    public CBool m_vgaCompatibleImage;
	    public CBool m_waitForTrigger;
	    public CBool m_previewImage;
	    public int m_targetPercentile;
	    public CBool m_bBeepOnCapture;

        /// <summary>
        /// The argument is never used; calling this constructor sets the defaults below, while new
        /// ImageAcquisitionStruct() with no argument leaves every field zero.
        /// </summary>
        public ImageAcquisitionStruct(int n)
        {
            // Records the marshalled size of this layout in the first field, so it follows any
            // field that is added or removed.
            structSize = Marshal.SizeOf(typeof(ImageAcquisitionStruct));
            m_mask = ImageAcquisition.BitMask.CAPTURE_MASK_ALL;
            m_whiteValue = 140;
            m_whiteWindow = 10;
            m_maxNumExposures = 4;
            m_illuminateCycle = DutyCycle.DUTY_CYCLE_ON;
            m_aimerCycle = DutyCycle.DUTY_CYCLE_OFF;
            m_fixedGain = ImageGain.GAIN_1x;
            m_fixedExposure = 200;
            m_frameRate = ImageFrameRate.LANLETIX_30_FRAMES_PER_SEC;
            m_captureMode = AutoExposure.AE_PHOTO;
            m_vgaCompatibleImage = CBool.True;
            m_waitForTrigger = CBool.False;
            m_previewImage = CBool.False;
            m_targetPercentile = 80;
            m_bBeepOnCapture = CBool.False;
        }
	}
	
    public class ImageAcquisition : ImagerUtils
    {
        public const int MIN_EXPOSURE_TRIES = 0;
        public const int MAX_EXPOSURE_TRIES = 10;
        public const int MIN_MANUAL_EXPOSURE = 1;
        public const int MAX_MANUAL_EXPOSURE = 7874;
        public const int MIN_TARGET_WHITE_VALUE = 0;
        public const int MAX_TARGET_WHITE_VALUE = 255;
        public const int MIN_TARGET_WHITE_WINDOW = 1;
        public const int MAX_TARGET_WHITE_WINDOW = 255;
        public const int MAX_TARGET_PERCENTILE = 100;
        public const int MIN_TARGET_PERCENTILE = 0;

        /// <summary>
        /// Single bits naming struct fields; ILLUMINATION_ and LIGHTS_DUTY_CYCLE_MASK share 0x8,
        /// and IMAGE_CAPTURE_ and AUTOEXPOSURE_MODE_MASK share 0x100, so each pair is one bit under
        /// two names.
        /// </summary>
        public enum BitMask 
	    {
		    WHITE_VALUE_MASK			= 0x00000001,
		    WHITE_WINDOW_MASK			= 0x00000002,
		    MAX_CAPTURE_RETRIES_MASK		= 0x00000004,
		    ILLUMINATION_DUTY_CYCLE_MASK	= 0x00000008,
		    LIGHTS_DUTY_CYCLE_MASK			= 0x00000008,

		    AIMER_DUTY_CYCLE_MASK			= 0x00000010,
		    FIXED_GAIN_MASK				= 0x00000020,
		    FIXED_EXPOSURE_MASK			= 0x00000040,
		    IMAGE_CAPTURE_MODE_MASK		= 0x00000100,
		    AUTOEXPOSURE_MODE_MASK		= 0x00000100,

		    WAIT_FOR_TRIGGER_MASK			= 0x00000200,
		    PREVIEW_MODE_IMAGE_MASK		= 0x00000400,
		    VGA_COMPATIBLE_IMAGE			= 0x00000800,
		    TARGET_PERCENTILE				= 0x00001000,
		    BEEP_ON_CAPTURE				= 0x00002000,

		    /// <summary>
		    /// ORs eleven bits to 0x397F (0x7F + 0x100 + 0x800 + 0x1000 + 0x2000);
		    /// WAIT_FOR_TRIGGER_MASK and PREVIEW_MODE_IMAGE_MASK are left out.
		    /// </summary>
		    CAPTURE_MASK_CONFIG_ALL	= ( WHITE_VALUE_MASK | WHITE_WINDOW_MASK |	MAX_CAPTURE_RETRIES_MASK |
				                        ILLUMINATION_DUTY_CYCLE_MASK | AIMER_DUTY_CYCLE_MASK | FIXED_GAIN_MASK |
				                        FIXED_EXPOSURE_MASK | IMAGE_CAPTURE_MODE_MASK |
				                        VGA_COMPATIBLE_IMAGE | TARGET_PERCENTILE  |
				                        BEEP_ON_CAPTURE),

		    CAPTURE_MASK_FIXED_AGC		= 0x00003980,
		    CAPTURE_MASK_ALL			= 0x00003fff
	};

        /// <summary>
        /// True once a read has returned success or unsupported since construction or the last
        /// ReadConfig; while true, ReadConfigPrivate does nothing.
        /// </summary>
        private bool m_bReadConfig;

        /// <summary>
        /// Cache that getters return and setters change; until a read fills it, it holds the
        /// constructor defaults, e.g. whiteValue 140 and fixedExposure 200.
        /// </summary>
        internal ImageAcquisitionStruct m_imgAcqu = new ImageAcquisitionStruct(0);

        public ImageAcquisition()
        {
            m_bReadConfig = false;
        }

        /// <summary>
        /// Clears the read flag so the read runs now with the given setup type; afterwards getters
        /// using ST_CURRENT do not reread, so they keep showing the values of the type chosen here.
        /// </summary>
        public void ReadConfig(SetupType setupType)
        {
            m_bReadConfig = false;
            ReadConfigPrivate(setupType);
        }

        /// <summary>
        /// Sends the whole cached struct, mask included, for CI_IMAGE_ACQUISITION; bWriteToFlash is
        /// passed through, and any result other than RESULT_SUCCESS is thrown as an
        /// ImagerException.
        /// </summary>
        public void WriteConfig(bool bWriteToFlash)
        {
            ImagerResult result;

            result = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_IMAGE_ACQUISITION, ref m_imgAcqu, bWriteToFlash);

            if (result != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(result);
            }
        }

        /// <summary>
        /// Resets the device item only: the cache and read flag stay as they were, so getters keep
        /// returning the old values until ReadConfig is called.
        /// </summary>
        public void SetToDefaults(bool bWriteToFlash)
        {
            ImagerResult result;

            result = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_IMAGE_ACQUISITION, bWriteToFlash);

            if (result != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(result);
            }
        }

        /// <summary>
        /// Reads and writes the cached mask with no device read and no check.
        /// </summary>
        public BitMask mask
        {
            get { return m_imgAcqu.m_mask; }

            set { m_imgAcqu.m_mask = value; }
        }
       
        public int whiteValue
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_whiteValue; }
          
            set 
            {
                // Bounds are inclusive: 0 and 255 pass, 256 throws RESULT_ERR_PARAMETER before any
                // read.
                if (value < MIN_TARGET_WHITE_VALUE || value > MAX_TARGET_WHITE_VALUE)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "whiteValue Out Of Range");
                }
                // Reading before the assignment means any read still due happens now and cannot
                // later replace the new value.
                ReadConfigPrivate(SetupType.ST_CURRENT);
                m_imgAcqu.m_whiteValue = value; 
            }
        }
        
        public int whiteWindow
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_whiteWindow; }

            set 
            {
                if (value < MIN_TARGET_WHITE_WINDOW || value > MAX_TARGET_WHITE_WINDOW)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "whiteWindow Out Of Range");
                }
                // This setter does not read first: if no read has run yet, the next getter's read
                // passes the whole cache to the device and can replace this value.
                m_imgAcqu.m_whiteWindow = value; 
            }
        }
        
        public int maxNumExposures
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_maxNumExposures; }

            set
            {
                // Inclusive range 0 to 10; -1 or 11 throws and leaves the cache unchanged.
                if (value < MIN_EXPOSURE_TRIES || value > MAX_EXPOSURE_TRIES)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "maxNumExposures Out Of Range");
                }
                m_imgAcqu.m_maxNumExposures = value; 
            }
        }
        
        public DutyCycle illuminateCycle
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_illuminateCycle; }

            // Enum setters like this one store any value cast to the type, with no range check.
            set { m_imgAcqu.m_illuminateCycle = value; }
        }
       
        public DutyCycle aimerCycle
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_aimerCycle; }

            set { m_imgAcqu.m_aimerCycle = value; }
        }
               
        public ImageGain fixedGain
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_fixedGain; }

            set { m_imgAcqu.m_fixedGain = value; }
        }
        
        public int fixedExposure 
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_fixedExposure; }

            set 
            {
                // Inclusive range 1 to 7874, so 0 throws.
                if (value < MIN_MANUAL_EXPOSURE || value > MAX_MANUAL_EXPOSURE)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "fixedExposure Out Of Range");
                }
                m_imgAcqu.m_fixedExposure = value; 
            }
        }
        
        public ImageFrameRate frameRate
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_frameRate; }

            set { m_imgAcqu.m_frameRate = value; }
        }
        
        public AutoExposure captureMode
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_captureMode; }

            set { m_imgAcqu.m_captureMode = value; }
        }
        
        public bool vgaCompatibleImage
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgAcqu.m_vgaCompatibleImage == CBool.True) ? true : false);
                }

            // Stores CBool.True (1) for true and CBool.False (0) for false, the only values the
            // getter maps back.
            set { m_imgAcqu.m_vgaCompatibleImage = (CBool)((value) ? 1 : 0); }
        }
        
        public bool waitForTrigger
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgAcqu.m_waitForTrigger == CBool.True) ? true : false);
                }

            // Reads before storing, as the whiteValue setter does, so a pending first read cannot
            // replace the new flag.
            set { ReadConfigPrivate(SetupType.ST_CURRENT);
                  m_imgAcqu.m_waitForTrigger = (CBool)((value) ? 1 : 0);
                }
        }
        
        public bool previewImage
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); 
                  return ((m_imgAcqu.m_previewImage == CBool.True) ? true : false);
                }


            set { m_imgAcqu.m_previewImage = (CBool)((value) ? 1 : 0); }
        }
        
        public int targetPercentile
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgAcqu.m_targetPercentile; }

            set
            {
                // Inclusive range 0 to 100, e.g. 101 throws.
                if (value < MIN_TARGET_PERCENTILE || value > MAX_TARGET_PERCENTILE)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "targetPercentile Out Of Range");
                }
                m_imgAcqu.m_targetPercentile = value; 
            }
        }
        
        public bool beepOnCapture
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgAcqu.m_bBeepOnCapture == CBool.True) ? true : false);
                }

            set { ReadConfigPrivate(SetupType.ST_CURRENT);
                m_imgAcqu.m_bBeepOnCapture = (CBool)((value) ? 1 : 0);
                }
        }

        /// <summary>
        /// Runs the device read at most once per ReadConfig cycle and only while
        /// ImagerSdk.nConnectCount is above zero.
        /// </summary>
        private void ReadConfigPrivate(SetupType setupType)
        {
            ImagerResult result = ImagerResult.RESULT_SUCCESS;

            // When nothing is connected it returns without touching the cache or the flag, so the
            // first access after connecting still reads.
            if ((ImagerSdk.nConnectCount > 0) && (false == m_bReadConfig))
            {
                result = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_IMAGE_ACQUISITION, ref m_imgAcqu);

                switch (result)
                {
                case ImagerResult.RESULT_SUCCESS:
				// An unsupported item counts as done: the flag is set, and getters return whatever
				// the cache holds without asking again.
				case ImagerResult.RESULT_ERR_UNSUPPORTED:
				break;

				default:
					// Other results throw before the flag is set, so the next access tries the
					// read again.
					throw new ImagerException(result);
                }

                m_bReadConfig = true;
            }
        }
    }
}
