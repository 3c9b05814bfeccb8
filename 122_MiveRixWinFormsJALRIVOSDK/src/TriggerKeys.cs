namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The keys that can serve as a scan trigger hot key. Values are Windows virtual key codes:
    /// the code is passed to RegisterHotKey and comes back in the high word of WM_HOTKEY's lParam.
    /// </summary>
    public enum TriggerKeys
    {
        TK_ENTER            = 0x0D,
        TK_ESCAPE           = 0x1B,
        TK_SPACE            = 0x20,
        TK_LEFT             = 0x25,
        TK_UP               = 0x26,
        TK_RIGHT            = 0x27,
        TK_DOWN             = 0x28,
        TK_F1               = 0x70,
        TK_F2               = 0x71,
        TK_F3               = 0x72,
        TK_F4               = 0x73,
        TK_F5               = 0x74,
        TK_F6               = 0x75,
        TK_F7               = 0x76,
        TK_F8               = 0x77,
        TK_F9               = 0x78,
        TK_F10              = 0x79,
        TK_F11              = 0x7A,
        TK_F12              = 0x7B
    }
}
