namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Only one entry is defined.
    /// </summary>
    public enum PlugAndPlay
    {
        OcrPassport         = 0
    }
}
