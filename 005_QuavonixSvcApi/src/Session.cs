/*
 * Client-side session types. BasicSessionImpl holds logon data and, for each contract, builds a
 * BasicServiceClient bound to the service router URL from the logon response. That client is
 * wrapped in BasicServiceImpl, so callers only see IService. Disposing a session logs off through
 * SessionFactory, but only for sessions created from a logon URL.
 */
using System;
using System.ServiceModel;
using Quavonix.Contract.Logons;
using RALDATIA.Wcf;

namespace Quavonix.Svc.Api
{
    #region BasicServiceImpl

    /// <summary>
    /// Thin adapter that forwards both calls unchanged to the wrapped client.
    /// </summary>
    internal class BasicServiceImpl<T> : IService<T> where T : class
    {
        private readonly BasicServiceClient<T> _client;
        public BasicServiceImpl(BasicServiceClient<T> client)
        {
            _client = client;
        }

        public TResult ExecFunction<TResult>(Func<T, TResult> action)
        {
            return _client.ExecFunction(action);
        }

        public void ExecAction(Action<T> action)
        {
            _client.ExecAction(action);
        }
    }

    #endregion BasicServiceImpl

    #region BasicSession

    internal class BasicSessionImpl : ISession
    {
        public string SessionId { get; private set; }
        public Uri LogonUrl { get; private set; }
        public LogonResponse LogonResponse { get; private set; }

        /// <summary>
        /// True for sessions logged on through the first constructor. False for sessions attached
        /// to an existing session id, which this object never logs off.
        /// </summary>
        private readonly bool _disposeSession = true;

        public BasicSessionImpl(Uri logonUrl, LogonResponse logonResponse)
        {
            _disposeSession = true;
            LogonUrl = logonUrl;
            LogonResponse = logonResponse;
            SessionId = logonResponse.SessionID.ToString();
        }

        /// <summary>
        /// Leaves LogonUrl null and turns disposal off, so DisposeSession, which needs LogonUrl, is
        /// never reached from this instance.
        /// </summary>
        public BasicSessionImpl(LogonResponse logonResponse, string sessionId)
        {
            _disposeSession = false;
            LogonResponse = logonResponse;
            SessionId = sessionId;
        }

        public IService<T> GetService<T>() where T : class
        {
            // A new binding, endpoint and client are built on every call; nothing is cached
            // between calls.
            var binding = BindingFactory.CreateBinding(new Uri(LogonResponse.ServiceRouterUrl));
            var endpointAddress = new EndpointAddress(LogonResponse.ServiceRouterUrl);
            var contract = System.ServiceModel.Description.ContractDescription.GetContract(typeof(T));

            var endpoint = new System.ServiceModel.Description.ServiceEndpoint(contract, binding, endpointAddress);

            return new BasicServiceImpl<T>(new BasicServiceClient<T>(endpoint, SessionId));
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            if (_disposeSession) SessionFactory.DisposeSession(this);
        }

        #endregion
    }

    #endregion BasicSession
}
