/*
 * Carries one client session's state: network addresses, signed-in account, consumer database,
 * language, status and timestamps. Create rebuilds a session from stored values,
 * CreateTemporalSession makes one for a caller known only by IP, and Null is a shared terminated
 * session. During sign-in the Fix methods fill in the consumer, user and language on an existing
 * object. UpdateLogonDepartment and UpdateIdentityTokens write through Dal.SessionManager and then
 * drop the session from the SessionManager cache, so the next lookup reloads it.
 */
using MelreVex.Was.Core.Dal;
using MelreVex.Wireless.Contract.Security.Messaging;
using System;

namespace MelreVex.Was.Core
{
    public class Session
    {
        #region Fields

        private string _localIP;
        private string _remoteIP;
        private Int32 _logonedDepartment;
        private string _userNickName;
        private Boolean _isSupervisor;
        private Guid _userSessionID;
        private Guid _sessionID;
        private string _accountName;
        private Int32 _authenticationMode;
        private string _authenticationDomain;
        private string _dbName;
        private string _dbLanguage;
        private string _cultInfo;
        private SessionStatus _status;
        private DateTime _startTime;
        private DateTime? _endTime;
        private DateTime _lastInvokeTime;
        private Guid _accountIdentity;
        private string _dataBaseServer;
        private string _wirelessConsumerID;
        private Boolean _isLogging;
        private string _olrIdentity;
        private string _SecurityTokenContainer;//This is GUID for new Auth for separating logon session from user session
        #endregion
        #region Properties

        public string LocalIP
        {
            get
            {
                return _localIP;
            }
        }
        public string RemoteIP
        {
            get
            {
                return _remoteIP;
            }
        }
        public Int32 LogonedDepartment
        {
            get
            {
                return _logonedDepartment;
            }
        }
        /// <summary>
        /// Writes the new department through the data layer and then evicts the cached copy. This
        /// method leaves this object's fields unchanged, including LogonedDepartment, so the
        /// session has to be fetched again to show the new value.
        /// </summary>
        public void UpdateLogonDepartment(Int32 departmentID)
        {
            Dal.SessionManager.UpdateLogonDepartment(this, departmentID);
            SessionManager.Instance.RemoveFromCacheOnly(this.SessionID);//Remove From Cache and Force Reloading
        }
        /// <summary>
        /// Follows the same write-then-evict order as UpdateLogonDepartment, so a reload after
        /// eviction sees the new tokens. The token properties on this object are not changed here.
        /// </summary>
        public void UpdateIdentityTokens(string accToken, string refToken)
        {
            Dal.SessionManager.UpdateIdentityTokens(this, accToken, refToken);
            SessionManager.Instance.RemoveFromCacheOnly(this.SessionID);//Remove From Cache and Force Reloading
        }

        public string UserNickName
        {
            get
            {
                return _userNickName;
            }
        }
        public Boolean IsSupervisor
        {
            get
            {
                return _isSupervisor;
            }
        }
        public Guid UserSessionID
        {
            get
            {
                return _userSessionID;
            }
        }
        public Guid SessionID
        {
            get
            {
                return _sessionID;
            }
        }
        public string AccountName
        {
            get
            {
                return _accountName;
            }
        }
        public Int32 AuthenticationMode
        {
            get
            {
                return _authenticationMode;
            }
        }
        public string AuthenticationDomain
        {
            get
            {
                return _authenticationDomain;
            }
        }
        public string DBName
        {
            get
            {
                return _dbName;
            }
        }
        public string DBLanguage
        {
            get
            {
                return _dbLanguage;
            }
        }
        public string CultureInfo
        {
            get
            {
                return _cultInfo;
            }
        }
        public SessionStatus Status
        {
            get
            {
                return _status;
            }
        }
        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
        }
        /// <summary>
        /// Not null on a session built by the constructor, which stores DateTime.MinValue, so
        /// HasValue is true until Create supplies the stored value, which may itself be null.
        /// </summary>
        public DateTime? EndTime
        {
            get
            {
                return _endTime;
            }
        }
        public DateTime LastInvokeTime
        {
            get
            {
                return _lastInvokeTime;
            }
        }
        public Guid AccountIdentity
        {
            get
            {
                return _accountIdentity;
            }
        }

        public string DataBaseServer
        {
            get
            {
                return _dataBaseServer;
            }
        }
        internal string WirelessConsumerID
        {
            get
            {
                return _wirelessConsumerID;
            }
        }
        public Boolean IsLogging
        {
            get
            {
                return _isLogging;
            }
        }

