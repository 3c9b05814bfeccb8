namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The character size of the imager's serial port; the value is the number of bits.
    /// </summary>
    public enum eDataBits
    {
        SERIAL_DATA_BITS_8          = 8
    }
}
