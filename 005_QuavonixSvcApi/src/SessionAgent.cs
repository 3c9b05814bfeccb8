/*
 * Static front end to remote session managers. The static constructor reads addresses from the
 * session.managers config section, opens a channel to each and makes the first one current. Every
 * manager call goes through Try, which retries on CommunicationException up to MaxExec times and,
 * on each failure, switches to the next queued manager. Dequeued managers are never put back, so
 * failover only moves forward. Per-request ids come from the SessionID message property that
 * SessionServiceMessageInspector stores before the operation runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using Quavonix.Contract.Logons;
using Quavonix.Contract.Logons.Security;
using Quavonix.Private.Contracts;
using Quavonix.Svc.Api.Data;
using Quavonix.Svc.Api.Config;
using FW.Log;
using RALDATIA.Wcf;

namespace Quavonix.Svc.Api
{
    public static class SessionAgent
    {
        /// <summary>
        /// Number of attempts per call, the first one included.
        /// </summary>
        private const int MaxExec = 10;

        /// <summary>
        /// Spare managers waiting to replace the current one. Configure dequeues the first, so the
        /// queue holds only the rest.
        /// </summary>
        private static readonly Queue<ISessionManager> SessionManagers = new Queue<ISessionManager>();
        /// <summary>
        /// Shared by all callers; it is read without a lock and replaced only under SyncRoot.
        /// </summary>
        private static ISessionManager _currentSvc;
        private static readonly object SyncRoot = new object();

        static SessionAgent()
        {
            Configure();
        }

        private static void Configure()
        {
            try
            {
                SessionManagers.Clear();
                var o = ConfigurationManager.GetSection("session.managers") as ServiceInstancesSectionHandler;
                if (o != null)
                {
                    foreach (var address in o.Managers)
                    {
                        var addr = new EndpointAddress(address);
                        var client = WcfClient<ISessionManager>.CreateFactory(new Uri(address)).CreateChannel(addr);
                        SessionManagers.Enqueue(client);
                    }

                    // With no addresses configured, the queue is empty and Dequeue throws; the
                    // catch below logs this and _currentSvc stays null.
                    _currentSvc = SessionManagers.Dequeue();

                    // The count excludes the manager that was just made current.
                    Trace.Write(string.Format("Available session managers: {0}", SessionManagers.Count));
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger().Error(e);
            }
        }

        public static SessionInfo GetSessionInfo(string key)
        {
            return Try(() => _currentSvc.GetSessionInfo(key));
        }

        public static void SynchronizeWithWs(string key)
        {
            Try(() => _currentSvc.SynchronizeWithWS(key));
        }

        public static void Register(Session session, string connString, string cashRegister, LogonResponse logonResponse)
        {
            Try(() => _currentSvc.Register(session, connString, cashRegister, logonResponse));
        }

        public static Session Restore(string key)
        {
            return Try(() => _currentSvc.Restore(key));
        }

        public static void AttachToken(string key, SecurityTokenContainer securityTokenContainer)
        {
            Try(() => _currentSvc.AttachToken(key, securityTokenContainer));
        }

        public static void DetachToken(string key)
        {
            Try(() => _currentSvc.DetachToken(key));
        }

        public static string GetClientConnection(string key)
        {
            return Try(() => _currentSvc.GetClientConnection(key));
        }

        public static void Remove(string key)
        {
            Try(() => _currentSvc.Free(key));
        }

        public static string GetSessionId()
        {
            if (OperationContext.Current == null) return string.Empty;
            // This property is set by SessionServiceMessageInspector.AfterReceiveRequest, which
            // has already rejected blank ids.
            return OperationContext.Current.IncomingMessageProperties["SessionID"].ToString();
        }

        private static string GetSqlConnectionString(string sessionId = null)
        {
            // A blank argument falls back to the current request's session id. GetStoreId uses ??
            // instead, so there an empty string is passed through as is.
            return GetClientConnection(string.IsNullOrWhiteSpace(sessionId) ? GetSessionId() : sessionId);
        }

        private static string GetReportingSqlConnectionString()
        {
            // Read from local configuration rather than from a session manager, so it is the same
            // for every session.
            var s = ConfigurationManager.ConnectionStrings["ReportingConnectionString"].ConnectionString;
            return s;
        }

        public static ConnectionManager GetConnectionManager(string sessionId = null)
        {
            return new ConnectionManager(GetSqlConnectionString(sessionId));
        }

        public static ConnectionManager GetReportingConnectionManager()
        {
            return new ConnectionManager(GetReportingSqlConnectionString());
        }

        public static string GetDbKey()
        {
            return Try(() => _currentSvc.GetDbKeyBySessionId(GetSessionId()));
        }

        public static int GetStoreId(string sessionId = null)
        {
            return Try(() => _currentSvc.GetStoreId(sessionId ?? GetSessionId()));
        }

        public static string GetCashRegister()
        {
            return Try(() => _currentSvc.GetCashRegister(GetSessionId()));
        }

        public static Guid GetUserGuid()
        {
            return Try(() => _currentSvc.GetUserGuid(GetSessionId()));
        }

        public static int GetUserId()
        {
            return Try(() => _currentSvc.GetUserId(GetSessionId()));
        }

        public static string GetUserName()
        {
            return Try(() => _currentSvc.GetUserName(GetSessionId()));
        }

        public static LogonResponse GetLogonResponse(string sesssionId)
        {
            return Try(() => _currentSvc.GetLogonResponse(sesssionId));
        }

        public static bool CheckSubDealerLicence(string sesssionId)
        {
            return Try(() => _currentSvc.CheckSubDealerLicence(sesssionId));
        }

        public static string GetMailConfigValue(string key)
        {
            return Try(() => _currentSvc.GetMailConfigValue(key));
        }

        /// <summary>
        /// Each attempt runs against whichever manager is current at that moment, because the
        /// lambdas read _currentSvc when they are invoked.
        /// </summary>
        private static void Try(Action f)
        {
            int i = 0;

            while (i < MaxExec)
            {
                // Remembers the manager this attempt used, so a failure swaps it only if no other
                // caller has already done so.
                var svc = _currentSvc;
                try
                {
                    f();
                    break;
                }
                catch (CommunicationException e)
                {
                    LogManager.GetLogger().Error(e.Message);
                    lock (SyncRoot)
                    {
                        // Compare-and-swap under the lock: when several callers fail on the same
                        // manager, only the first one advances the queue. With the queue empty,
                        // the failing manager stays current and is tried again.
                        if (_currentSvc == svc && SessionManagers.Count != 0) _currentSvc = SessionManagers.Dequeue();
                    }
                    // On the last attempt the exception is rethrown. Exceptions other than
                    // CommunicationException are never caught and leave at once.
                    if (i == MaxExec - 1) throw;
                }

                i++;
            }
        }

        /// <summary>
        /// Same retry and failover as Try(Action), except that CommunicationExceptions are never
        /// rethrown.
        /// </summary>
        private static T Try<T>(Func<T> f)
        {
            int i = 0;

            while (i < MaxExec)
            {
                var svc = _currentSvc;
                try
                {
                    return f();
                }
                catch (CommunicationException e)
                {
                    LogManager.GetLogger().Error(e.Message);
                    lock (SyncRoot)
                    {
                        if (_currentSvc == svc && SessionManagers.Count != 0) _currentSvc = SessionManagers.Dequeue();
                    }
                }

                i++;
            }

            // Reached only after MaxExec CommunicationExceptions. The caller then gets default(T),
            // for example null for a string or 0 from GetStoreId, and only the log shows the
            // failures.
            return default(T);
        }
    }
}
