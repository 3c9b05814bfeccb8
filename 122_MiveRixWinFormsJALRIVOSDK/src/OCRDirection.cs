namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Direction in which OCR text is read.
    /// </summary>
    public enum OCRDirection
    {
	    OCR_LeftToRight			= 0,
	    OCR_TopToBottom			= 1,
	    OCR_RightToLeft			= 2,
	    OCR_BottomToTop			= 3		//Not Supported
    }
}
