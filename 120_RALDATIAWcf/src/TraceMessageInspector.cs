/*
 * Traces SOAP messages passing through an endpoint. The endpoint behavior attaches an inspector
 * that carries that endpoint to the client runtime, and another to the dispatch runtime. Each
 * inspector writes messages through Trace.WriteLine and numbers the event by where it happens: 0
 * for a request received by the service, 1 for a request sent by the client, 2 for a reply
 * received by the client and 3 for a reply sent by the service. Received messages also get a fresh
 * Guid under RouterId.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.Diagnostics;
using System.ServiceModel;

namespace RALDATIA.Wcf
{
    /// <summary>
    /// Заголовок или Тело сообщения изменить нельзя
    /// так как все уже подписано сертификатом.
    /// Трейсинг будет работать только с SOAP.
    /// </summary>
    public class TraceMessageEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// No binding parameters or validation are needed; the behavior only adds inspectors.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            
        }

        public void Validate(ServiceEndpoint endpoint)
        {
            
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var inspector = new TraceMessageInspector { ServiceEndpoint = endpoint };
            clientRuntime.MessageInspectors.Add(inspector);            
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {            
            var inspector = new TraceMessageInspector { ServiceEndpoint = endpoint };
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
        }
    }

    public class TraceMessageInspector : IClientMessageInspector, IDispatchMessageInspector
    {
        /// <summary>
        /// Must be set before any message is traced, since WriteToLogger reads its Name and
        /// Address.
        /// </summary>
        public ServiceEndpoint ServiceEndpoint { get; set; }

        #region IClientMessageInspector ...
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (reply != null)
            {
                // Every reply reaching the client is tagged with a new Guid under RouterId, and a
                // request reaching the service is tagged the same way below.
                reply.Properties.Add("RouterId", Guid.NewGuid());
                WriteToLogger("RouterOut", "ReceiveReply", 2, reply);
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (request != null)
            {
                WriteToLogger("RouterOut", "SendRequest", 1, request);
            }

            // Whatever BeforeSendRequest returns, WCF hands back to AfterReceiveReply as
            // correlationState; the request is returned here but is not read there.
            return request;
        }
        #endregion

        #region IDispatchMessageInspector ...
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (request != null)
            {
                request.Properties.Add("RouterId", Guid.NewGuid());
                WriteToLogger("RouterIn", "ReceiveRequest", 0, request);
            }
            // Likewise, this return value comes back as correlationState in BeforeSendReply.
            return request;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            if (reply != null)
            {
                WriteToLogger("RouterIn", "SendReply", 3, reply);
            }
        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="location">The location of the logging operation; can only be RouterIn or RouterOut,</param>
        /// <param name="state">The state of the logging operation; can only be ReceiveRequest, SendReply, ReceiveReply, or SendRequest,</param>
        /// <param name="message">The message to log.</param>
        private void WriteToLogger(String location, String state, int eventId, Message message)
        {
            // A message without a Via property is logged with an empty Via on the second trace
            // line.
            var via = message.Properties.ContainsKey("Via")
                ? Convert.ToString(message.Properties["Via"])
                : String.Empty;

            Trace.WriteLine(String.Format("\r\n[{0}] {1}-{2}, {3}", eventId, location, state, message.Properties["Via"]));
            Trace.WriteLine(String.Format("EndpointName={0}, Address={1}, Via={2}", this.ServiceEndpoint.Name, this.ServiceEndpoint.Address.Uri, via));            
            // The full message text is written last, after the two header lines.
            Trace.WriteLine(message.ToString());
        }
        #endregion
    }
}
