using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for purchase orders.
    /// </summary>
    [ServiceContract()]
    public interface IPurchaseOrderManager
    {
    }
}
