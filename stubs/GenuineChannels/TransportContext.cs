// Stand-in for the Genuine Channels remoting library (not the original library): the transport
// context of a channel (its parameters, the hosts it has reached, its connections).
using System;
using System.Collections;
using Belikov.GenuineChannels.Connection;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.Parameters;

namespace Belikov.GenuineChannels.TransportContext
{
    /// <summary>
    /// Names of the channel properties a GenuineTcpChannel is created with (the keys of the table
    /// given to its constructor); the same names key the transport context's parameters.
    /// </summary>
    public static class Parameters
    {
        public const string ACKNOWLEDGE_MESSAGES = "AcknowledgeMessages";
        public const string ACKNOWLEDGE_TIMEOUT = "AcknowledgeTimeout";
        public const string MAX_INVOCATION_TIME = "MaxInvocationTime";
        public const string CONNECTION_TIMEOUT = "ConnectionTimeout";
        public const string DIRECT_CONNECT_TIMEOUT = "DirectConnectTimeout";
        public const string RECONNECTION_TIMEOUT = "ReconnectionTimeout";
        public const string RECEIVE_TIMEOUT = "ReceiveTimeout";
        public const string ALLOW_HIGH_LEVEL_COMPRESSION = "AllowHighLevelCompression";
        public const string RECONNECTION_RETRY_COUNT = "ReconnectionRetryCount";
        public const string PING_INTERVAL = "PingInterval";
        public const string CONNECTION_LENGTH_LIMIT = "ConnectionLengthLimit";
        public const string PING_CONNECTIONS = "PingConnections";
    }

    /// <summary>
    /// What a channel knows and holds for its traffic.
    /// </summary>
    public interface ITransportContext
    {
        IParameterProvider IParameterProvider { get; }
        KnownHosts KnownHosts { get; }
        ConnectionManager ConnectionManager { get; }
    }

    internal class TcpTransportContext : ITransportContext
    {
        public TcpTransportContext(GenuineTcpChannel channel)
        {
            KnownHosts = new KnownHosts();
            ConnectionManager = new ConnectionManager(channel, KnownHosts);
        }

        public IParameterProvider IParameterProvider { get; } = new ParameterProvider();
        public KnownHosts KnownHosts { get; }
        public ConnectionManager ConnectionManager { get; }
    }

    /// <summary>
    /// Builds transport contexts.
    /// </summary>
    public static class TransportContextServices
    {
        /// <summary>
        /// Returns the transport context of a TCP channel, with every entry of parameters set on it.
        /// </summary>
        public static ITransportContext CreateDefaultTcpContext(IDictionary parameters, GenuineTcpChannel channel)
        {
            if (channel == null)
                throw new ArgumentNullException(nameof(channel));

            var context = channel.ITransportContext;
            if (parameters != null)
            {
                foreach (DictionaryEntry entry in parameters)
                    context.IParameterProvider[entry.Key] = entry.Value;
            }
            return context;
        }
    }

    /// <summary>
    /// A remote host that the channel has sent to, named by its URL "scheme://host:port".
    /// </summary>
    public class HostInformation
    {
        internal HostInformation(string url)
        {
            Url = url;
        }

        internal string Url { get; }
    }

    /// <summary>
    /// The remote hosts a channel has sent to, keyed by "scheme://host:port" (case ignored).
    /// </summary>
    public class KnownHosts
    {
        private readonly Hashtable _hosts = Hashtable.Synchronized(new Hashtable(StringComparer.OrdinalIgnoreCase));

        /// <summary>
        /// The host known under this URL, or null when the channel has not sent to it.
        /// </summary>
        public HostInformation Get(string uri)
        {
            return uri == null ? null : (HostInformation)_hosts[uri];
        }

        internal HostInformation GetOrAdd(string uri)
        {
            lock (_hosts.SyncRoot)
            {
                var host = (HostInformation)_hosts[uri];
                if (host == null)
                {
                    host = new HostInformation(uri);
                    _hosts[uri] = host;
                }
                return host;
            }
        }

        internal void Remove(HostInformation host)
        {
            _hosts.Remove(host.Url);
        }
    }
}
