// Part of the WAS server stand-in (stubs/WasServer): what every hosted service gets. 088's
// WirelessSessionInspector reads the client's SessionID/CurrentLanguage/CurrentCultureInfo headers;
// before an operation of a request that carries a session, SessionManager.CheckSession restores
// it (so WirelessUserIdentity and SessionManager.CurrentSession work inside the operation, and an
// unknown session is refused with InvalidSessionException); an exception that escapes goes back
// as 088's ServiceErrorHandler makes it (the exception as the fault's detail, written with
// NetDataContractSerializer, as the client's ClientErrorMessageInspector reads it), and is
// written to the host's standard error.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using MelreVex.Was.Core.Runtime.Services;

namespace WasServer.Hosting
{
    public sealed class WasServiceBehavior : IServiceBehavior
    {
        /// <summary>088's error handler (h-core's ServiceErrorHandlerBehavior file), by name.</summary>
        const string ErrorHandlerName = "MelreVex.Was.Core.Runtime.Services.ServiceErrorHandler";

        public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
        {
            // A service class marked [ServiceErrorHandlerBehavior] (088's) adds the handler itself.
            var ownHandler = description.Behaviors.Any(b => b.GetType().Name == "ServiceErrorHandlerBehaviorAttribute");
            var handlerType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(ErrorHandlerName)).FirstOrDefault(t => t != null);
            foreach (var channel in host.ChannelDispatchers.OfType<ChannelDispatcher>())
            {
                channel.ErrorHandlers.Insert(0, new ErrorLog(description.ServiceType));
                if (!ownHandler && handlerType != null)
                    channel.ErrorHandlers.Add((IErrorHandler)Activator.CreateInstance(handlerType, description.ServiceType));
                foreach (var endpoint in channel.Endpoints)
                    endpoint.DispatchRuntime.MessageInspectors.Add(new WirelessSessionInspector());
            }
        }

        public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
        {
        }

        public void Validate(ServiceDescription description, ServiceHostBase host)
        {
        }
    }

    /// <summary>
    /// Writes an exception that escapes an operation to the host's standard error (the fault is
    /// left to the next handler, 088's).
    /// </summary>
    public sealed class ErrorLog : IErrorHandler
    {
        readonly Type serviceType;

        public ErrorLog(Type serviceType)
        {
            this.serviceType = serviceType;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
        }

        public bool HandleError(Exception error)
        {
            Console.Error.WriteLine("{0}: {1}", serviceType.FullName, error);
            return false;
        }
    }

    /// <summary>Puts SessionCheckInvoker around the operation's invoker.</summary>
    public sealed class SessionCheckOperationBehavior : IOperationBehavior
    {
        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
        {
            dispatch.Invoker = new SessionCheckInvoker(dispatch.Invoker);
        }

        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
        {
        }

        public void Validate(OperationDescription description)
        {
        }
    }

    /// <summary>
    /// Runs SessionManager.CheckSession for the request's session (the SessionID the inspector
    /// kept, with its language and culture; English/en-US when not sent, as EnsureSession does)
    /// on the operation's thread, then the operation. A request without a session runs as it is.
    /// </summary>
    public sealed class SessionCheckInvoker : IOperationInvoker
    {
        readonly IOperationInvoker inner;

        public SessionCheckInvoker(IOperationInvoker inner)
        {
            this.inner = inner;
        }

        public bool IsSynchronous => inner.IsSynchronous;

        public object[] AllocateInputs() => inner.AllocateInputs();

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            CheckSession();
            return inner.Invoke(instance, inputs, out outputs);
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            CheckSession();
            return inner.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) => inner.InvokeEnd(instance, out outputs, result);

        public static void CheckSession()
        {
            var context = OperationContext.Current;
            if (context == null) return;
            var properties = context.RequestContext != null && context.RequestContext.RequestMessage != null
                ? context.RequestContext.RequestMessage.Properties
                : context.IncomingMessageProperties;
            object id, language, culture;
            if (!properties.TryGetValue(WirelessSessionInspector.CurrentSessionIdKey, out id) || !(id is Guid)) return;
            properties.TryGetValue(WirelessSessionInspector.CurrentLanguageKey, out language);
            properties.TryGetValue(WirelessSessionInspector.CurrentCultureInfoKey, out culture);
            MelreVex.Was.Core.SessionManager.Instance.CheckSession((Guid)id,
                string.IsNullOrEmpty(language as string) ? "English" : (string)language,
                string.IsNullOrEmpty(culture as string) ? "en-US" : (string)culture);
        }
    }
}
