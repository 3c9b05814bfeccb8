using System.Windows.Forms;
using MelreVex.Wireless.Business2;


namespace MelreVex.Wireless.Client
{
    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);

    /// <summary>
    /// The numbers are not consecutive: ConnectionDisconected is 4, not 3, so keep the explicit
    /// values.
    /// </summary>
    public enum ConnectionStateType
    {
        ConnectionSucceded = 0,
        ConnectionFailed = 1,
        ConnectionLost = 2,
        ConnectionDisconected = 4,
        /// <summary>The launcher's state while the logon is under way, before it succeeds or fails.</summary>
        Connecting = 3,
        /// <summary>Other names of the connected state that some callers read.</summary>
        Connected = ConnectionSucceded,
        OnLine = ConnectionSucceded
    }
}
