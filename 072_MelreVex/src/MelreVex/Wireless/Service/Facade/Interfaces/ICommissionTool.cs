using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for commission tools.
    /// </summary>
    [ServiceContract()]
    public interface ICommissionTool
    {
    }
}
