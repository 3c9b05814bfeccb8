/*
 * A service behavior that WCF applies to the host, where it registers itself as a message
 * inspector on every endpoint. It writes one information event when a request arrives and one
 * before the reply is sent. Each event carries the name of the operation whose action matches the
 * incoming message, and "Request" or "Response" as its second argument. Both hooks make sure a
 * trace activity ID exists before logging. One instance, with its single event provider, is shared
 * by all endpoints.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq; 
using RALDATIA.Wcf;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Quavonix.Svc.Api
{
    /// <summary>
    /// Inspect and record AppFabric messages
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AppFabricMessageInspectorAttribute : Attribute, IServiceBehavior, IDispatchMessageInspector
    {
        private readonly AppFabricEventProvider _eventProvider = new AppFabricEventProvider();

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // An empty activity ID means no correlation was set upstream, so a new GUID is
            // assigned before the event is written and returned.
            if (Trace.CorrelationManager.ActivityId == Guid.Empty)
            {
                Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            }

            var op = OperationContext.Current;
            var action = op.IncomingMessageHeaders.Action;
            // Looks up the dispatch operation by SOAP action; if no action matches, the result is
            // null and the event is written with an empty operation name.
            var operation = op.EndpointDispatcher.DispatchRuntime.Operations.FirstOrDefault(o => o.Action == action);
            var operationName = operation != null ? operation.Name : string.Empty;
            _eventProvider.WriteInformationEvent(operationName, "Request");

            // WCF passes this value back to BeforeSendReply as correlationState; that method
            // checks the activity ID again instead of reading it.
            return Trace.CorrelationManager.ActivityId;
        }

        /// <summary>
        /// Writes an information event with the operation name on response
        /// </summary>
        /// <param name="reply">Response msg</param>
        /// <param name="correlationState">Object returned from AfterReceiveRequest</param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            if (Trace.CorrelationManager.ActivityId == Guid.Empty)
            {
                Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            }

            var op = OperationContext.Current;
            // Reads the action of the incoming request, not of the reply, so the response event
            // names the same operation as the request event.
            var action = op.IncomingMessageHeaders.Action;
            var operation = op.EndpointDispatcher.DispatchRuntime.Operations.FirstOrDefault(o => o.Action == action);
            var operationName = operation != null ? operation.Name : string.Empty;
            _eventProvider.WriteInformationEvent(operationName, "Response");
        }

        /// <summary>
        ///     Does nothing
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        ///     Adds IDispatchMessageInspector to the list of DispatchMessageInspectors so that the
        ///     runtime will call our AfterRecieveRequest and BeforeSendReply methods.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Flattens every endpoint of every channel dispatcher and adds this same instance to
            // each one, so the inspector runs on every endpoint of the host.
            foreach (var endpointDispatcher in from ChannelDispatcher cDispatcher in serviceHostBase.ChannelDispatchers
                                               from EndpointDispatcher endpointDispatcher in cDispatcher.Endpoints
                                               select endpointDispatcher)
            {
                endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
            }
        }

        /// <summary>
        ///     Does nothing
        /// </summary>
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
