/*
 * Reads and saves service topology data, each kind as a whole list: maps, hosts, routers and
 * contract assemblies. It also lists contract types, resolves a contract string, and exposes a
 * last-change time and a settable Scope.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Quavonix.Private.Contracts.Topology;
using RALDATIA.Wcf;

namespace Quavonix.Svc.Api.Settings
{
    public interface ICsvRepoAgent
    {
        IList<SvcMap> GetSvcMaps();
        IList<SvcHost> GetSvcHosts();
        IList<SvcHost> GetSvcRouters();
        IList<ContractAssembly> GetContractAssemblies();
        void SaveSvcHosts(IList<SvcHost> hosts);
        void SaveSvcRouters(IList<SvcHost> routers);
        void SaveSvcMaps(IList<SvcMap> maps);
        void SaveContractAssemblies(IList<ContractAssembly> assemblies);
        IList<Type> GetContracts();
        string ResolveSvc(string contract);
        DateTime LastChanged { get; }
        string Scope { get; set; }
    }
}
