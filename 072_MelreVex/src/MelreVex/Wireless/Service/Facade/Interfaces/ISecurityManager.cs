using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for security.
    /// </summary>
    [ServiceContract()]
    public interface ISecurityManager
    {
    }
}
