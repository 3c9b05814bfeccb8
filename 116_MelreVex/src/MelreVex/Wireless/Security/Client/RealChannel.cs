/*
 * Wraps one endpoint URL as a client channel: it keeps scheme, host and port, reuses or registers
 * a remoting channel named after the scheme, and hands out per-service message sinks that stamp
 * each request with target URI, language and culture. RemotingChannel builds lazily through
 * Initialize and GetChannel; when building fails the shared NullChannel takes its place and its
 * sink returns null replies. Ping and invocation timeouts are static, read once from app settings
 * in milliseconds, and the SetValue methods push them into the first registered GenuineTcpChannel.
 * Helpers classify transport exceptions as timeouts or lost connections.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

using RSKiller.Runtime.Remoting;
using RSKiller.Runtime.Remoting.Channels;

using Diagnostics = System.Diagnostics;

using Belikov.GenuineChannels;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.GenuineExceptions;
using Belikov.GenuineChannels.TransportContext;

namespace MelreVex.Wireless.Security.Client
{
    public class RealChannel
    {
        /// <summary>
        /// Milliseconds; defaults 40 s and 180 s until the PING and InvocationTimeout app settings
        /// are loaded on first use of ValuePing or ValueInvocationTimeout.
        /// </summary>
        private static int _valuePing = 40 * 1000;
        private static int _valueInvocationTimeout = 180 * 1000;
        private static readonly object soInitializeConfigurationValues = new object();
        private static readonly Regex SplitUrlToChannelAndHostAndPort = new Regex(string.Format(@"(?<{0}>\w+)://(?<{1}>[^:]+):(?<{2}>\d+)", REGEX_CHANNELTYPE, REGEX_HOST_NAME, REGEX_PORT), RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Shared placeholder that GetChannel returns when no channel can be built; RemotingChannel
        /// treats a stored Null as not built yet.
        /// </summary>
        public static NullChannel Null = new NullChannel();
        private static readonly object SyncObjectAccessChannel = new object();

        private const string KEY_PING = "PING";
        private const string KEY_INVOCATION_TIMEOUT = "InvocationTimeout";
        private const string REGEX_CHANNELTYPE = "channeltype";
        private const string REGEX_PORT = "port";
        private const string REGEX_HOST_NAME = "hostName";
        private const int BREAK_CONNECTION_TIME = 2 * 1000;
        private const string FULL_URI_TEMPLATE = "{0}://{1}:{2}/{3}";

        public string Name { get { return _channelName; } }
        public string ComponentTypeName { get { return _channelType; } }

        private readonly string _channelIP;
        private readonly string _channelName;
        private readonly string _channelPort;
        private readonly string _channelType;
        private readonly string _cultInfo;
        private readonly string _lang;

        /// <summary>
        /// Sinks per service URI, keyed case-insensitively; CreateMessageSink still locks it
        /// because its check-then-add spans two calls.
        /// </summary>
        private readonly Hashtable _messageSinks;
        private IChannel _remotingChannel;

        internal IChannel RemotingChannel
        {
            get
            {
                // The check outside the lock avoids locking on every access; Initialize repeats
                // it under the same lock. A Null placeholder left by a failed build is built again.
                if (_remotingChannel == null || _remotingChannel.Equals(Null))
                {
                    lock (SyncObjectAccessChannel)
                    {
                        this.Initialize();
                    }
                }

                return _remotingChannel;
            }
        }

        /// <summary>
        /// A missing RSKILLER_ENABLED converts to false and an unparsable value throws into the
        /// catch, so both disable traffic capture.
        /// </summary>
        private bool IsKillerEnabled
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["RSKILLER_ENABLED"]);
                }
                catch
                {
                    return false;
                }
            }
        }


        private Uri Uri { get; set; }

        public string HostName
        {
            get { return _channelIP; }
        }

        public string Port
        {
            get { return _channelPort; }
        }


        public bool IsAvailable { get; set; }
        internal static ITransportContext TransportContext;

        internal static ITransportContext GenuineTransportContext
        {
            get { return TransportContext; }
            set { TransportContext = value; }
        }

        /// <summary>
        /// Used by NullChannel: identity fields become "NULL", no sink table is created and Uri
        /// stays null, so ToString returns an empty string.
        /// </summary>
        protected RealChannel()
        {
            _channelType = "NULL";
            _channelIP = "NULL";
            _channelPort = "NULL";
            _channelName = "NULL";
            _lang = "English";
            _cultInfo = "en-US";
        }

        private RealChannel(Uri uri, string lang, string ci)
        {
            Uri = uri;
            _channelName = uri.Scheme;
            _channelType = uri.Scheme;
            _channelPort = uri.Port.ToString();
            _channelIP = uri.Host;

            _lang = lang;
            _cultInfo = ci;

            _messageSinks =
                System.Collections.Hashtable.Synchronized(
                    new System.Collections.Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer()));

            IsAvailable = true;
        }

        /// <summary>
        /// Loads both settings on the first read of either timeout property; the flag is never
        /// reset, so config is read at most once this way.
        /// </summary>
        private static int ValuePing
        {
            get
            {
                if (!_isAlreadyDoneInitializeConfigurationValues)
                {
                    InitializeConfigurationValues();
                }
                return _valuePing;
            }
        }

        private static int ValueInvocationTimeout
        {
            get
            {
                if (!_isAlreadyDoneInitializeConfigurationValues)
                {
                    InitializeConfigurationValues();
                }
                return _valueInvocationTimeout;
            }
        }

        /// <summary>
        /// result is assigned only when int.Parse succeeds, so a missing key (null) or a non-number
        /// keeps the caller's default; the exception is logged and false returned.
        /// </summary>
        public static bool SafeGetConfigurationValueInt32(string configurationKey, ref int result)
        {
            try
            {
                result = int.Parse(ConfigurationManager.AppSettings[configurationKey]);
            }
            catch (Exception exception)
            {
                ProtocolLog.Log.WriteException(exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Re-reads both settings against fresh defaults and applies them to the live channel.
        /// Config holds milliseconds but the setters take seconds, so values are divided with
        /// truncation: 1500 becomes 1 and is stored as 1000. It also re-enables treating timeouts
        /// as connection loss.
        /// </summary>
        public static void ForceReinitializeConfigurationValues()
        {
            int tempValuePing = 40 * 1000;
            SafeGetConfigurationValueInt32(KEY_PING, ref tempValuePing);

            int tempvalueInvocationTimeout = 180 * 1000;
            SafeGetConfigurationValueInt32(KEY_INVOCATION_TIMEOUT, ref tempvalueInvocationTimeout);

            SetValuePing(tempValuePing / 1000);
            SetValueInvocationTimeout(tempvalueInvocationTimeout / 1000);
            IsChangeServerWhenTimeoutHaveHappened = true;
        }

        private static bool _isAlreadyDoneInitializeConfigurationValues = false;
        private static void InitializeConfigurationValues()
        {
            if (!_isAlreadyDoneInitializeConfigurationValues)
            {
                lock (soInitializeConfigurationValues)
                {
                    if (!_isAlreadyDoneInitializeConfigurationValues)
                    {
                        SafeGetConfigurationValueInt32(KEY_PING, ref _valuePing);

                        SafeGetConfigurationValueInt32(KEY_INVOCATION_TIMEOUT, ref _valueInvocationTimeout);

                        _isAlreadyDoneInitializeConfigurationValues = true;
                    }
                }
            }
        }

        /// <summary>
        /// Takes seconds and stores milliseconds, which later channel builds read; if a
        /// GenuineTcpChannel is registered, the first one found also gets the new ping interval
        /// with pinging switched on.
        /// </summary>
        internal static void SetValuePing(int valuePing)
        {
            _valuePing = valuePing * 1000;
            var genuineTcpChannel = FindGenuineChannel();
            if (genuineTcpChannel != null)
            {
                var ping = TimeSpan.FromSeconds(valuePing);
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.PING_INTERVAL] = ping;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.PING_CONNECTIONS] = true;
            }
        }

        /// <summary>
        /// Takes seconds. The connection-level timeouts are set to the seconds value times
        /// BREAK_CONNECTION_TIME, so 180 gives 360000 s.
        /// </summary>
        internal static void SetValueInvocationTimeout(int valueInvocationTimeout)
        {
            _valueInvocationTimeout = valueInvocationTimeout * 1000;
            var genuineTcpChannel = FindGenuineChannel();
            if (genuineTcpChannel != null)
            {
                var timeSpan = TimeSpan.FromSeconds(valueInvocationTimeout);

                // These two take the plain seconds value; the four connection-level ones below use
                // the multiplied value.
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.ACKNOWLEDGE_MESSAGES] = true;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.ACKNOWLEDGE_TIMEOUT] = timeSpan;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.MAX_INVOCATION_TIME] = timeSpan;
                timeSpan = TimeSpan.FromSeconds(valueInvocationTimeout * BREAK_CONNECTION_TIME);
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.CONNECTION_TIMEOUT] = timeSpan;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.DIRECT_CONNECT_TIMEOUT] = timeSpan;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.RECONNECTION_TIMEOUT] = timeSpan;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.RECEIVE_TIMEOUT] = timeSpan;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.PING_CONNECTIONS] = true;
                genuineTcpChannel.ITransportContext.IParameterProvider[Parameters.CONNECTION_LENGTH_LIMIT] = TimeSpan.FromDays(365);
            }
        }

        /// <summary>
        /// First registered channel that is a GenuineTcpChannel or subclass, in ChannelServices
        /// order; null if none.
        /// </summary>
        private static GenuineTcpChannel FindGenuineChannel()
        {
            foreach (var channel in ChannelServices.RegisteredChannels)
            {
                var tcpChannel = channel as GenuineTcpChannel;

                if (tcpChannel != null)
                {
                    return tcpChannel;
                }
            }
            return null;
        }

        /// <summary>
        /// new Uri throws on a null or malformed URL, so no RealChannel is created for one.
        /// </summary>
        public static RealChannel Create(string fullURL)
        {
            return Create(fullURL, "English", "en-US");
        }

        public static RealChannel Create(string fullURL, string alias, string ci)
        {
            return new RealChannel(new Uri(fullURL), alias, ci);
        }

        /// <summary>
        /// Options for a new GenuineTcpChannel, taken from the millisecond fields: the default
        /// invocation timeout 180000 times BREAK_CONNECTION_TIME gives 360000000 for the four
        /// connection-level entries, and the ping interval defaults to 40000.
        /// </summary>
        private Hashtable GenuineChannel_GetInitializeParameter()
        {
            return new Hashtable
                       {
                           { Parameters.ACKNOWLEDGE_MESSAGES, "true" }, 
                           { Parameters.ACKNOWLEDGE_TIMEOUT, "120000" }, 
                           { Parameters.MAX_INVOCATION_TIME, ValueInvocationTimeout }, 
                           { Parameters.CONNECTION_TIMEOUT, ValueInvocationTimeout * BREAK_CONNECTION_TIME }, 
                           { Parameters.DIRECT_CONNECT_TIMEOUT, ValueInvocationTimeout * BREAK_CONNECTION_TIME }, 
                           { Parameters.RECONNECTION_TIMEOUT, ValueInvocationTimeout * BREAK_CONNECTION_TIME }, 
                           { Parameters.RECEIVE_TIMEOUT, ValueInvocationTimeout * BREAK_CONNECTION_TIME }, 
                           { Parameters.ALLOW_HIGH_LEVEL_COMPRESSION, true }, 
                           { Parameters.RECONNECTION_RETRY_COUNT, 3 }, 
                           { Parameters.PING_INTERVAL, ValuePing }, 
                           { Parameters.CONNECTION_LENGTH_LIMIT, "60000000000" }, 
                           { Parameters.PING_CONNECTIONS, "true" }, 
                           { "name", Name } 
                       };
        }

        /// <summary>
        /// Builds, without registering, a client channel of the type AvailableChannels.Global lists
        /// for the scheme. A missing descriptor or any construction exception, which is only
        /// traced, yields Null. For a GenuineTcpChannel it also stores a default TCP transport
        /// context in the static GenuineTransportContext, so the last one built wins.
        /// </summary>
        private IChannel GetChannel()
        {
            var channelDescriptor = AvailableChannels.Global[_channelType];
            if (channelDescriptor == null)
            {
                return Null;
            }

            IChannel channel = Null;

            try
            {
                var type = channelDescriptor.GetChannelType();

                var channelOptions = new Hashtable();
                channelOptions["name"] = Name;

                if (type == typeof(GenuineTcpChannel) || type.IsSubclassOf(typeof(GenuineTcpChannel)))
                {
                    channelOptions = GenuineChannel_GetInitializeParameter();
                }

                var genuineClientChannelSinkProvider = new BinaryClientFormatterSinkProvider { Next = new ClosedResponseSinkProvider() };
                // With capture on, the traffic writer replaces ClosedResponseSinkProvider as the
                // formatter's next provider instead of following it.
                if (IsKillerEnabled)
                {
                    var clientSinkProvider = new ClientTrafficWriterSinkProvider(new Hashtable {{"file", "traffic.rstrc"}}, null);
                    genuineClientChannelSinkProvider.Next = clientSinkProvider;
                }
                channel = (IChannel)Activator.CreateInstance(type, channelOptions, genuineClientChannelSinkProvider, null);

                // channel is already assigned here, so if context creation throws the built
                // channel is still returned, without a context.
                if (type == typeof(GenuineTcpChannel) || type.IsSubclassOf(typeof(GenuineTcpChannel)))
                {
                    GenuineTransportContext = TransportContextServices.CreateDefaultTcpContext(channelOptions, (GenuineTcpChannel)channel);
                }
            }
            catch (Exception ex)
            {
                Diagnostics.Trace.Write(ex);
            }

            return channel;
        }

        /// <summary>
        /// Reuses a channel already registered under Name, otherwise builds and registers one with
        /// ensureSecurity false. The lookup is repeated under SyncObjectAccessChannel, re-entered
        /// when coming from RemotingChannel, so two threads cannot both register. A Null result is
        /// kept but not registered, so the next RemotingChannel read retries.
        /// </summary>
        private void Initialize()
        {
            _remotingChannel = ChannelServices.GetChannel(Name);
            if (_remotingChannel == null)
            {
                lock (SyncObjectAccessChannel)
                {
                    _remotingChannel = ChannelServices.GetChannel(Name);
                    if (_remotingChannel == null)
                    {
                        _remotingChannel = GetChannel();
                        if (!_remotingChannel.Equals(Null))
                        {
                            ChannelServices.RegisterChannel(_remotingChannel, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters the channel registered under Name, which every RealChannel of the same
        /// scheme uses, and clears the field so the next RemotingChannel read rebuilds it; cached
        /// sinks stay in _messageSinks.
        /// </summary>
        public void Shutdown()
        {
            lock (SyncObjectAccessChannel)
            {
                if (ChannelServices.GetChannel(Name) != null)
                {
                    ChannelServices.UnregisterChannel(ChannelServices.GetChannel(Name));
                }
                _remotingChannel = null;
            }
        }

        /// <summary>
        /// A registered channel named Name that is not a sender throws InvalidCastException here.
        /// </summary>
        private IChannelSender GetSender()
        {
            return (IChannelSender)RemotingChannel;
        }

        internal IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            return GetSender().CreateMessageSink(url, remoteChannelData, out objectURI);
        }

        public IMessageSink CreateMessageSink(string remoteServiceUri, IMessage requestMessage)
        {
            var sink = (IMessageSink)_messageSinks[remoteServiceUri];
            if (sink == null)
            {
                lock (_messageSinks)
                {
                    sink = (IMessageSink)_messageSinks[remoteServiceUri];
                    if (sink == null)
                    {
                        var url = string.Format(FULL_URI_TEMPLATE, _channelType, _channelIP, _channelPort, remoteServiceUri);
                        string str;
                        sink = GetSender().CreateMessageSink(url, null, out str);
                        if (!sink.Equals(NullChannel.NullSink))
                        {
                            _messageSinks[remoteServiceUri] = sink;
                        }
                    }
                }
            }

            requestMessage.Properties["__Uri"] = string.Format(FULL_URI_TEMPLATE, Name, _channelIP, _channelPort, remoteServiceUri);
            requestMessage.Properties["__CurrentLanguage"] = _lang;
            requestMessage.Properties["__CultureInfo"] = _cultInfo;
            return sink;
        }

        /// <summary>
        /// Uses is, so subclasses of these Genuine Channels exception types also count as timeouts.
        /// </summary>
        public static bool IsTimeoutException(Exception exception)
        {
            return exception is ServerDidNotReply ||
                   exception is ClientDidNotReconnectWithinTimeOut ||
                   exception is SendTimeout ||
                   exception is ConnectionClosedAfterTimeout ||
                   exception is ReconnectionFailed;
        }

        /// <summary>
        /// Socket errors are judged by SocketErrorCodeHelper, any RemotingException counts as lost,
        /// and the rest go through the Genuine Channels list.
        /// </summary>
        public bool IsConnectionLostException(Exception exception)
        {
            var socketException = exception as SocketException;
            if (socketException != null)
            {
                return SocketErrorCodeHelper.IsExceptionServerUnavailable(socketException);
            }

            if (exception is RemotingException)
            {
                return true;
            }

            return IsGenuineChannelConnectionLost(exception);
        }

        private static readonly ArrayList GenuineChannelConnectionLostExceptions = new ArrayList(new Type[]{
            typeof(SendNoSender),
            typeof(ServerDidNotReply),
            typeof(CanNotConnectToRemoteHost),
            typeof(CanNotResolveHostName),
            typeof(RemoteHostDoesNotRespond)
        });

        /// <summary>
        /// When false, timeout exceptions do not count as connection loss;
        /// ForceReinitializeConfigurationValues sets it back to true.
        /// </summary>
        internal static bool IsChangeServerWhenTimeoutHaveHappened = true;

        /// <summary>
        /// The timeout checks ignore the loop variable, so they decide on the first pass: with the
        /// flag off any timeout gives false, otherwise true. ServerDidNotReply is both listed and a
        /// timeout, so with the flag off it gives false. Other exceptions give true on an exact or
        /// subclass match, else false.
        /// </summary>
        private static bool IsGenuineChannelConnectionLost(Exception exception)
        {
            foreach (Type type in GenuineChannelConnectionLostExceptions)
            {
                if (!IsChangeServerWhenTimeoutHaveHappened && IsTimeoutException(exception))
                {
                    return false;
                }

                if (exception.GetType().IsSubclassOf(type) || type == exception.GetType() || IsTimeoutException(exception))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            if (Uri == null)
            {
                return string.Empty;
            }
            return Uri.ToString();
        }

        /// <summary>
        /// Equal when scheme, host and port match, ignoring language and culture; GetHashCode uses
        /// only the scheme, which equal channels share.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RealChannel)) return false;
            var channel = (RealChannel)obj;
            return channel._channelName == _channelName &&
                   channel.HostName == HostName &&
                   channel.Port == Port;
        }

        public override int GetHashCode()
        {
            return _channelType.GetHashCode();
        }
    }

    /// <summary>
    /// Placeholder channel that implements IChannelSender, so GetSender's cast works on it; every
    /// sink it creates is the shared NullSink, whose replies are null.
    /// </summary>
    public class NullChannel : RealChannel, IChannelSender
    {
        private const string CONST_NAME = "NullChannel";
        public static NullMessageSink NullSink = new NullMessageSink();

        internal NullChannel()
            : base()
        {
        }

        public string ChannelName
        {
            get { return CONST_NAME; }
        }

        public int ChannelPriority
        {
            get { return Int32.MaxValue; }
        }

        /// <summary>
        /// The whole URL comes back as the object URI and the channel URI is empty.
        /// </summary>
        public string Parse(string url, out string objectURI)
        {
            objectURI = url;
            return String.Empty;
        }

        /// <summary>
        /// Any two NullChannels are equal, which RemotingChannel and Initialize rely on to spot the
        /// placeholder; the hash is the base one over "NULL".
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is NullChannel;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        IMessageSink IChannelSender.CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            objectURI = url;
            return NullSink;
        }
    }
}
