/*
 * Decides whether a socket failure means the server cannot be reached, by matching the exception's
 * error code against a fixed set of Winsock codes. Five of the declared constants are checked; any
 * other code, including the remaining two constants, returns false.
 */
using System.Net.Sockets;

namespace MelreVex.Wireless.Security.Client
{
    public sealed class SocketErrorCodeHelper
    {
        private SocketErrorCodeHelper() { }

        public const int WSAECONNREFUSED = 10061;
        public const int WSAEHOSTUNREACH = 10065;
        public const int WSAEHOSTDOWN = 10064;
        public const int WSAECONNRESET = 10054;
        public const int WSAETIMEDOUT = 10060;
        public const int WSAENETDOWN = 10050;
        public const int WSAEMFILE = 10024;

        public static bool IsExceptionServerUnavailable(SocketException se)
        {
            var errorCode = se.ErrorCode;
            if (errorCode == WSAECONNRESET ||
                errorCode == WSAETIMEDOUT  ||
                errorCode == WSAECONNREFUSED ||
                errorCode == WSAEHOSTDOWN ||
                errorCode == WSAEHOSTUNREACH)
            {
                return true;
            }
            return false;
        }
    }
}
