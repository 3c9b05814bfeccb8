/*
 * Channel group for business requests. ProcessMessage in the base class answers these requests
 * with an AuthenticationException until the owning session is authenticated. The group reports
 * that it is not an authentication service, sends requests and responses to their own NLog
 * loggers, and stamps each method call with the session ID.
 */
using MelreVex.Wireless.Contract.Security.Messaging;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Security.Client
{
    /// <summary>
    /// Группа каналов для бизнес-запросов (те, которые только после авторизации выполняются)
    /// </summary>
    public class BusinessServiceGroupChannels : GroupChannels
    {
        internal BusinessServiceGroupChannels(TransportContext transportContext)
            : base(transportContext)
        {
        }

        protected override bool IsAuthenticationService
        {
            get { return false; }
        }


        /// <summary>
        /// Separate fields from the base class's private loggers of the same names, exposed through
        /// the overrides below.
        /// </summary>
        private readonly NLog.Logger _reqLogger = NLog.LogManager.GetLogger("RemotingRequests");
        private readonly NLog.Logger _resLogger = NLog.LogManager.GetLogger("RemotingResponses");

        protected override NLog.Logger GetRemotingRequestsLogger
        {
            get { return _reqLogger; }
        }

        protected override NLog.Logger GetRemotingResponsesLogger
        {
            get { return _resLogger; }
        }

        /// <summary>
        /// Replaces the base behaviour rather than extending it. Business calls carry
        /// RequestCallContextData under that key but no LocalIP entry, and messages that are not
        /// method calls get nothing.
        /// </summary>
        protected override void OnSetCallContext(IMessage requestMessage)
        {
            IMethodCallMessage methodRequestMessage = requestMessage as IMethodCallMessage;
            if (methodRequestMessage != null)
            {
                RequestCallContextData requestCallContextData = new RequestCallContextData(this.OwnerTransportContext.OwnerSessionManager.SessionID);
                methodRequestMessage.LogicalCallContext.SetData("RequestCallContextData", requestCallContextData);
            }
        }
    }
}
