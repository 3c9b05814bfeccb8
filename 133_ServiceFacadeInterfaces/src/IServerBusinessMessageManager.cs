using System.ServiceModel;

namespace Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the business messages the server sends to the client.
    /// </summary>
    [ServiceContract()]
    public interface IServerBusinessMessageManager
    {
    }
}
