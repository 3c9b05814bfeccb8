/*
 * Gives each symbology name a character value, so a received character can be cast and compared,
 * e.g. (AimChar)'Q' equals AIMID_QR. Several names share one character. 'X' is held by fourteen
 * names, 'L' by MICROPDF, PDF417 and TLC39, and 'E' by EAN, UPC and GS1_128.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum AimChar
    {
	    AIMID_AZTEC                   =    'z',
	    AIMID_CODABAR                 =    'F',
	    AIMID_CODE11                  =    'H',
	    AIMID_CODE128                 =    'C',
	    AIMID_CODE39                  =    'A',
	    AIMID_CODE49                  =    'T',
	    AIMID_CODE93                  =    'G',
	    AIMID_COMPOSITE               =    'e',
	    AIMID_DATAMATRIX              =    'd',
	    AIMID_EAN                     =    'E',
	    AIMID_INT25                   =    'I',
	    AIMID_MAXICODE                =    'U',
	    AIMID_MICROPDF                =    'L',
	    /// <summary>
	    /// Because MICROPDF and PDF417 hold the same value, == cannot tell them apart, and ToString
	    /// on (AimChar)'L' returns one of the three 'L' names without saying which.
	    /// </summary>
	    AIMID_PDF417                  =    'L',
	    AIMID_OCR                     =    'o',
        AIMID_QR                      =    'Q',
	    AIMID_GS1                     =    'e',
	    AIMID_UPC                     =    'E',
	    AIMID_POSTNET                 =    'X',
	    AIMID_ISBT                    =    'C',    //same as 128
	    AIMID_BPO                     =    'X',
	    AIMID_CANPOST                 =    'X',
	    AIMID_AUSPOST                 =    'X',
	    AIMID_IATA25                  =    'R',
	    AIMID_CODABLOCK               =    'O',
	    AIMID_JAPOST                  =    'X',
	    AIMID_PLANET                  =    'X',
        AIMID_DUTCHPOST               =    'X',
	    AIMID_MSI                     =    'M',
	    AIMID_TLC39                   =    'L',
        AIMID_MATRIX25                =    'X',
	    AIMID_KORPOST                 =    'X',
        AIMID_TRIOPTIC                =    'X',
        AIMID_CODE32                  =    'X',
	    AIMID_STRT25                  =    'S',
	    AIMID_PLESSEY                 =    'P',
	    AIMID_CHINAPOST               =    'X',
	    AIMID_TELEPEN                 =    'B',
        AIMID_CODE16K                 =    'K',
        AIMID_POSICODE                =    'p',
        AIMID_GS1_128                 =    'E',
        AIMID_UPUIDTAG                =    'X',
        /// <summary>
        /// A value of 'X' only narrows the code to the names that share it, such as CODE4CB,
        /// UPUIDTAG or POSTNET.
        /// </summary>
        AIMID_CODE4CB                 =    'X',    //no specific char
    }
}
