namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Bit flags that may be ORed together, unlike OCRMode, which holds a single value.
    /// </summary>
    public enum OCRFlags 
    {
	    SYMBOLOGY_DISABLE_OCR		    = 0,
	    SYMBOLOGY_ENABLE_OCR_A		    = 1,
	    SYMBOLOGY_ENABLE_OCR_B		    = 2,
	    SYMBOLOGY_ENABLE_OCR_MONEY	    = 4,
	    SYMBOLOGY_ENABLE_OCR_MICR	    = 8
    }

    /// <summary>
    /// A single mode chosen by sequential value; 4 is marked unsupported.
    /// </summary>
    public enum OCRMode
    {
	    OCR_DISABLED		    =  0,
	    OCR_A			        =  1,
	    OCR_B			        =  2,
	    OCR_MONEY		        =  3,
	    OCR_MICR_UNSUPPORTED	=  4    //Not Supported
    }
}
