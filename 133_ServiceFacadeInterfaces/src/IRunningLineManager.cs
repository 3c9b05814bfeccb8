using System.ServiceModel;

namespace Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the running line (the scrolling banner text) of a store.
    /// </summary>
    [ServiceContract()]
    public interface IRunningLineManager
    {
        /// <summary>
        /// The running line text set for the store with that identity.
        /// </summary>
        [OperationContract()]
        string GetRunningLine(int storeIdentity);
    }
}
