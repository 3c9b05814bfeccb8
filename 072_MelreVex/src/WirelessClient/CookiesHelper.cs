/*
 * Declares wininet's functions for reading and writing URL cookies and for setting internet
 * options, along with the option code that starts a new URL cache session.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace WirelessClient
{
    public class CookiesHelper
    {
        /// <summary>wininet's option that starts a new URL cache session (drops session cookies).</summary>
        public const int INTERNET_OPTION_RESET_URLCACHE_SESSION = 60;

        /// <summary>
        /// lpdwSize passes in the buffer size and returns the size needed or written. After a false
        /// result, Marshal.GetLastWin32Error gives the cause.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetGetCookie(string lpszUrlName, string lpszCookieName, StringBuilder lpszCookieData, [MarshalAs(UnmanagedType.U4)] ref int lpdwSize);

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, string lpBuffer, int dwBufferLength);
    }
}
