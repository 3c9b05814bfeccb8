using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for products.
    /// </summary>
    [ServiceContract()]
    public partial interface IProductManager
    {
    }
}
