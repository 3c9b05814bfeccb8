using System;
using System.Security.Principal;
using System.ServiceModel;
using System.Web;

namespace MelreVex.Was.Core.Security
{
    /// <summary>
    /// The user a request runs for, and the static access to the user and the customer account
    /// (WirelessConsumerItem) of the current request. Both are kept in the request context: the
    /// WCF operation's message properties, else the web request's items, the same places
    /// SessionManager keeps its context properties; with neither context nothing is kept.
    /// </summary>
    public class WirelessUserIdentity : IIdentity
    {
        #region Fields

        private readonly Guid _identity;
        private readonly string _name;
        private readonly string _authenticationType;
        private readonly string _nickName;
        private readonly bool _isAuthenticated;
        private readonly bool _isSupervisor;
        private readonly int _oldIdentity;
        private readonly int _defaultStoreIdentity;
        private readonly string _password;
        private readonly string _language;
        private readonly string _cultureInfo;

        /// <summary>
        /// The context key of the account; SessionManager.Save stores it under the same name.
        /// </summary>
        private const string WirelessConsumerKey = "WirelessConsumer";

        #endregion

        protected WirelessUserIdentity(Guid identity, string name, string authenticationType, string nickName,
            bool isAuthenticated, bool isSupervisor, int oldIdentity, int defaultStoreIdentity, string password,
            string language, string cultureInfo)
        {
            _identity = identity;
            _name = name;
            _authenticationType = authenticationType;
            _nickName = nickName;
            _isAuthenticated = isAuthenticated;
            _isSupervisor = isSupervisor;
            _oldIdentity = oldIdentity;
            _defaultStoreIdentity = defaultStoreIdentity;
            _password = password;
            // Missing values fall back to the English / en-US defaults the sessions use.
            _language = string.IsNullOrEmpty(language) ? "English" : language;
            _cultureInfo = string.IsNullOrEmpty(cultureInfo) ? "en-US" : cultureInfo;
        }

        /// <summary>
        /// A user; -1 for the old identity or the default store means none is known.
        /// </summary>
        public static WirelessUserIdentity Create(Guid identity, string name, string authenticationType, string nickName,
            bool isAuthenticated, bool isSupervisor, int oldIdentity, int defaultStoreIdentity, string password,
            string language, string cultureInfo)
        {
            return new WirelessUserIdentity(identity, name, authenticationType, nickName, isAuthenticated, isSupervisor,
                oldIdentity, defaultStoreIdentity, password, language, cultureInfo);
        }

        #region Properties

        public Guid Identity
        {
            get { return _identity; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string AuthenticationType
        {
            get { return _authenticationType; }
        }

        public bool IsAuthenticated
        {
            get { return _isAuthenticated; }
        }

        public string NickName
        {
            get { return _nickName; }
        }

        public bool IsSupervisor
        {
            get { return _isSupervisor; }
        }

        public int OldIdentity
        {
            get { return _oldIdentity; }
        }

        public int DefaultStoreIdentity
        {
            get { return _defaultStoreIdentity; }
        }

        public string Password
        {
            get { return _password; }
        }

        public string Language
        {
            get { return _language; }
        }

        public string CultureInfo
        {
            get { return _cultureInfo; }
        }

        #endregion

        #region Current request

        /// <summary>
        /// The user of the current request, null when none was set.
        /// </summary>
        public static WirelessUserIdentity CurrentWirelessUserIdentity
        {
            get
            {
                ContextPropertyWirelessUserIdentity property =
                    GetContextProperty(ContextPropertyWirelessUserIdentity.ContextPropertyName) as ContextPropertyWirelessUserIdentity;
                return property == null ? null : property.WirelessUser;
            }
            set
            {
                SetContextProperty(ContextPropertyWirelessUserIdentity.ContextPropertyName,
                    value == null ? null : new ContextPropertyWirelessUserIdentity(value));
            }
        }

        /// <summary>
        /// The customer account approved for the current request (WirelessConsumerManager.Approve),
        /// null when none was.
        /// </summary>
        public static WirelessConsumerItem CurrentWirelessConsumer
        {
            get
            {
                ContextPropertyWirelessConsumerItem property = GetContextProperty(WirelessConsumerKey) as ContextPropertyWirelessConsumerItem;
                return property == null ? null : property.WirelessConsumer;
            }
        }

        private static object GetContextProperty(string key)
        {
            if (OperationContext.Current != null)
            {
                object value;
                OperationContext.Current.RequestContext.RequestMessage.Properties.TryGetValue(key, out value);
                return value;
            }
            if (HttpContext.Current != null)
                return HttpContext.Current.Items[key];
            return null;
        }

        private static void SetContextProperty(string key, object value)
        {
            if (OperationContext.Current != null)
                OperationContext.Current.RequestContext.RequestMessage.Properties[key] = value;
            else if (HttpContext.Current != null)
                HttpContext.Current.Items[key] = value;
        }

        #endregion
    }
}
