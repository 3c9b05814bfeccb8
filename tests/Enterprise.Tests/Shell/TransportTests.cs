using System;
using System.Net.Sockets;
using System.Runtime.Remoting;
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
    }
}
