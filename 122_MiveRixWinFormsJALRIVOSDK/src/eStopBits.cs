namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The stop bits of the imager's serial port (Windows DCB numbering: 0 is one stop bit).
    /// </summary>
    public enum eStopBits
    {
        SERIAL_ONE_STOPBITS         = 0
    }
}
