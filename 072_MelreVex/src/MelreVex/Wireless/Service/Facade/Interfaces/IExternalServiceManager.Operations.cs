using System.ServiceModel;
using Service.Facade.Interfaces.EntityBase;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    public partial interface IExternalServiceManager
    {
        /// <summary>
        /// Every property (name and value) of the external service with the code.
        /// </summary>
        [OperationContract()]
        ExternalServiceProperties[] GetExternalServiceProperties(string serviceCode);
    }
}
