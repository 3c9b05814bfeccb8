// Stand-in for the Genuine Channels remoting library (not the original library): its TCP channel,
// which hands every call on to System.Runtime.Remoting's own TCP channel.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Text.RegularExpressions;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.GenuineTcp
{
    /// <summary>
    /// A client channel named by the "name" property (the scheme of the URLs it serves, e.g. "gtcp").
    /// A URL "scheme://host:port/objectUri" goes out as "tcp://host:port/objectUri" through a
    /// System.Runtime.Remoting TcpChannel, with the client sink providers given here; the server
    /// listens with a TcpChannel too. The creation properties are kept as the transport context's
    /// parameters; "MaxInvocationTime" (milliseconds) becomes the TCP channel's call time-out.
    /// A URL whose port follows a slash after the host ("gtcp://host/:port/objectUri", what a base
    /// URL ending in "/" gives when the port is appended after it) is read as
    /// "gtcp://host:port/objectUri".
    /// </summary>
    public class GenuineTcpChannel : BasicChannelWithSecurity, IChannelSender
    {
        private const string TcpScheme = "tcp";
        private static readonly Regex SlashBeforePort = new Regex(@"^(\w+://[^/:]+)/:(\d+)(/.*)?$", RegexOptions.Compiled);

        private readonly TcpTransportContext _transportContext;
        private readonly Hashtable _tcpSinks = Hashtable.Synchronized(new Hashtable(StringComparer.OrdinalIgnoreCase));
        private readonly TcpChannel _tcpChannel;

        public GenuineTcpChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
        {
            _transportContext = new TcpTransportContext(this);

            ChannelName = "gtcp";
            ChannelPriority = 1;
            var tcpProperties = new Hashtable();
            if (properties != null)
            {
                foreach (DictionaryEntry entry in properties)
                {
                    _transportContext.IParameterProvider[entry.Key] = entry.Value;

                    var key = Convert.ToString(entry.Key);
                    if (string.Equals(key, "name", StringComparison.OrdinalIgnoreCase) && entry.Value != null)
                        ChannelName = entry.Value.ToString();
                    else if (string.Equals(key, "priority", StringComparison.OrdinalIgnoreCase) && entry.Value != null)
                        ChannelPriority = Convert.ToInt32(entry.Value);
                    else if (string.Equals(key, TransportContext.Parameters.MAX_INVOCATION_TIME, StringComparison.OrdinalIgnoreCase) && entry.Value != null)
                        tcpProperties["timeout"] = Convert.ToInt32(entry.Value);
                }
            }
            tcpProperties["name"] = ChannelName + "-" + TcpScheme;
            tcpProperties["priority"] = ChannelPriority;
            _tcpChannel = new TcpChannel(tcpProperties, clientSinkProvider, null);
        }

        public override ITransportContext ITransportContext
        {
            get { return _transportContext; }
        }

        public string ChannelName { get; }

        public int ChannelPriority { get; }

        /// <summary>
        /// Returns "scheme://host:port" of a URL of this channel's scheme (or "tcp"), with the object
        /// URI after it; null for other URLs.
        /// </summary>
        public string Parse(string url, out string objectURI)
        {
            objectURI = null;
            if (!IsOwnUrl(url))
                return null;
            return GenuineUtility.ParseUrl(Normalize(url), out objectURI);
        }

        /// <summary>
        /// A sink that sends messages to the URL's host through the TCP channel underneath; null for a
        /// URL of another scheme.
        /// </summary>
        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            objectURI = null;
            if (url == null || !IsOwnUrl(url))
                return null;

            string hostUrl = GenuineUtility.ParseUrl(Normalize(url), out objectURI);
            _transportContext.KnownHosts.GetOrAdd(hostUrl);
            return new GenuineMessageSink(this, ToTcpUrl(hostUrl));
        }

        /// <summary>
        /// Drops the TCP sink to the host, so that the next call to it gets a new one.
        /// </summary>
        internal void ReleaseHost(string hostUrl)
        {
            _tcpSinks.Remove(ToTcpUrl(hostUrl));
        }

        /// <summary>
        /// The message sink of the TCP channel for "tcp://host:port", made once per host.
        /// </summary>
        internal IMessageSink GetTcpSink(string tcpHostUrl)
        {
            lock (_tcpSinks.SyncRoot)
            {
                var sink = (IMessageSink)_tcpSinks[tcpHostUrl];
                if (sink == null)
                {
                    string objectUri;
                    sink = _tcpChannel.CreateMessageSink(tcpHostUrl, null, out objectUri);
                    if (sink == null)
                        throw new System.Runtime.Remoting.RemotingException("The TCP channel can not send to " + tcpHostUrl + ".");
                    _tcpSinks[tcpHostUrl] = sink;
                }
                return sink;
            }
        }

        /// <summary>
        /// Turns a URL of this channel ("scheme://host:port/...") into the same URL under "tcp".
        /// </summary>
        internal static string ToTcpUrl(string url)
        {
            if (url == null)
                return null;
            int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
            return schemeEnd < 0 ? TcpScheme + "://" + url : TcpScheme + url.Substring(schemeEnd);
        }

        /// <summary>
        /// "scheme://host/:port/rest" becomes "scheme://host:port/rest"; other URLs stay as they are.
        /// </summary>
        internal static string Normalize(string url)
        {
            if (url == null)
                return null;
            Match match = SlashBeforePort.Match(url);
            return match.Success ? match.Groups[1].Value + ":" + match.Groups[2].Value + match.Groups[3].Value : url;
        }

        private bool IsOwnUrl(string url)
        {
            if (url == null)
                return false;
            int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
            if (schemeEnd <= 0)
                return false;
            string scheme = url.Substring(0, schemeEnd);
            return string.Equals(scheme, ChannelName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(scheme, TcpScheme, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Sends each message through the TCP channel's sink for its host, with the message's URI put
    /// under the "tcp" scheme.
    /// </summary>
    internal class GenuineMessageSink : IMessageSink
    {
        private readonly GenuineTcpChannel _channel;
        private readonly string _tcpHostUrl;

        public GenuineMessageSink(GenuineTcpChannel channel, string tcpHostUrl)
        {
            _channel = channel;
            _tcpHostUrl = tcpHostUrl;
        }

        public IMessageSink NextSink
        {
            get { return _channel.GetTcpSink(_tcpHostUrl); }
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            PrepareMessage(msg);
            return _channel.GetTcpSink(_tcpHostUrl).SyncProcessMessage(msg);
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            PrepareMessage(msg);
            return _channel.GetTcpSink(_tcpHostUrl).AsyncProcessMessage(msg, replySink);
        }

        private static void PrepareMessage(IMessage msg)
        {
            var uri = msg.Properties["__Uri"] as string;
            if (uri != null && uri.IndexOf("://", StringComparison.Ordinal) > 0)
                msg.Properties["__Uri"] = GenuineTcpChannel.ToTcpUrl(GenuineTcpChannel.Normalize(uri));
        }
    }
}
