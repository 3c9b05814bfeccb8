/*
 * Declares the value types that are marshaled to and from the native decoder for symbology
 * settings. SymFlagsRangeStruct carries flags plus a decode length range. SymCodeOCRStruct carries
 * OCR mode, direction and fixed-size text buffers. SymbologyConfigStruct gathers one entry per
 * symbology into a single block. Each struct records its own marshaled size in structSize, filled
 * in by its constructor. Their fields are handed to DecodeDefs calls by ref, so field order and
 * array sizes shape the unmanaged layout.
 */
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// A C# struct is laid out sequentially by default, so the order and types of these fields
    /// define the native block. Moving or retyping an entry shifts every entry after it.
    /// </summary>
    internal struct SymbologyConfigStruct
    {
        internal int              structSize;   //For runtime population

        /// <summary>
        /// Symbologies that have a length range use the range struct. Those with only flags, such
        /// as ean8 below, use SymFlagsOnlyStruct.
        /// </summary>
        internal SymFlagsRangeStruct             codabar;
        internal SymFlagsRangeStruct             code11;
        internal SymFlagsRangeStruct             code128;
        internal SymFlagsRangeStruct             code39;
        internal SymFlagsRangeStruct             code49;
        internal SymFlagsRangeStruct             code93;
        internal SymFlagsRangeStruct             composite;
        
        internal SymFlagsOnlyStruct              ean8;
        internal SymFlagsOnlyStruct              ean13;

        internal SymFlagsRangeStruct             iata25;
        internal SymFlagsRangeStruct             int2of5;

        internal SymFlagsOnlyStruct              isbt;

        internal SymFlagsRangeStruct             msi;

        internal SymFlagsOnlyStruct              upcA;
        internal SymFlagsOnlyStruct              upcE;
        internal SymFlagsOnlyStruct              australiaPost;
        internal SymFlagsOnlyStruct              britishPost;
        internal SymFlagsOnlyStruct              canadaPost;
        internal SymFlagsOnlyStruct              dutchPost;
        internal SymFlagsOnlyStruct              japanPost;
        internal SymFlagsOnlyStruct              usPlanet;
        internal SymFlagsOnlyStruct              usPostNet;
                
        internal SymFlagsRangeStruct             aztec;
        internal SymFlagsRangeStruct             codablock;
        internal SymFlagsRangeStruct             dataMatrix;
        internal SymFlagsRangeStruct             maxicode;
        internal SymFlagsRangeStruct             microPDF;
        internal SymFlagsRangeStruct             pdf417;
        internal SymFlagsRangeStruct             qr;

        internal SymFlagsRangeStruct             gs1DataBar;

        internal SymFlagsOnlyStruct              tlcode39;

        /// <summary>
        /// The OCR entry sits in the middle of the block, so its 832 bytes of inline buffers (3 ×
        /// 256 + 64) are part of the offsets of every later field.
        /// </summary>
        internal SymCodeOCRStruct                ocr;

        internal SymFlagsRangeStruct             matrix25;
        internal SymFlagsRangeStruct             koreaPost;
        internal SymFlagsOnlyStruct              triopticCode;
        internal SymFlagsOnlyStruct              code32;
        internal SymFlagsRangeStruct             code2of5;
        internal SymFlagsRangeStruct             plesseyCode;
        internal SymFlagsRangeStruct             chinaPost;
        internal SymFlagsRangeStruct             telepen;
        internal SymFlagsRangeStruct             code16k;
        internal SymFlagsRangeStruct             posiCode;
        internal SymFlagsOnlyStruct              gs1_128;
        internal SymFlagsOnlyStruct              upuIdTag;
        internal SymFlagsOnlyStruct              code4CB;


        /// <summary>
        /// The argument n is not used. It only lets the fields be set through this constructor.
        /// Every entry gets its type's starting values.
        /// </summary>
        public SymbologyConfigStruct(int n)
        {
            // Marshal.SizeOf measures the unmanaged size, which includes the inline OCR buffers,
            // not the managed size.
            structSize    = Marshal.SizeOf(typeof(SymbologyConfigStruct));

            codabar           = new SymFlagsRangeStruct(0);
            code11            = new SymFlagsRangeStruct(0);
            code128           = new SymFlagsRangeStruct(0);
            code39            = new SymFlagsRangeStruct(0);
            code49            = new SymFlagsRangeStruct(0);
            code93            = new SymFlagsRangeStruct(0);
            composite         = new SymFlagsRangeStruct(0);

            ean8              = new SymFlagsOnlyStruct(0);
            ean13             = new SymFlagsOnlyStruct(0);

            iata25            = new SymFlagsRangeStruct(0);
            int2of5           = new SymFlagsRangeStruct(0);

            isbt              = new SymFlagsOnlyStruct(0);

            msi               = new SymFlagsRangeStruct(0);

            upcA              = new SymFlagsOnlyStruct(0);
            upcE              = new SymFlagsOnlyStruct(0);
            australiaPost     = new SymFlagsOnlyStruct(0);
            britishPost       = new SymFlagsOnlyStruct(0);
            canadaPost        = new SymFlagsOnlyStruct(0);
            dutchPost         = new SymFlagsOnlyStruct(0);
            japanPost         = new SymFlagsOnlyStruct(0);
            usPlanet          = new SymFlagsOnlyStruct(0);
            usPostNet         = new SymFlagsOnlyStruct(0);


            aztec             = new SymFlagsRangeStruct(0);
            codablock         = new SymFlagsRangeStruct(0);
            dataMatrix        = new SymFlagsRangeStruct(0);
            maxicode          = new SymFlagsRangeStruct(0);	
            microPDF          = new SymFlagsRangeStruct(0);
            pdf417            = new SymFlagsRangeStruct(0);
            qr                = new SymFlagsRangeStruct(0);

            gs1DataBar        = new SymFlagsRangeStruct(0);

            tlcode39          = new SymFlagsOnlyStruct(0);

            ocr               = new SymCodeOCRStruct((char)0);

            matrix25          = new SymFlagsRangeStruct(0);
            koreaPost         = new SymFlagsRangeStruct(0);
            triopticCode      = new SymFlagsOnlyStruct(0);
            code32            = new SymFlagsOnlyStruct(0);
            code2of5          = new SymFlagsRangeStruct(0);
            plesseyCode       = new SymFlagsRangeStruct(0);
            chinaPost         = new SymFlagsRangeStruct(0);
            telepen           = new SymFlagsRangeStruct(0);
            code16k           = new SymFlagsRangeStruct(0);
            posiCode          = new SymFlagsRangeStruct(0);
            gs1_128           = new SymFlagsOnlyStruct(0);
            upuIdTag          = new SymFlagsOnlyStruct(0);
            code4CB           = new SymFlagsOnlyStruct(0);
        }
    }

    /// <summary>
    /// Settings for one symbology with a length range. Used on its own by FlagsRange and as an
    /// entry in SymbologyConfigStruct.
    /// </summary>
    internal struct SymFlagsRangeStruct
    {
        public int           structSize;   //For runtime population
        public SymBitMask    m_mask;       //Mask data written to scanner
        public SymFlags      m_flags;      //Common bit flags for enable, receipt check, and transmit check
        public int           m_minLength;  //Minimum length that will be decoded
        public int           m_maxLength;  //Maximum length that will be decoded

        /// <summary>
        /// The argument v is not used. The constructor fills the size, sets the mask to all fields,
        /// turns the symbology's enable flag on, and marks both lengths as unset.
        /// </summary>
        public SymFlagsRangeStruct(int v)
        {
            structSize = Marshal.SizeOf(typeof(SymFlagsRangeStruct));
            m_mask = SymBitMask.ALL;
            m_flags = SymFlags.SYMBOLOGY_ENABLE;
            // -1 is the same value FlagsRange uses for a symbology without a length range, so a
            // fresh struct reads as having no range until it is filled.
            m_minLength = -1;
            m_maxLength = -1;
        }
    }


    /// <summary>
    /// OCR settings. The text fields are fixed byte buffers that SymCodeOCR reads and writes as
    /// zero-terminated strings.
    /// </summary>
    internal struct SymCodeOCRStruct
    {
        internal int           structSize;   //For runtime population
        internal SymBitMask    m_mask;       //Mask data written to scanner
        internal OCRMode       m_ocrMode;    //mode parameter for param setting (template/checkChar)
        internal OCRDirection  m_ocrDirection; //ocr character direction
        /// <summary>
        /// ByValArray places the array inline in the native struct with exactly SizeConst bytes,
        /// rather than as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        internal byte[]       m_template;   //regular expression setting
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        internal byte[]       m_groupG;     //group G regular expression setting
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        internal byte[]       m_groupH;     //group H regular expression setting
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        internal byte[]       m_checkChar;  //String of custom characters to be used as the check character

        public SymCodeOCRStruct(char v)
        {
            structSize = Marshal.SizeOf(typeof(SymCodeOCRStruct));
            m_mask = SymBitMask.ALL;
            m_ocrMode = OCRMode.OCR_DISABLED;
            m_ocrDirection = OCRDirection.OCR_BottomToTop;
            // Allocates each buffer at its declared SizeConst, so the managed arrays match the
            // native fixed buffers and hold zeros at first.
            m_template = new byte[256];
            m_groupG = new byte[256];
            m_groupH = new byte[256];
            m_checkChar = new byte[64];
        }
    }
}
