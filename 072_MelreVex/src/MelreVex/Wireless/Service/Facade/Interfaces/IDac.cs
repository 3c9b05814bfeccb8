using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract running a named data access command.
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType("DacTypes", typeof(BusiniessEntityKnownTypes))]
    public interface IDac
    {
        /// <summary>
        /// Runs the data access command of that name with the parameters; the result's type is
        /// the one that command returns.
        /// </summary>
        [OperationContract()]
        object Open(string dacName, object param);
    }
}
