using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for external services.
    /// </summary>
    [ServiceContract()]
    public partial interface IExternalServiceManager
    {
    }
}
