/*
 * Caches the image-transfer settings of the imager in one struct. The first getter or ReadConfig
 * while ImagerSdk.nConnectCount is above zero fills it once, setters range-check and change only
 * the cache, and WriteConfig sends it all for CI_IMAGE_TRANSFER. The 0x40 transfer-window bit is
 * handled apart from the public mask: every mask set and TransferHwnd add it, and the mask getter
 * hides it. AutoCrop lives outside the struct that WriteConfig sends.
 */
using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum Compression
    {
        COMPRESSION_NONE             = 0,
        COMPRESSION_LOSSLESS         = 1,
        COMPRESSION_LOSSY            = 2	
    }
    /// <summary>
    /// Each value is the bit depth itself: BPP_1 is 1 and BPP_8 is 8.
    /// </summary>
    public enum BitsPerPixel
    {
	    BPP_1			             =  1,
	    BPP_8			             =  8
    }   
    public class ImageTransfer : ImagerUtils
    {
        /// <summary>
        /// Mask bit for the notify window; mask hides it from callers, and both the mask setter and
        /// TransferHwnd force it on.
        /// </summary>
        private const int HWND_TRANSFER_MASK = 0x00000040;
        /// <summary>
        /// Each MIN/MAX pair below is an inclusive bound checked by the matching setter, e.g.
        /// subSample accepts 1 to 10.
        /// </summary>
        public const int MIN_SUBSAMPLE = 1;
        public const int MAX_SUBSAMPLE = 10;
        public const int MIN_COMPRESSION_FACTOR = 0;
        public const int MAX_COMPRESSION_FACTOR = 100;

        public const int MIN_EDGE_FILTER = 0;
        public const int MAX_EDGE_FILTER = 23;

        public const int MIN_GAMMA_CORRECTION = 0;
        public const int MAX_GAMMA_CORRECTION = 1000;
        public const int MIN_TEXT_FILTER = 0;
        public const int MAX_TEXT_FILTER = 255;
       
        /// <summary>
        /// ALL and ALL_NO_NOTIFY hold the same value, 0xff3f, so code cannot tell them apart.
        /// </summary>
        public enum BitMask
		{
	        BITS_PER_PIXEL			= 0x00000001,
	        SUBSAMPLE_VALUE			= 0x00000002,
	        BOUNDING_RECTANGLE		= 0x00000004,
	        COMPRESSION_MODE		= 0x00000008,
	        HISTOGRAM_STRETCH		= 0x00000010,
	        COMPRESSION_FACTOR		= 0x00000020,
	        EDGE_FILTER				= 0x00000100,
	        GAMMA_CORRECTION		= 0x00000200,
	        TEXT_FILTER			= 0x00000400,
	        INFINITY_FILTER			= 0x00000800,
	        FLIP_IMAGE				= 0x00001000,
	        NOISE_FILTER			= 0x00002000,
	        UNSHARPEN_BRIGHTEN		= 0x00004000,
	        ADAPTIVE_TEXT_FILTER	= 0x00008000,
	        ALL						= 0x0000ff3f,
	        ALL_NO_NOTIFY			= 0x0000ff3f,
         };

        /// <summary>
        /// Kept outside m_imgTrans, so device reads and writes leave it unchanged.
        /// </summary>
        internal bool m_bAutoCrop;

        /// <summary>
        /// Cache returned by getters and changed by setters; device reads fill it through
        /// hhpReadConfigItem.
        /// </summary>
        internal ImageTransferStruct m_imgTrans = new ImageTransferStruct(0);
        /// <summary>
        /// Set after a read returns success or unsupported; only ReadConfig clears it.
        /// </summary>
        private bool m_bReadConfig;
        public ImageTransfer()
        {
            m_bReadConfig = false;
        }

        /// <summary>
        /// Forces a fresh read with the given setup type; later ST_CURRENT getters reuse that
        /// result instead of reading again.
        /// </summary>
        public void ReadConfig(SetupType setupType)
        {
            m_bReadConfig = false;
            ReadConfigPrivate(setupType);
        }

        /// <summary>
        /// Sends the whole cache, mask included along with any transfer-window bit it carries;
        /// results other than RESULT_SUCCESS throw ImagerException.
        /// </summary>
        public void WriteConfig(bool bWriteToFlash)
        {
            ImagerResult result;

            result = DecodeDefs.hhpWriteConfigItem(ConfigItem.CI_IMAGE_TRANSFER, ref m_imgTrans, bWriteToFlash);

            if (result != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(result);
            }
        }

        /// <summary>
        /// Changes only the device side; the cache and flag stay, so call ReadConfig to see the
        /// defaults.
        /// </summary>
        public void SetToDefaults(bool bWriteToFlash)
        {
            ImagerResult result;

            result = DecodeDefs.hhpSetConfigItemToDefaults(ConfigItem.CI_IMAGE_TRANSFER, bWriteToFlash);

            if (result != ImagerResult.RESULT_SUCCESS)
            {
                throw new ImagerException(result);
            }
        }

        public BitMask mask
        {
            // No device read; a stored 0x45 (BITS_PER_PIXEL | BOUNDING_RECTANGLE | 0x40) comes
            // back as 0x05.
            get { return m_imgTrans.m_mask & ~((BitMask)HWND_TRANSFER_MASK); }

            set 
            { 
                m_imgTrans.m_mask = value;
                // Setting BITS_PER_PIXEL (0x01) stores 0x41, so the bit stays on whatever mask a
                // caller sets, even 0.
                m_imgTrans.m_mask |= (BitMask)HWND_TRANSFER_MASK;
            }
        }

        public BitsPerPixel bits
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_bitsPerPixel; }
            
            // Any value cast to BitsPerPixel is stored, not only 1 or 8.
            set { m_imgTrans.m_bitsPerPixel = value; }
            
        }
        
        public int subSample
        {
            get 
            { 
                ReadConfigPrivate(SetupType.ST_CURRENT); 
                return m_imgTrans.m_subSample; 
            }

            set 
            {
                if (value < MIN_SUBSAMPLE || value > MAX_SUBSAMPLE)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "subSample Out Of Range");
                }
                m_imgTrans.m_subSample = value; 
            }
        }
        
        public int boundLeft
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_boundLeft; }

            set 
            {
                // Each bound is checked alone against 0 to 1279, or 0 to 959 for top and bottom;
                // nothing compares left with right or top with bottom.
                if (value < 0 || value >= 1280)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "boundLeft Out Of Range");
                }
                m_imgTrans.m_boundLeft = value; 
            }
        }
        
        public int boundTop
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_boundTop; }

            set 
            {
                // Valid rows are 0 to 959; 960 throws RESULT_ERR_PARAMETER.
                if (value < 0 || value >= 960)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "boundTop Out Of Range");
                }
                m_imgTrans.m_boundTop = value;
            }
        }
        
        public int boundRight
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_boundRight; }

            set 
            {
                if (value < 0 || value >= 1280)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "boundRight Out Of Range");
                }
                m_imgTrans.m_boundRight = value; 
            }
        }
        
        public int boundBottom
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_boundBottom; }
            
            set 
            {
                if (value < 0 || value >= 960)
               {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "boundBottom Out Of Range");
                }
                m_imgTrans.m_boundBottom = value; 
            }
        }

        public bool histogramStretch
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgTrans.m_histogramStretch == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_histogramStretch = (CBool)((value) ? 1 : 0); }
        }
        
        public Compression compressionMode
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_compressionMode; }

            set { m_imgTrans.m_compressionMode = value; }
        }
        
        /// <summary>
        /// Exposes m_compressionFactor under this name, bounded by MIN_ and MAX_COMPRESSION_FACTOR,
        /// 0 to 100.
        /// </summary>
        public int jpegQualityFactor
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_compressionFactor; }

            set 
            {
                if (value < MIN_COMPRESSION_FACTOR || value > MAX_COMPRESSION_FACTOR)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "jpegQualityFactor Out Of Range");
                }
                m_imgTrans.m_compressionFactor = value; 
            }

        }
        
        public int edgeFilter
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_edgeFilter; }

            set 
            {
                if (value < MIN_EDGE_FILTER || value > MAX_EDGE_FILTER)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "edgeFilter Out Of Range");
                }
                m_imgTrans.m_edgeFilter = value; 
            }
        }
        
        public int gammaCorrection
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT); return m_imgTrans.m_gammaCorrection;  }

            set 
            {
                // Inclusive range 0 to 1000; 1001 throws and leaves the cache unchanged.
                if (value < MIN_GAMMA_CORRECTION || value > MAX_GAMMA_CORRECTION)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "gammaCorrection Out Of Range");
                }
                m_imgTrans.m_gammaCorrection = value;
            }
        }

        public int textFilter
        {
            get 
            {
                ReadConfigPrivate(SetupType.ST_CURRENT);

                return m_imgTrans.m_textFilter; 
            }

            set 
            {
                if (value < MIN_TEXT_FILTER || value > MAX_TEXT_FILTER)
                {
                    throw new ImagerException(ImagerResult.RESULT_ERR_PARAMETER, "textFilter Out Of Range");
                }
                m_imgTrans.m_textFilter = value; 
            }
        }
        
        public bool infinityFilter
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);                
                  return ((m_imgTrans.m_infinityFilter == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_infinityFilter = (CBool)((value) ? 1 : 0); }
        }
        
        public bool flipImage
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);                
                  return ((m_imgTrans.m_flipImage == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_flipImage = (CBool)((value) ? 1 : 0); }
        }
        
        public bool noiseFilter
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);                            
                  return ((m_imgTrans.m_noiseFilter == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_noiseFilter = (CBool)((value) ? 1 : 0); }
        }

        /// <summary>
        /// Sets only the window handle; unlike TransferHwnd it leaves the mask bit as it is.
        /// </summary>
        public IntPtr TransferNotifyHwnd
        {
            get { return m_imgTrans.transferNotifyHwnd; }

            set { m_imgTrans.transferNotifyHwnd = value; }
        }

        /// <summary>
        /// Write-only and internal: stores the handle and ORs in the transfer-window bit, so a
        /// later WriteConfig carries both.
        /// </summary>
        internal IntPtr TransferHwnd
        {
            set 
            { 
                m_imgTrans.transferNotifyHwnd = value;
                m_imgTrans.m_mask |= (BitMask)HWND_TRANSFER_MASK;
            }
        }       
         
        /// <summary>
        /// Like the other getters, this reads the device once and then returns the cached struct value.
        /// </summary>
        public bool UnsharpenBrighten
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgTrans.m_unsharpenBrighten == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_unsharpenBrighten = (CBool)((value) ? 1 : 0); }
        }

        public bool AdaptiveTextFilter
        {
            get { ReadConfigPrivate(SetupType.ST_CURRENT);
                  return ((m_imgTrans.m_adaptiveTextFilter == CBool.True) ? true : false);
                }

            set { m_imgTrans.m_adaptiveTextFilter = (CBool)((value) ? 1 : 0); }
        }

        /// <summary>
        /// Plain field access with no device read.
        /// </summary>
        public bool AutoCrop
        {
            get { return m_bAutoCrop; }
            set { m_bAutoCrop = value; }
        }

        /// <summary>
        /// Runs only while connected and not yet read; success or unsupported set the flag, and
        /// other results throw and leave it clear, so the next access retries.
        /// </summary>
        private void ReadConfigPrivate(SetupType setupType)
        {
            ImagerResult result = ImagerResult.RESULT_SUCCESS;

            if ((ImagerSdk.nConnectCount > 0) && (false == m_bReadConfig))
            {
                result = DecodeDefs.hhpReadConfigItem(setupType, ConfigItem.CI_IMAGE_TRANSFER, ref m_imgTrans);

                switch (result)
                {
                case ImagerResult.RESULT_SUCCESS:
				case ImagerResult.RESULT_ERR_UNSUPPORTED:
				break;

				default:
					throw new ImagerException(result);
                }

                m_bReadConfig = true;
            }
        }
    }
}
