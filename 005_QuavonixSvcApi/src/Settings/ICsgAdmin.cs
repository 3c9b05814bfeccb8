/*
 * WCF contract for reading and saving the list of service hosts, exchanged as SvcHost items.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Quavonix.Private.Contracts.Topology;

namespace Quavonix.Svc.Api.Settings
{
    [ServiceContract]
    public interface ICsgAdmin
    {
        [OperationContract]
        IList<SvcHost> GetHosts();

        [OperationContract]
        void SaveHosts(IList<SvcHost> hosts);
    }
}
