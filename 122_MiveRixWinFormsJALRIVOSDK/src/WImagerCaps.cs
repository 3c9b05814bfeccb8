using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/*  NOTE:  Any changes to this struct need to be reflected in the Imager BootManager and visa versa.  */
	internal struct ImagerCapsStruct
	{
		/// <summary>
		/// The layout must match the native capabilities structure field for field, as the note
		/// above states.
		/// </summary>
		public int					structSize;
		public int					m_fullImgWidth;							//!< pixel width of image before windowing
		public int					m_fullImgHeight;						//!< pixel height of image before windowing
		public BitsPerPixel			m_bitsPerPixel;							//!< bits per pixel of the raw image
		public DecoderType			m_decoderType;							//!< type of decoder present, 1D only or 1D and 2D
		public ImagerHardwareType	m_imagerType;							//!< type of image manufactorer (MDI or SE)

		public ImagerCapsStruct(int n)
		{
			structSize		= Marshal.SizeOf(typeof(ImagerCapsStruct));
			// Defaults of 1280 by 960 at 8 bits per pixel are returned while no device is
			// connected.
			m_fullImgWidth	= 1280;
			m_fullImgHeight	= 960;
			m_bitsPerPixel	= BitsPerPixel.BPP_8;
			m_decoderType	= DecoderType.DT_1D_AND_2D_CODES;
			// The hardware type stays unknown until a successful read replaces it.
			m_imagerType	= ImagerHardwareType.LANLETIX_UNKNOWN_IMAGER;
		}
	}

/// <summary>
/// Imager Capabilities
/// Imager device capabilities.
/// </summary>
public class ImagerCaps:ImagerUtils
{
    /// <summary>
    /// Cache flag. Only ReadImagerCapabilities clears it.
    /// </summary>
    private bool       m_bReadConfig;

	internal ImagerCapsStruct m_imgrCaps = new ImagerCapsStruct(0);

	/// <summary>
	/// Creates an ImagerCaps Object.
	/// </summary>
    public ImagerCaps()
    {
        m_bReadConfig = false;
    }

	/// <summary>
	/// Reads the Imager capabilities from the device.
	/// </summary>
    public void ReadImagerCapabilities()
    {
        // Clearing the flag forces a fresh capabilities read.
        m_bReadConfig = false;

        ReadImagerCaps();
    }

	/// <summary>
	/// The full width pixel count (before windowing) of the attached Imager. (Readonly)
	/// </summary>
    public int fullImgWidth
    {
        get
        {
            ReadImagerCaps();
            return m_imgrCaps.m_fullImgWidth;
        }
    }

	/// <summary>
	/// The full height pixel count (before windowing) of the attached Imager. (Readonly)
	/// </summary>
    public int fullImgHeight 
	{
        get
        {
            ReadImagerCaps();
            return m_imgrCaps.m_fullImgHeight;
        }
    }

    /// <summary>
    /// The bits per pixel of the attached Imager. 
    /// For now only monocolor Imagers are supported, and bitsPerPixel will always return (BPP_8). (Readonly)
    /// </summary>
    public BitsPerPixel bits
    {
        get
        {
            ReadImagerCaps();
            return m_imgrCaps.m_bitsPerPixel;
        }
    }

    /// <summary>
    /// The type of decoder in the attached Imager device.
    /// The DecoderType will specify if the Imager is capable of decoding 1 dimensional, 2 dimensional, or both.
    /// DecoderType.DT_1D				Normal imager, IT4000 =(DT_1D_AND_2D_CODES)
    /// DecoderType.DT_1D_AND_2D_CODES	IT4450 Imagers are (1D and 2D) code capable.(Readonly)
    /// </summary>
    public DecoderType decType
    {
        get
        {
            ReadImagerCaps();
            return m_imgrCaps.m_decoderType;
        }
    }
    /// <summary>
    /// The brand of Imager. 
    /// Value indicating the manufacturer of the imager type.
    /// </summary>
    public ImagerHardwareType imagerType
    {
        get
        {
            ReadImagerCaps();
            return m_imgrCaps.m_imagerType;
        }
    }

    private void ReadImagerCaps()
    {
        // Reads only while connected and only once until ReadImagerCapabilities resets the flag.
        if( ImagerSdk.nConnectCount > 0 && !m_bReadConfig )
        {
            ImagerResult   hres	;

            hres = DecodeDefs.hhpReadImagerCapabilities(ref m_imgrCaps);

            // Only success is accepted. Unlike the config reads, an unsupported result throws
            // here.
            if (hres != ImagerResult.RESULT_SUCCESS)
                throw new ImagerException(hres);

            // The flag is set only after a successful read, so a failed read is retried on the
            // next access.
            m_bReadConfig = true;
        }
    }
}
}
