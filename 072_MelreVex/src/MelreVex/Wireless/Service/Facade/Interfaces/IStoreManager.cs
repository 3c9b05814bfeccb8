using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for stores.
    /// </summary>
    [ServiceContract()]
    public partial interface IStoreManager
    {
    }
}
