// Stand-in for the Genuine Channels remoting library (not the original library): the exceptions that
// callers test for to tell lost connections and time-outs apart.
using System;
using Belikov.GenuineChannels;

namespace Belikov.GenuineChannels.GenuineExceptions
{
    /// <summary>A message could not be sent within its time-out.</summary>
    public class SendTimeout : Exception
    {
        public SendTimeout(OperationErrorMessage operationErrorMessage)
            : base("The message was not sent within the time allowed.")
        {
            OperationErrorMessage = operationErrorMessage;
        }

        internal OperationErrorMessage OperationErrorMessage { get; }
    }

    /// <summary>The server did not answer a request in time.</summary>
    public class ServerDidNotReply : Exception
    {
        public ServerDidNotReply() : base("The server did not reply.") { }
    }

    /// <summary>The client did not reconnect within the reconnection time-out.</summary>
    public class ClientDidNotReconnectWithinTimeOut : Exception
    {
        public ClientDidNotReconnectWithinTimeOut() : base("The client did not reconnect within the time-out.") { }
    }

    /// <summary>The connection was closed after it stayed silent past its time-out.</summary>
    public class ConnectionClosedAfterTimeout : Exception
    {
        public ConnectionClosedAfterTimeout() : base("The connection was closed after a time-out.") { }
    }

    /// <summary>Reconnecting to the remote host failed.</summary>
    public class ReconnectionFailed : Exception
    {
        public ReconnectionFailed() : base("Reconnection failed.") { }
    }

    /// <summary>No sender is available for the destination of a message.</summary>
    public class SendNoSender : Exception
    {
        public SendNoSender() : base("No sender is available for the message.") { }
    }

    /// <summary>The remote host could not be connected to.</summary>
    public class CanNotConnectToRemoteHost : Exception
    {
        public CanNotConnectToRemoteHost() : base("Can not connect to the remote host.") { }
    }

    /// <summary>The remote host name could not be resolved.</summary>
    public class CanNotResolveHostName : Exception
    {
        public CanNotResolveHostName() : base("Can not resolve the host name.") { }
    }

    /// <summary>The remote host does not respond.</summary>
    public class RemoteHostDoesNotRespond : Exception
    {
        public RemoteHostDoesNotRespond() : base("The remote host does not respond.") { }
    }
}
