/*
 * NotConnected is -1, so Available (0) is the default value.
 */
using System.Runtime.Remoting;

namespace WirelessClient
{
    public enum CommunicationManagerStateType
    {
        NotConnected = -1,
        Available,
        Busy
    }
}
