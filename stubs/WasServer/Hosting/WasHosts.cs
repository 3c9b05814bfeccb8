// Part of the WAS server stand-in (stubs/WasServer): opens a ServiceHost for every contract the
// client calls, at {Url}/WirelessFacade/{contract FullName}.svc, the path of the client's App.config
// endpoints (048), with their binding: basicHttpBinding, no security (SOAP 1.1).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;

namespace WasServer.Hosting
{
    public static class WasHosts
    {
        /// <summary>088's own services (built into Enterprise.dll), found by name.</summary>
        public static readonly string[] CoreServiceNames =
        {
            "MelreVex.Was.Core.Security.AuthenticationService",
            "MelreVex.Was.Core.Security.IdentityService",
            "MelreVex.Was.Core.CompanyProfileService",
        };

        /// <summary>
        /// The contract implementations: each public class of the given assemblies that implements a
        /// [ServiceContract] interface, and 088's services, with the contracts each implements.
        /// </summary>
        public static List<KeyValuePair<Type, Type>> Services(params Assembly[] assemblies)
        {
            var core = typeof(MelreVex.Was.Core.SessionManager).Assembly;
            var types = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract)
                .Concat(CoreServiceNames.Select(n => core.GetType(n)).Where(t => t != null));
            var result = new List<KeyValuePair<Type, Type>>();
            foreach (var service in types.Distinct())
                foreach (var contract in service.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
                    result.Add(new KeyValuePair<Type, Type>(contract, service));
            return result;
        }

        /// <summary>The contract's address; a further copy's (the web front's, WebFront.Relay) has the copy's number before the name.</summary>
        public static Uri Address(string baseUrl, Type contract, int copy = 0)
        {
            return new Uri(baseUrl.TrimEnd('/') + "/WirelessFacade/" + (copy == 0 ? "" : copy + "/") + contract.FullName + ".svc");
        }

        /// <summary>The client's binding (basicHttpBinding), with large messages and readers.</summary>
        public static Binding CreateBinding()
        {
            return new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
            };
        }

        /// <summary>
        /// One host a service class, built by 120's HostFactory (one endpoint a contract), its
        /// endpoints given the client's binding (HostFactory's default is WSHttpBinding, which the
        /// client's basicHttpBinding endpoints can't talk to), the contracts' known types
        /// (the client's KnownTypesSerializerBehavior, 118), the session headers and faults of WasServiceBehavior; opened.
        /// </summary>
        public static List<ServiceHost> Open(string baseUrl, IEnumerable<KeyValuePair<Type, Type>> services, int copy = 0)
        {
            var hosts = new List<ServiceHost>();
            foreach (var byService in services.GroupBy(s => s.Value))
            {
                ServiceHost host = null;
                foreach (var s in byService)
                {
                    var address = Address(baseUrl, s.Key, copy);
                    if (host == null)
                        host = RALDATIA.Wcf.HostFactory.Create(s.Key, s.Value, address);
                    else
                        host.AddServiceEndpoint(s.Key, CreateBinding(), address);
                }
                foreach (var endpoint in host.Description.Endpoints)
                {
                    endpoint.Binding = CreateBinding();
                    foreach (var operation in endpoint.Contract.Operations)
                    {
                        if (operation.Behaviors.Find<SessionCheckOperationBehavior>() == null)
                            operation.Behaviors.Add(new SessionCheckOperationBehavior());
                        DaldeNo.Api.KnownTypesSerializerBehavior.Apply(operation);
                    }
                }
                host.Description.Behaviors.Add(new WasServiceBehavior());
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }
    }
}
