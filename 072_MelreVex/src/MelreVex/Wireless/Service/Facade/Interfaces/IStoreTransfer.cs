using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for transfers between stores.
    /// </summary>
    [ServiceContract()]
    public interface IStoreTransfer
    {
    }
}
