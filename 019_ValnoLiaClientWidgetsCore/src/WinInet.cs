using System.Runtime.InteropServices;

namespace ValnoLia.Client.Widgets.Core
{
    /// <summary>
    /// P/Invoke declarations for wininet.dll cookie and option functions. With SetLastError set,
    /// the error code of a failed call can be read through Marshal.GetLastWin32Error.
    /// </summary>
    internal static class WinInet
    {
        /// <summary>
        /// Internet Cookie state
        /// </summary>
        public enum InternetCookieState
        {
            /// <summary>
            /// Unknown state
            /// </summary>
            COOKIE_STATE_UNKNOWN = 0x0,
            /// <summary>
            /// Accept
            /// </summary>
            COOKIE_STATE_ACCEPT = 0x1,
            /// <summary>
            /// Prompt
            /// </summary>
            COOKIE_STATE_PROMPT = 0x2,
            /// <summary>
            /// Leash
            /// </summary>
            COOKIE_STATE_LEASH = 0x3,
            /// <summary>
            /// Downgrade
            /// </summary>
            COOKIE_STATE_DOWNGRADE = 0x4,
            /// <summary>
            /// Reject
            /// </summary>
            COOKIE_STATE_REJECT = 0x5,
            /// <summary>
            /// Max
            /// </summary>
            COOKIE_STATE_MAX = COOKIE_STATE_REJECT
        };
        /// <summary>
        /// Sets a cookie
        /// </summary>
        /// <param name="lpszUrlName"></param>
        /// <param name="lpszCookieName"></param>
        /// <param name="lpszCookieData"></param>
        /// <returns></returns>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);
        /// <summary>
        /// Sets a cookie
        /// </summary>
        /// <param name="lpszURL"></param>
        /// <param name="lpszCookieName"></param>
        /// <param name="lpszCookieData"></param>
        /// <param name="dwFlags"></param>
        /// <param name="dwReserved"></param>
        /// <returns></returns>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern InternetCookieState InternetSetCookieEx(string lpszURL, string lpszCookieName, 
            string lpszCookieData, int dwFlags, int dwReserved);
        /// <summary>
        /// Resets the options
        /// </summary>
        /// <param name="hInternet"></param>
        /// <param name="dwOption"></param>
        /// <param name="lpBuffer"></param>
        /// <param name="dwBufferLength"></param>
        /// <returns></returns>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetOption(int hInternet, int dwOption,
            string lpBuffer, int dwBufferLength);
    }
}
