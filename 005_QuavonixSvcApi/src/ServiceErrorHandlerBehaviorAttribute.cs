using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Quavonix.Svc.Api
{
    // This attribute can be added to a service class to cause unhandled exceptions to be turned into 
    // Fault<T> responses to the client - see http://msdn.microsoft.com/en-us/library/ddban37z.aspx
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceErrorHandlerBehaviorAttribute : Attribute, IServiceBehavior
    {
        /// <summary>
        /// Adds one handler per channel dispatcher when the host opens, which covers every
        /// endpoint. Each handler is given the concrete service type.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            // OfType skips any dispatcher that is not a ChannelDispatcher.
            foreach (var chanDisp in host.ChannelDispatchers.OfType<ChannelDispatcher>())
            {
                chanDisp.ErrorHandlers.Add(new ServiceErrorHandler(description.ServiceType));
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
            //none
        }

        public void Validate(ServiceDescription description, ServiceHostBase host)
        {
            //none
        }
    }
}