        public String OLRIdentity
        {
            get
            {
                return _olrIdentity;
            }
        }
        //for separating logon session from user session
        public String SecurityTokenContainer
        {
            get
            {
                return _SecurityTokenContainer;
            }
        }
        /// <summary>
        /// New OAuth Token
        /// </summary>
        public string AccessTokeIdentityServer { get; set; }
        /// <summary>
        /// New OAuth Token
        /// </summary>
        public string RefreshTokeIdentityServer { get; set; }
        /// <summary>
        /// New OAuth SessionId
        /// </summary>
        public String SessionId { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Sets a fresh random session ID, Temporal status, and UTC start and last-invoke times.
        /// The end time is DateTime.MinValue rather than null. The IP addresses, database server
        /// and account identity keep their default values.
        /// </summary>
        protected Session()
        {
            _sessionID = Guid.NewGuid();
            _status = SessionStatus.Temporal;
            _startTime = DateTime.UtcNow;
            _endTime = DateTime.MinValue;
            _lastInvokeTime = DateTime.UtcNow;

            _accountName = string.Empty;

            _dbName = string.Empty;
            _authenticationMode = (Int32)AuthenticationModes.WindowsAuthentication;
            _authenticationDomain = string.Empty;
            _dbLanguage = "English";
            _cultInfo = "en-US";
            _wirelessConsumerID = string.Empty;
        }
        /// <summary>
        /// With only the caller's address known, both RemoteIP and LocalIP get that address;
        /// FixWirelessUserAccount later replaces LocalIP.
        /// </summary>
        private Session(string remoteIP)
            : this()
        {
            _remoteIP = remoteIP;
            _localIP = remoteIP;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Rebuilds a session from stored values. The base constructor runs first and generates a
        /// new ID and timestamps, which the initializer then overwrites. Language and culture are
        /// not parameters, so they stay English and en-US until FixDBLanguage runs, and SessionId
        /// and SecurityTokenContainer stay null. Omitted tokens become empty strings, not null.
        /// </summary>
        static internal Session Create(Guid sessionID, string accountName, Guid accountIdentity, string dbName, string dbServer, string remoteIP,
            SessionStatus status, DateTime startTime, DateTime? endTime, DateTime lastInvokeTime, Guid userSessionID, string userNickName,
            bool isSupervisor, string wirelessConsumerID, string localIP, Int32 departmentID, Int32 AuthenticationMode, string AuthenticationDomain,
            Boolean isLogging, String olrIdentity,
            string accessTokeIdentityServer = "",
            string refreshTokeIdentityServer = "")
        {
            return new Session()
            {
                _sessionID = sessionID,
                _accountName = accountName,
                _accountIdentity = accountIdentity,
                _dataBaseServer = dbServer,
                _dbName = dbName,
                _remoteIP = remoteIP,
                _localIP = localIP,
                _logonedDepartment = departmentID,
                _isSupervisor = isSupervisor,
                _startTime = startTime,
                _endTime = endTime,
                _lastInvokeTime = lastInvokeTime,

                _status = status,
                _userSessionID = userSessionID,
                _userNickName = userNickName,
                _wirelessConsumerID = wirelessConsumerID,
                _authenticationMode = AuthenticationMode,
                _authenticationDomain = AuthenticationDomain,
                _isLogging = isLogging,
                _olrIdentity = olrIdentity,
                AccessTokeIdentityServer = accessTokeIdentityServer,
                RefreshTokeIdentityServer = refreshTokeIdentityServer
            };
        }
        /// <summary>
        /// Returns a Temporal session with a new ID whose RemoteIP and LocalIP are both ipAddress.
        /// </summary>
        static internal Session CreateTemporalSession(string ipAddress)
        {
            return new Session(ipAddress);
        }
        /// <summary>
        /// Terminated status is the only value changed from the constructor defaults, so the null
        /// session still has its own random SessionID.
        /// </summary>
        static private NullSession CreateNullSession()
        {
            var nullSession = new NullSession();
            nullSession._status = SessionStatus.Terminated;
            return nullSession;
        }

        /// <summary>
        /// Created once at type initialization and shared.
        /// </summary>
        static public NullSession Null = CreateNullSession();

        /// <summary>
        /// Copies only the consumer ID, database name and server from the consumer item. Language
        /// and culture are applied separately through FixDBLanguage.
        /// </summary>
        internal void FixWirelessConsumerAccount(WirelessConsumerItem wci)
        {

            _wirelessConsumerID = wci.WirelessConsumerID;
            _dbName = wci.DataBaseName;
            _dataBaseServer = wci.DataBaseServer;
        }

        /// <summary>
        /// Marks the session Active for the given user. UserSessionID is reset to Guid.Empty, and
        /// LocalIP is replaced by the value stored under "LocalIP" in StringContextData.
        /// </summary>
        internal void FixWirelessUserAccount(Security.WirelessUserIdentity wui)
        {
            _accountIdentity = wui.Identity;
            _isSupervisor = wui.IsSupervisor;
            _userNickName = wui.NickName;
            _userSessionID = Guid.Empty;
            _accountName = wui.Name;
            _status = SessionStatus.Active;
            _localIP = StringContextData.GetRemoteDataText("LocalIP");
        }
        /// <summary>
        /// Null or empty values fall back to the constructor defaults. For example, lang null with
        /// ci "de-DE" stores English and de-DE.
        /// </summary>
        internal void FixDBLanguage(String lang, String ci)
        {
            if (string.IsNullOrEmpty(lang))
                lang = "English";
            if (string.IsNullOrEmpty(ci))
                ci = "en-US";
            _dbLanguage = lang;
            _cultInfo = ci;
        }
        #endregion
    }

    /// <summary>
    /// Equality depends on type only: any two NullSession objects are equal and share a type-based
    /// hash code, even though each one has its own SessionID.
    /// </summary>
    public class NullSession : Session
    {
        internal NullSession()
            : base()
        {

        }
        public override bool Equals(object obj)
        {
            return obj is NullSession;
        }
        public override int GetHashCode()
        {
            return typeof(NullSession).GetHashCode();
        }
    }

}
