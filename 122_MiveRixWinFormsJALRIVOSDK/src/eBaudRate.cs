namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The baud rate of the imager's serial port; the value is the rate itself.
    /// </summary>
    public enum eBaudRate
    {
        SERIAL_BAUD_115200          = 115200
    }
}
