using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for stores.
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType(typeof(MelreVex.Wireless.Business.LocationClassType))]
    public partial interface IStoreManager
    {
    }
}
