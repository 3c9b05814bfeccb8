using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for remarks.
    /// </summary>
    [ServiceContract()]
    public interface IRemarks
    {
    }
}
