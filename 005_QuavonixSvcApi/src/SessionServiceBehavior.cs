/*
 * Service-side session gate. Applied to a service as an attribute, the behavior adds a message
 * inspector to every endpoint except ISelfTest ones. The inspector rejects a request if its
 * SessionID header is missing or blank, or if SessionAgent returns no connection string for it.
 * Otherwise it stores the id in the message properties, where SessionAgent.GetSessionId reads it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Quavonix.Svc.Api
{
    public class SessionServiceBehavior : Attribute, IServiceBehavior
    {
        void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // The filter matches on contract name only, so any contract named ISelfTest gets no
            // inspector.
            foreach (var endpointDispatcher in
                serviceHostBase.ChannelDispatchers.Cast<ChannelDispatcher>().SelectMany(
                    channelDispatcher => channelDispatcher.Endpoints).Where(endpointDispatcher => endpointDispatcher.ContractName != "ISelfTest"))
            {
                endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new SessionServiceMessageInspector());
            }
        }

        void IServiceBehavior.Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }

    public class SessionServiceMessageInspector : IDispatchMessageInspector
    {
        object IDispatchMessageInspector.AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // The header is looked up with an empty namespace, so a SessionID header in any other
            // namespace counts as missing.
            if (request.Headers.FindHeader("SessionID", "") == -1) throw new FaultException("Cannot find SessionID in header. Access denied.");
            var sessionId = request.Headers.GetHeader<string>("SessionID", "");
            if (string.IsNullOrWhiteSpace(sessionId)) throw new FaultException("No valid Session ID has been provided. Access denied.");
            // Each request costs one session manager call, made through SessionAgent's retry
            // logic.
            var c = SessionAgent.GetClientConnection(sessionId);
            // Because this is a FaultException, ServiceErrorHandler's ProvideFault and HandleError
            // both pass over it.
            if (string.IsNullOrWhiteSpace(c)) throw new FaultException("Cannot restore connection string by SessionID. Access denied.");
            
            request.Properties["SessionID"] = sessionId;
            return instanceContext;
        }

        void IDispatchMessageInspector.BeforeSendReply(ref Message reply, object correlationState)
        {
        }
    }
}
