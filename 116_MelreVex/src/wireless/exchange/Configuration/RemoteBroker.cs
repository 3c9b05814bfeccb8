/*
 * Static gateway to the server configuration service. Every call asks the host-supplied
 * GetServerServiceDelegate for a WirelessSvcClient and runs a single operation through its
 * ServiceOperation. The client is fetched again on each call and not cached.
 */
using System.Data;
using DaldeNo.Api;
using cfg.core;

namespace wireless.exchange.Configuration {
    public class RemoteBroker {

        public delegate WirelessSvcClient<IServerConfigurationManager> GetServerServiceHandler();

        /// <summary>
        /// The host must set this before any Load or Save. If it is unset, GetServerService returns
        /// null and that null is used as the client.
        /// </summary>
        public static GetServerServiceHandler GetServerServiceDelegate;
        private RemoteBroker() {
        }


        /// <summary>
        /// Builds a new, non-singleton environment holding only the values from the terminal file.
        /// </summary>
        public static ConfigurationEnvironment GetEnvironment() {
            ConfigurationEnvironment configEnvironment = ConfigurationEnvironment.CreateEnvironment();
            configEnvironment.OnlyTerminal();
            return configEnvironment;
        }




        public static void Save(DataSet dataSet, PropagatorType propagatorType) {
            ServerConfigurationManager.ServiceOperation(s => s.Save(dataSet, propagatorType));
        }

        static WirelessSvcClient<IServerConfigurationManager> GetServerService() {
            if (GetServerServiceDelegate != null) return GetServerServiceDelegate();
            return null;
        }

        static WirelessSvcClient<IServerConfigurationManager> ServerConfigurationManager {
            get { return GetServerService(); }
        }

        public static TransportContext[] Load() {
            return ServerConfigurationManager.ServiceOperation(
                s => s.Load());
        }

        /// <summary>
        /// FirstLoad passes 0 here to get the database-wide configuration.
        /// </summary>
        public static TransportContext[] Load(int scopeIdentity) {
            return ServerConfigurationManager.ServiceOperation(
                s => s.LoadById(scopeIdentity));
        }
    }
}
