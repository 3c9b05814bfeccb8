/*
 * Tracks the current session for WCF and ASP.NET requests. The session id is read from the request
 * context, with a per-thread fallback, and sessions are loaded through a cached store that reads
 * from the Dal. CheckSession validates a session and, when it is active, approves its wireless
 * consumer and sets the current user identity. The context helpers prefer the WCF OperationContext
 * and use HttpContext only when no WCF operation is running.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using MelreVex.Was.Core.Dal;
using MelreVex.Was.Core.Runtime.Services;
using MelreVex.Was.Core.Security;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Was.Core.Diagnostics;
using AuthenticationException = MelreVex.Wireless.Contract.Security.Exceptions.AuthenticationException;

namespace MelreVex.Was.Core
{
    /// <summary>
    /// Lazy singleton; the instance owns the cached session store, while most other members are
    /// static helpers.
    /// </summary>
    [PerformanceCategory("WAS", System.Diagnostics.PerformanceCounterCategoryType.SingleInstance)]
    [PerformanceGroupName("Session Manager")]
    public class SessionManager
    {

        /// <summary>
        /// Guards creation of the singleton.
        /// </summary>
        static readonly object syncObj = new object();
        /// <summary>
        /// Fallback session id, one per thread, used when the request context has none. Cleared
        /// by ReleaseCurrentSession.
        /// </summary>
        [ThreadStatic]
        static object currentSessionId = null;
        static SessionManager instance = null;
        readonly SessionManagerStore sessionManagerStore;

        SessionManager()
        {
            sessionManagerStore = new SessionManagerStore();
        }

        public static SessionManager Instance
        {
            get
            {
                if (instance == null)
                    lock (syncObj)
                    {
                        if (instance == null)
                            instance = new SessionManager();
                    }
                return instance;
            }
        }

        internal static bool IsSessionAvailable
        {
            // Looks only at the request context, not at the per-thread fallback id.
            get { return HasContextProperty(WirelessSessionInspector.CurrentSessionIdKey); }
        }

        public static Guid CurrentSessionId
        {
            get
            {
                Guid sessionId;
                // When the key is present in the request context, a value that is null or not a
                // Guid turns into AuthenticationException.
                if (HasContextProperty(WirelessSessionInspector.CurrentSessionIdKey))
                    try
                    {
                        sessionId = (Guid)GetContextProperty(WirelessSessionInspector.CurrentSessionIdKey);
                    }
                    catch (Exception)
                    {
                        throw new AuthenticationException();
                    }
                else
                {
                    if (currentSessionId == null)
                        throw new AuthenticationException();
                    sessionId = (Guid)currentSessionId;
                }
                return sessionId;
            }
            // Sets only the per-thread fallback, so it has no effect while the request context
            // carries a session id.
            set { currentSessionId = value; }
        }

        public static bool HasCurrentSession
        {
            get
            {
                try
                {
                    // Unlike CurrentSessionId, this tests the value, not the key: a key holding
                    // null falls through to the per-thread id, and any failure reads as no
                    // session.
                    if (GetContextProperty(WirelessSessionInspector.CurrentSessionIdKey) != null) return true;
                    return (currentSessionId != null);
                }
                catch { return false; }
            }
        }

        public static Session CurrentSession
        {
            // Cached read; with caching on, a session removed in the Dal can still be served until
            // its cache entry expires.
            get { return SessionManager.Instance.Restore(CurrentSessionId); }
        }

        [PerformanceProcess("Available Sessions")]
        public static List<Session> AvailableSessions
        {
            // Queried from the Dal on each call, bypassing the session cache.
            get { return Instance.GetSessionBy(WirelessUserIdentity.CurrentWirelessConsumer); }
        }

        [PerformanceProcess("Register Session")]
        internal void Register(Session session)
        {
            // Writes to the Dal only; the cache fills on the next Restore.
            Dal.SessionManager.Register(session);
        }

        [PerformanceProcess("Restore Session")]
        Session Restore(Guid sessionId)
        {
            return sessionManagerStore.ReceiveItem(sessionId);
        }

        [PerformanceProcess("Remove Session")]
        internal void Remove(Session session)
        {
            // Deletes from the Dal only; a cached copy stays until RemoveFromCacheOnly is called
            // or its sliding expiry passes.
            Dal.SessionManager.Remove(session.SessionID);
        }

        internal void RemoveFromCacheOnly(Guid sessionId)
        {
            sessionManagerStore.Remove(sessionId);
        }

        internal static void ReleaseCurrentSession()
        {
            // Clears both the request-context id and the per-thread fallback.
            RemoveContextProperty(WirelessSessionInspector.CurrentSessionIdKey);
            currentSessionId = null;
        }

        public void EnsureSession()
        {
            // Needs an HttpContext holding a session id; otherwise it throws
            // AuthenticationException.
            HttpContext current = HttpContext.Current;
            if(current == null)
                throw new AuthenticationException();

            if (current.Items[WirelessSessionInspector.CurrentSessionIdKey] == null)
                throw new AuthenticationException();

            Guid sessionID = (Guid)current.Items[WirelessSessionInspector.CurrentSessionIdKey];
            string language = System.Convert.ToString(current.Items[WirelessSessionInspector.CurrentLanguageKey]);
            string cultureInfo = System.Convert.ToString(current.Items[WirelessSessionInspector.CurrentCultureInfoKey]);

            // A missing language or culture defaults to English and en-US.
            if (string.IsNullOrEmpty(language)) language = "English";
            if (string.IsNullOrEmpty(cultureInfo)) cultureInfo = "en-US";

            CheckSession(sessionID, language, cultureInfo);
        }

        [PerformanceProcess("Check Session")]
        public void CheckSession(Guid sessionId, string lang, string ci)
        {
            var session = Restore(sessionId);
            // A NullSession result is rejected; sessions that are not active pass without
            // approving anything.
            if (session is NullSession)
                throw new InvalidSessionException();
            session.FixDBLanguage(lang, ci);
            // Only an active session sets up the consumer for this request and the current user
            // identity, both with the request's language and culture.
            if (session.Status == SessionStatus.Active)
            {
                WirelessConsumerManager.Approve(WirelessConsumerItem.Create(session.WirelessConsumerID, session.DBName, session.DataBaseServer, session.OLRIdentity,
                    null, 1, -1, false, session.AuthenticationMode,session.AuthenticationDomain, lang, ci,
                    session.IsLogging, null));
                WirelessUserIdentity.CurrentWirelessUserIdentity = WirelessUserIdentity.Create(session.AccountIdentity, session.AccountName, "Wireless Auhentication",
                                                                               session.UserNickName, true, session.IsSupervisor, -1,-1, string.Empty, lang, ci);
            }
        }

        [PerformanceProcess("Search Sessions")]
        public List<Session> GetSessionBy(WirelessConsumerItem wirelessConsumer)
        {
            return Dal.SessionManager.GetSessionBy(wirelessConsumer);
        }

        internal static void Save(ContextPropertyWirelessConsumerItem cpwci)
        {
            #region WCF Operation
            // When a WCF operation is running, the item goes into the request message properties;
            // otherwise it goes into HttpContext items, and with neither context it is dropped.
            if (OperationContext.Current != null)
            {
                //Se está suportado em sessão WCF
                OperationContext.Current.RequestContext.RequestMessage.Properties["WirelessConsumer"]
                    = cpwci;
            }
            #endregion
            else if (HttpContext.Current != null)
            {
                //Se é uma página WEB
                HttpContext.Current.Items["WirelessConsumer"] =
                    cpwci;
            }
        }

        internal static object GetContextProperty(string key)
        {
            // The WCF context takes precedence: HttpContext items are not consulted while an
            // operation is running, and with no context at all the result is null.
            if (OperationContext.Current != null)
                return OperationContext.Current.RequestContext.RequestMessage.Properties[key];

            if (HttpContext.Current != null)
                return HttpContext.Current.Items[key];

            return null;
        }

        internal static void SetContextProperty(string key, object value)
        {
            // With no context, the value is silently discarded.
            if (OperationContext.Current != null)
                OperationContext.Current.RequestContext.RequestMessage.Properties[key] = value;

            else if (HttpContext.Current != null)
                HttpContext.Current.Items[key] = value;
        }

        internal static bool HasContextProperty(string key)
        {
            if (OperationContext.Current != null)
                return OperationContext.Current.RequestContext.RequestMessage.Properties.ContainsKey(key);

            if (HttpContext.Current != null)
                return HttpContext.Current.Items.Contains(key);

            return false;
        }

        internal static void RemoveContextProperty(string key)
        {
            if (OperationContext.Current != null)
            {
                // Checks first so that removing an absent key does nothing.
                if (OperationContext.Current.RequestContext.RequestMessage.Properties.ContainsKey(key))
                    OperationContext.Current.RequestContext.RequestMessage.Properties.Remove(key);
            }
            else if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Items.Contains(key))
                    HttpContext.Current.Items.Remove(key);
            }
        }
    }

    /// <summary>
    /// Session cache keyed by session id. Session.Null marks a missing session, and the sliding
    /// lifetime and enable flag come from the session-manager security configuration.
    /// </summary>
    internal sealed class SessionManagerStore : CacheBase<Guid, Session>
    {
        public SessionManagerStore() : base(Session.Null)
        {
            // Overrides the base defaults; ReceiveItem caches with this sliding window.
            DefaultSlidingExpirationTime = Configuration.CoreConfiguration.Global.GroupSecurity.SessionManager.SessionTimeLifeValue;
            Enabled = Configuration.CoreConfiguration.Global.GroupSecurity.SessionManager.EnableCache;
        }

        protected override Session RestoreCacheItem(Guid key)
        {
            // Every miss goes to the Dal.
            return Dal.SessionManager.Restore(key);
        }
    }
}
