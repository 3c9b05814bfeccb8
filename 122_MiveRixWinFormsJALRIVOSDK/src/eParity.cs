namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The parity of the imager's serial port (Windows DCB numbering: 0 is no parity).
    /// </summary>
    public enum eParity
    {
        SERIAL_PARITY_NONE          = 0
    }
}
