using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Quavonix.Svc.Api
{
    /// <summary>
    /// Calls a service of contract T at an endpoint: each call opens a channel, makes the call and
    /// closes the channel (aborts it when it faulted).
    /// </summary>
    public class ServiceClient<T> where T : class
    {
        private readonly ChannelFactory<T> _factory;

        public ServiceClient(ServiceEndpoint endpoint)
        {
            _factory = new ChannelFactory<T>(endpoint);
        }

        public TResult ExecFunction<TResult>(Func<T, TResult> action)
        {
            var channel = _factory.CreateChannel();
            try
            {
                using (new OperationContextScope((IContextChannel)channel))
                {
                    BeforeCall();
                    var result = action(channel);
                    Close(channel);
                    return result;
                }
            }
            catch
            {
                Abort(channel);
                throw;
            }
        }

        public void ExecAction(Action<T> action)
        {
            ExecFunction<object>(channel =>
            {
                action(channel);
                return null;
            });
        }

        /// <summary>
        /// Runs inside the call's operation context, before the call: the place to add headers.
        /// </summary>
        protected virtual void BeforeCall()
        {
        }

        private static void Close(T channel)
        {
            var clientChannel = (IClientChannel)channel;
            if (clientChannel.State == CommunicationState.Faulted)
                clientChannel.Abort();
            else
                clientChannel.Close();
        }

        private static void Abort(T channel)
        {
            ((IClientChannel)channel).Abort();
        }
    }

    /// <summary>
    /// A ServiceClient of a session: every call carries the session id in the "SessionID" header,
    /// which the service's session behavior requires.
    /// </summary>
    public class BasicServiceClient<T> : ServiceClient<T> where T : class
    {
        private readonly string _sessionId;

        public BasicServiceClient(ServiceEndpoint endpoint, string sessionId)
            : base(endpoint)
        {
            _sessionId = sessionId;
        }

        protected override void BeforeCall()
        {
            OperationContext.Current.OutgoingMessageHeaders.Add(
                System.ServiceModel.Channels.MessageHeader.CreateHeader("SessionID", string.Empty, _sessionId));
        }
    }
}
