namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Zero is the default scan mode.
    /// </summary>
    public enum ScanMode
    {
	    SM_DEFAULT			=  0,
	    SM_IQIMAGE			=  1
    }
}
