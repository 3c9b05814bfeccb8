using System;
using System.Collections;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.TransportContext;
using MelreVex.Wireless.Security.Client;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J134: when a remote call fails, the channel group asks the channel whether the failure means
    // the server is gone (then it moves on to another server) or is the call's own error.
    public class TransportTests
    {
        [Fact]
        public void RefusedResetOrUnreachableServersCountAsALostConnection()
        {
            var channel = RealChannel.Create("tcp://127.0.0.1:8737/");

            Assert.True(channel.IsConnectionLostException(new SocketException(SocketErrorCodeHelper.WSAECONNREFUSED)));
            Assert.True(channel.IsConnectionLostException(new SocketException(SocketErrorCodeHelper.WSAEHOSTUNREACH)));
            Assert.True(channel.IsConnectionLostException(new RemotingException("Connection lost")));
            Assert.False(channel.IsConnectionLostException(new SocketException(SocketErrorCodeHelper.WSAEMFILE)));
            Assert.False(channel.IsConnectionLostException(new InvalidOperationException("No such store")));
        }

        // The settings read again (as at each logon) give the channel's direct connect the same
        // time-out as its connection, not the seconds part of it (none for the 180 s default).
        [Fact]
        public void ReadSettingsGiveTheDirectConnectTheConnectionsTimeout()
        {
            // The program's folder, where the unset settings are logged.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"));
            var own = new GenuineTcpChannel(new Hashtable { { "name", "gtcp-timeouts" } }, null, null);
            ChannelServices.RegisterChannel(own, false);
            try
            {
                RealChannel.ForceReinitializeConfigurationValues();
                var parameters = ChannelServices.RegisteredChannels.OfType<GenuineTcpChannel>().First().ITransportContext.IParameterProvider;
                Assert.Equal(parameters[Parameters.CONNECTION_TIMEOUT], parameters[Parameters.DIRECT_CONNECT_TIMEOUT]);
            }
            finally
            {
                ChannelServices.UnregisterChannel(own);
            }
        }
    }
}
