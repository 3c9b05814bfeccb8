using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using RALDATIA.Wcf;
using Xunit;

namespace Enterprise.Tests.Server
{
    // 120's hosts (RALDATIA.Wcf.HostFactory, on which the server stand-in builds its own) at
    // loopback addresses of free ports.
    public class WcfHostTests
    {
        [ServiceContract]
        public interface IEcho
        {
            [OperationContract]
            int Echo(int value);
        }

        public class Echo : IEcho
        {
            int IEcho.Echo(int value)
            {
                return value;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AHostOpensAtAnHttpsAddress()
        {
            var host = HostFactory.Create<IEcho, Echo>(new Uri("https://127.0.0.1:" + FreePort() + "/Echo.svc"));
            host.Open();
            host.Close();
        }
    }
}
