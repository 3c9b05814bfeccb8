using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace MelreVex.Was.Core.Runtime.Services
{
    /// <summary>
    /// Put on a WAS service class: an exception that escapes an operation goes back to the client
    /// as a fault whose detail is the exception itself, written with NetDataContractSerializer,
    /// which the client's ClientErrorMessageInspector (118 WirelessSvcClient) reads and rethrows
    /// (StoreLicenceException, ObsoleteVersionException, ...). Logging is Quavonix.Svc.Api's
    /// ServiceErrorHandler's (005).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceErrorHandlerBehaviorAttribute : Attribute, IServiceBehavior
    {
        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            foreach (var chanDisp in host.ChannelDispatchers.OfType<ChannelDispatcher>())
            {
                chanDisp.ErrorHandlers.Add(new ServiceErrorHandler(description.ServiceType));
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription description, ServiceHostBase host)
        {
        }
    }

    /// <summary>
    /// The fault of ServiceErrorHandlerBehavior: code "Server", the exception's message as reason
    /// and the exception as detail (NetDataContractSerializer). A FaultException is left as WCF
    /// makes it.
    /// </summary>
    public class ServiceErrorHandler : IErrorHandler
    {
        private readonly Quavonix.Svc.Api.ServiceErrorHandler _log;

        public ServiceErrorHandler(Type serviceType)
        {
            _log = new Quavonix.Svc.Api.ServiceErrorHandler(serviceType);
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is FaultException) return;

            var opContext = OperationContext.Current;
            var action = opContext != null ? opContext.IncomingMessageHeaders.Action : String.Empty;
            fault = CreateFaultMessage(error, version, action);
        }

        public static Message CreateFaultMessage(Exception error, MessageVersion version, string action)
        {
            var messageFault = MessageFault.CreateFault(FaultCode.CreateReceiverFaultCode("Server", string.Empty),
                new FaultReason(error.Message), error, new NetDataContractSerializer());
            return Message.CreateMessage(version, messageFault, action);
        }

        public bool HandleError(Exception error)
        {
            return _log.HandleError(error);
        }
    }
}
