/*
 * Bit flags that combine by OR: MOD_SHIFT_ALT 0x5 is MOD_SHIFT 0x4 | MOD_ALT 0x1, and
 * MOD_CONTROL_ALT 0x3 likewise.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum HotKeyModifiers
    {
        MOD_NONE            = 0x0000,
        MOD_ALT             = 0x0001,
        MOD_CONTROL         = 0x0002,
        MOD_CONTROL_ALT     = 0x0003,
        MOD_SHIFT           = 0x0004,
        MOD_SHIFT_ALT       = 0x0005,
        MOD_SHIFT_CONTROL   = 0x0006,
        MOD_WIN             = 0x0008
    }
}
