using System.ServiceModel;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Server contract for service plans, their groups and options.
    /// </summary>
    [ServiceContract()]
    public interface IServicePlanManager
    {
    }
}
