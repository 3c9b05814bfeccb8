using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the server's configuration values.
    /// </summary>
    [ServiceContract()]
    public interface IConfigurationService
    {
        /// <summary>
        /// The value of the named parameter of the server's web configuration; null when it is not set.
        /// </summary>
        [OperationContract()]
        string GetWebConfigurationByName(string name);
    }
}
