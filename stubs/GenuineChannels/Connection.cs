// Stand-in for the Genuine Channels remoting library (not the original library): the connections a
// channel holds to its remote hosts.
using System;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.Connection
{
    /// <summary>
    /// Kinds of connections to a host.
    /// </summary>
    public enum GenuineConnectionType
    {
        All,
    }

    /// <summary>
    /// Manages the connections of one channel.
    /// </summary>
    public class ConnectionManager
    {
        private readonly GenuineTcpChannel _channel;
        private readonly KnownHosts _knownHosts;

        internal ConnectionManager(GenuineTcpChannel channel, KnownHosts knownHosts)
        {
            _channel = channel;
            _knownHosts = knownHosts;
        }

        /// <summary>
        /// Lets go of the connections of that type to the host: the host is forgotten and the next
        /// call to it goes through a new connection of the TCP channel underneath. The reason is
        /// what the released connections failed with; calls already under way finish on their own.
        /// </summary>
        public void ReleaseConnections(HostInformation hostInformation, GenuineConnectionType genuineConnectionType, Exception reason)
        {
            if (hostInformation == null)
                return;

            _knownHosts.Remove(hostInformation);
            _channel.ReleaseHost(hostInformation.Url);
        }
    }
}
