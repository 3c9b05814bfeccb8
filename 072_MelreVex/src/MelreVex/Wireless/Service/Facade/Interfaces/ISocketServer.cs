using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for text queries and for the list of users on line.
    /// </summary>
    [ServiceContract()]
    public interface ISocketServer
    {
        /// <summary>
        /// Sends a text query; the answer is a serialized wscommon.ResponseMessage.
        /// </summary>
        [OperationContract()]
        string SendToServer(string sendQuery);

        /// <summary>
        /// The users connected to the server.
        /// </summary>
        [OperationContract()]
        UserOnLineInfo[] GetOnlineUsers();
    }
}
