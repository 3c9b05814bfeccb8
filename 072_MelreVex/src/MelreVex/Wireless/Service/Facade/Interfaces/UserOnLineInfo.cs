using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// One user connected to the server, as ISocketServer.GetOnlineUsers lists them.
    /// </summary>
    [Serializable]
    public class UserOnLineInfo
    {
    }
}
