/*
 * Fetches the external service properties for a service code through one static client shared by
 * every instance, then narrows them in memory. The name filter calls the service-code lookup, and
 * the location filter calls the name filter, so each query still makes exactly one remote call and
 * filters its full result.
 */
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Client;
using DaldeNo.Api;
using Service.Facade.Interfaces.EntityBase;
using WirelessClient;
using System.Linq;

namespace ValnoLia.Client.Modules.BillPayment.Providers {
    public class ExternalServicePropertiesProvider {
        /// <summary>
        /// The client is created once, when the class is first used, and is then reused by all
        /// instances and calls.
        /// </summary>
        private static readonly WirelessSvcClient<IExternalServiceManager> ExternalServiceManager = TransportFacade.GetExternalServiceManager();

        public ExternalServiceProperties[] GetByServiceCode(string serviceCode) {
            return ExternalServiceManager.ServiceOperation(x => x.GetExternalServiceProperties(serviceCode));
        }

        public ExternalServiceProperties[] GetByServiceCodeAndName(string serviceCode, string name) {
            // The == match on strings is exact and case-sensitive.
            return GetByServiceCode(serviceCode).Where(x => x.PropertyName == name).ToArray();
        }

        public ExternalServiceProperties[] GetByServiceCodeAndNameAndLocation(string serviceCode, string name, int locationId) {
            return GetByServiceCodeAndName(serviceCode, name).Where(x => x.LocationID == locationId).ToArray();
        }
    }
}
