// Stand-in for the Genuine Channels remoting library (not the original library): the parameter keys
// of a transport context and the store that holds their values.
using System.Collections;

namespace Belikov.GenuineChannels.Parameters
{
    /// <summary>
    /// Keys of the parameters that callers set on a channel's transport context.
    /// </summary>
    public enum GenuineParameter
    {
        ResendMessageIfSecurityContextChanged,
        ReceiveTimeout,
        ConnectionTimeout,
        CallTimeOut,
        CallTimeOutDS,
        MessageSendTimeout,
        MessageReceiveTimeout,
        AllowDropConnection,
        LeaseTime,
        KeepAliveProcessingEvents,
        TransactionTimeout,
        SendMessageTimeout,
        SendMessageTimeoutSeconds,
        FrameReceivingTimeout,
        ConnectionEstablishmentTimeout,
        DisposeDeadConnectionGroups,
        TransactionServerCodeSpecifiedDefaultSilenceTimeout,
    }

    /// <summary>
    /// Holds the parameters of a transport context: any key (a GenuineParameter or a channel
    /// property name) to its value; an unset key reads as null.
    /// </summary>
    public interface IParameterProvider
    {
        object this[object key] { get; set; }
    }

    internal class ParameterProvider : IParameterProvider
    {
        private readonly Hashtable _values = Hashtable.Synchronized(new Hashtable());

        public object this[object key]
        {
            get { return _values[key]; }
            set { _values[key] = value; }
        }
    }
}
