using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for employees.
    /// </summary>
    [ServiceContract()]
    public partial interface IEmployeeManager
    {
    }
}
