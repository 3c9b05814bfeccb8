namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Flags naming which symbology fields apply; ALL is the OR of all nine bits, 0x01ff.
    /// </summary>
    public enum SymBitMask
    {
        FLAGS				= 0x0001,
        MIN_LEN				= 0x0002,
        MAX_LEN				= 0x0004,
        OCR_MODE			= 0x0008,
        OCR_DIRECTION			= 0x0010,
        TEMPLATE			= 0x0020,
        GROUP_H				= 0x0040,
        GROUP_G				= 0x0080,
        CHECK_CHAR			= 0x0100,
        RANGE				= MIN_LEN | MAX_LEN,
        ALL				= 0x01ff
    }
}
