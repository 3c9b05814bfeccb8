namespace MiveRix.WinForms.JALRIVO.Utility
{
    /// <summary>
    /// The Win32 system error codes that the registry and hot-key calls return and test for.
    /// </summary>
    public enum Win32Errors
    {
        ERROR_SUCCESS = 0,
        ERROR_INVALID_HANDLE = 6,
        ERROR_INVALID_PARAMETER = 87,
        ERROR_BAD_PATHNAME = 161,
        ERROR_ALREADY_EXISTS = 183,
        ERROR_NO_MORE_ITEMS = 259,
        ERROR_HOTKEY_ALREADY_REGISTERED = 1409
    }
}
