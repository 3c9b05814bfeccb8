/*
 * WCF error handler that turns unhandled service exceptions into a ServiceFault reply and logs
 * them, tagging both with a correlation id from TraceHelper. FaultException instances skip both
 * steps, because they are already faults meant for the client. An ApplicationException's message
 * reaches the client. Any other exception is reported only as a generic internal error, so its
 * text appears only in the log.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Runtime.Serialization;
using Quavonix.Svc.Api.Faults;

namespace Quavonix.Svc.Api
{
    public class ServiceErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Its full name serves as the fault code, as the fault's Service field and in the log
        /// text.
        /// </summary>
        private readonly Type _serviceType;
        public ServiceErrorHandler(Type serviceType)
        {
            _serviceType = serviceType;
        }

        #region IErrorHandler Members

        public void ProvideFault(Exception error, MessageVersion ver, ref Message msg)
        {
            // only for ApplicationException or unknown Exceptions
            if (error is FaultException) return;

            var correlationId = TraceHelper.GetCorrelationId();

            var opContext = OperationContext.Current;
            // Without an operation context, the reply fault carries an empty action.
            var action = opContext != null ? opContext.IncomingMessageHeaders.Action : String.Empty;

            // Both branches build the same fault and differ only in Message. For example, an
            // ApplicationException with text "X" yields Message "X", while an
            // InvalidOperationException yields the fixed "Internal Service Error".
            var messageFault = error is ApplicationException
                                       ? MessageFault.CreateFault(new FaultCode(_serviceType.FullName), new FaultReason("Service Exception"),
                                                                  new ServiceFault { CorrelationId = correlationId, Service = _serviceType.FullName, Message = error.Message },
                                                                  new DataContractSerializer(typeof (ServiceFault)))
                                       : MessageFault.CreateFault(new FaultCode(_serviceType.FullName), new FaultReason("Service Exception"),
                                                                  new ServiceFault
                                                                      {
                                                                          CorrelationId = correlationId,
                                                                          Service = _serviceType.FullName,
                                                                          Message = "Internal Service Error"
                                                                      },
                                                                  new DataContractSerializer(typeof (ServiceFault)));

            msg = Message.CreateMessage(ver, messageFault, action);
        }

        public bool HandleError(Exception error)
        {
            // fault exception was intentionally thrown, do not log them
            if (error is FaultException) return false;

            var correlationId = TraceHelper.GetCorrelationId();
            var message = string.Format("{0}: Exception on server in {1}.", correlationId, _serviceType.FullName);
            FW.Log.LogManager.GetLogger().Error(error, message);

            // Returning true tells WCF the error was handled, so it does not abort the session or
            // the instance context.
            return true;
        }

        #endregion IErrorHandler Members

    }
}
