namespace MiveRix.WinForms.JALRIVO.Utility
{
    using System;
    using System.IO;
    using System.Media;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Windows helpers of the imager SDK: the system hot keys that stand for the scan trigger, and
    /// the sounds played on the PC for a good or failed read.
    /// </summary>
    public class UtilMethods
    {
        #region Public Enums
        /// <summary>
        /// The ids the trigger hot keys are registered under, one per key; HK_SCANNER_0 is the id of
        /// any key without its own.
        /// </summary>
        public enum HotkeyID
        {
            HK_SCANNER_0 = 0,
            HK_KEYCODE_ENTER,
            HK_KEYCODE_ESCAPE,
            HK_KEYCODE_UP,
            HK_KEYCODE_DOWN,
            HK_KEYCODE_LEFT,
            HK_KEYCODE_RIGHT,
            HK_KEYCODE_SPACEBAR,
            HK_KEYCODE_F1,
            HK_KEYCODE_F2,
            HK_KEYCODE_F3,
            HK_KEYCODE_F4,
            HK_KEYCODE_F5,
            HK_KEYCODE_F6,
            HK_KEYCODE_F7,
            HK_KEYCODE_F8,
            HK_KEYCODE_F9,
            HK_KEYCODE_F10,
            HK_KEYCODE_F11,
            HK_KEYCODE_F12
        }

        /// <summary>
        /// The RegisterHotKey modifier bits (the same values as the SDK's HotKeyModifiers, which
        /// callers cast to this type).
        /// </summary>
        [Flags]
        public enum HotkeyMod
        {
            MOD_NONE = 0x0000,
            MOD_ALT = 0x0001,
            MOD_CONTROL = 0x0002,
            MOD_SHIFT = 0x0004,
            MOD_WIN = 0x0008
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Registers a system-wide hot key for the window: WM_HOTKEY is posted to hWnd when the key
        /// with the modifiers is pressed. Returns ERROR_SUCCESS, or the Win32 error of the failed
        /// call (ERROR_HOTKEY_ALREADY_REGISTERED when another window holds the key).
        /// </summary>
        public static Win32Errors RegisterHotKeyWinError(IntPtr hWnd, HotkeyID id, HotkeyMod modifiers, int nVirtualKey)
        {
            if (sysRegisterHotKey(hWnd, (int)id, (uint)modifiers, (uint)nVirtualKey))
            {
                return Win32Errors.ERROR_SUCCESS;
            }
            return (Win32Errors)Marshal.GetLastWin32Error();
        }

        /// <summary>
        /// Frees the window's hot key of that id; false when it was not registered.
        /// </summary>
        public static bool UnregisterHotKey(IntPtr hWnd, HotkeyID id)
        {
            return sysUnregisterHotKey(hWnd, (int)id);
        }

        /// <summary>
        /// Plays a .wav file without waiting for it to end; a relative name is taken from the
        /// application's folder. A missing or unreadable file throws, so callers that must not be
        /// interrupted catch it.
        /// </summary>
        public static void PlaySound(string fileName)
        {
            string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            // Not disposed here: Play returns at once while the sound keeps playing from the
            // player's loaded data.
            SoundPlayer player = new SoundPlayer(path);
            player.Play();
        }
        #endregion

        #region DLL Imports
        //===================================================================
        // BOOL RegisterHotKey( HWND hWnd, int id, UINT fsModifiers, UINT vk );
        //===================================================================
        [DllImport("User32.DLL", EntryPoint = "RegisterHotKey", SetLastError = true)]
        internal static extern bool sysRegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        //===================================================================
        // BOOL UnregisterHotKey( HWND hWnd, int id );
        //===================================================================
        [DllImport("User32.DLL", EntryPoint = "UnregisterHotKey", SetLastError = true)]
        internal static extern bool sysUnregisterHotKey(IntPtr hWnd, int id);
        #endregion
    }
}
