/*
 * Holds one wireless consumer's settings and turns them into database connections and version
 * lookups. Create builds an item from stored values and overwrites every default the protected
 * constructor sets. ConnectionString formats the shared configured template with the item's
 * database name, server and language, and GetDataBaseConnection wraps that string in a
 * SqlConnection. Version and AuthenticationServiceVersion each load a WirelessVersionItem through
 * WirelessVersionManager on first read and keep it for the item's lifetime.
 * NullWirelessConsumnerItem keeps the constructor defaults, is shared through Null, and equals
 * every other NullWirelessConsumnerItem.
 */
using MelreVex.Was.Core.Configuration;
using MelreVex.Wireless.Contract.Security.Messaging;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace MelreVex.Was.Core
{
    public class WirelessConsumerItem
    {
        /// <summary>
        /// Sets the defaults: Locked status, empty consumer ID, version ID 0, Windows
        /// authentication, English and en-US. The database server is not set here, so it stays
        /// null. Create and NullWirelessConsumnerItem both build on this constructor.
        /// </summary>
        protected WirelessConsumerItem()
        {
            _dataBaseName = null;
            _olrIdentity = null;
            _signalMessage = null;

            _status = WirelessConsumerStatus.Locked;
            _wirelessConsumerID = string.Empty;
            _isEnablePermissibleIPs = false;
            _versionID = 0;
            _authenticationMode = (Int32)AuthenticationModes.WindowsAuthentication;
            _authenticationDomain = string.Empty;
            _dataBaseLanguage = "English";
            _cultureInfo = "en-US";
        }


        #region Fields

        private String _wirelessConsumerID;
        private Int32 _authenticationMode;
        private String _authenticationDomain;
        private String _dataBaseName;
        private String _dataBaseLanguage;
        private String _cultureInfo;
        private String _dataBaseServer;
        private String _signalMessage;
        private String _olrIdentity;
        private Boolean _isEnablePermissibleIPs;
        private WirelessConsumerStatus _status;
        private Int32 _versionID;
        private WirelessVersionItem _versionItem;
        private WirelessVersionItem _authenticationVersionItem;
        private Boolean _isLogging;//SRS_Was_2007070009 : Was Console Server Logging Consumer Activity.
        private const String cfgkey_DataBaseServerName = "Data Base Server";

        /// <summary>
        /// Read from application settings once, when the type is first initialized; a missing key
        /// leaves it null.
        /// </summary>
        private static String _DataBaseServer = ConfigurationManager.AppSettings[cfgkey_DataBaseServerName];
        /// <summary>
        /// Read once at type initialization and shared by every item, so later configuration
        /// changes are not seen by this type. In ConnectionString, placeholders {0}, {1} and {2}
        /// receive the database name, server and language in that order.
        /// </summary>
        private static String ConnectionStringTemplate = CoreConfiguration.Global.SectionModules.Dal.ConsumerConnectionStringTemplate;
        #endregion

        #region Properties

        public String WirelessConsumerID
        {
            get
            {
                return _wirelessConsumerID;
            }
            set
            {
                _wirelessConsumerID = value;
            }
        }

        /// <summary>
        /// Returns the consumer ID itself and has no storage of its own, so changing
        /// WirelessConsumerID changes this value too.
        /// </summary>
        public String SecureKey
        {
            get
            {
                return WirelessConsumerID;
            }
        }

        public Int32 AuthenticationMode
        {
            get
            {
                return _authenticationMode;
            }
            set
            {
                _authenticationMode = value;
            }
        }

        internal String AuthenticationDomain
        {
            get
            {
                return _authenticationDomain;
            }
            set
            {
                _authenticationDomain = value;
            }
        }
        
        /// <summary>
        /// Serialized to JSON under the name dataBaseName.
        /// </summary>
        [JsonProperty(PropertyName = "dataBaseName")]
        public String DataBaseName
        {
            get
            {
                return _dataBaseName;
            }
            set
            {
                _dataBaseName = value;
            }
        }

        public String DataBaseLanguage
        {
            get
            {
                return _dataBaseLanguage;
            }
            set
            {
                _dataBaseLanguage = value;
            }
        }
        public String CultureInfo
        {
            get
            {
                return _cultureInfo;
            }
            set
            {
                _cultureInfo = value;
            }
        }
        [JsonProperty(PropertyName = "dataBaseServer")]
        public String DataBaseServer
        {
            get
            {
                return _dataBaseServer;
            }
            set
            {
                _dataBaseServer = value;
            }
        }

        public String SignalMessage
        {
            get
            {
                return _signalMessage;
            }
            set
            {
                _signalMessage = value;
            }
        }
        /// <summary>
        /// In JSON this value appears as accessCode, not under the property name.
        /// </summary>
        [JsonProperty(PropertyName = "accessCode")]
        public String OLRIdentity
        {
            get
            {
                return _olrIdentity;
            }
            set
            {
                _olrIdentity = value;
            }
        }


        public Boolean IsEnablePermissibleIPs
        {
            get
            {
                return _isEnablePermissibleIPs;
            }
            set
            {
                _isEnablePermissibleIPs = value;
            }
        }

        public WirelessConsumerStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public WirelessVersionItem Version
        {
            get
            {
                // Double-checked locking: the unlocked null test skips the lock once the item is
                // loaded, and the second test inside the lock stops two threads that both saw null
                // from loading it twice. The record for _versionID is fetched once and never
                // refreshed; if the lookup returns null, every later read tries again.
                if (_versionItem == null)
                    lock (this)
                        if (_versionItem == null)
                            _versionItem = WirelessVersionManager.GetWirelessVersionItemByID(this, _versionID);
                return _versionItem;
            }
        }

        /// <summary>
        /// Chooses the version record that serves authentication, based on this consumer's own
        /// Version, so reading this property loads Version first if it is not loaded yet. It uses
        /// the same double-checked lock as Version.
        /// </summary>
        internal WirelessVersionItem AuthenticationServiceVersion
        {
            get
            {
                if (_authenticationVersionItem == null)
                    lock (this)
                        if (_authenticationVersionItem == null)
                        {
                            try
                            {
                                // The value is parsed as a dotted version and compared part by
                                // part, for example "8.6.5" is below 8.7, so version
                                // record 0 is used. Any non-numeric value, or a null Version
                                // value, throws and falls through to the catch, which uses the
                                // authentication service version record.
                                if (new System.Version(this.Version.Value) < new System.Version(8, 7))
                                {
                                    _authenticationVersionItem = WirelessVersionManager.GetWirelessVersionItemByID(this, 0);
                                }
                                else
                                {
                                    // AUTHENTICATION_SERVICE_VERSION is -1, so this requests the
                                    // record with ID -1 rather than this consumer's own version
                                    // ID.
                                    _authenticationVersionItem = WirelessVersionManager.GetWirelessVersionItemByID(this, WirelessVersionItem.AUTHENTICATION_SERVICE_VERSION);
                                }
                            }
                            catch
                            {
                                _authenticationVersionItem = WirelessVersionManager.GetWirelessVersionItemByID(this, WirelessVersionItem.AUTHENTICATION_SERVICE_VERSION);
                            }
                        }
                return _authenticationVersionItem;
            }
        }

        internal Boolean IsLogging
        {
            get
            {
                return _isLogging;
            }
            set
            {
                _isLogging = value;
            }
        }
        #endregion
        #region Properties - Connection

        public String ConnectionString
        {
            get
            {
                // Built on every read and not cached. Example: name Sales, server DB01 and
                // language English fill {0}, {1} and {2} of the template; a null value formats as
                // an empty string.
                return String.Format(ConnectionStringTemplate, DataBaseName, DataBaseServer, DataBaseLanguage);
            }
        }
        public String AdminConnectionString
        {
            get
            {
                // Read from application settings on every access, independent of this consumer;
                // null when the key is missing.
                return ConfigurationManager.AppSettings["AdminDBConnectionString"];
            }
        }


        #endregion
        #region Methods

        /// <summary>
        /// Returns a new, unopened connection on each call; the caller opens and disposes it.
        /// </summary>
        public SqlConnection GetDataBaseConnection()
        {
            return new SqlConnection(ConnectionString);
        }
        internal String[] GetAuthenticationServiceURLs()
        {
            throw new NotSupportedException();
        }

        internal String[] GetBusinessServiceURLs()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds an item from stored values. The object initializer runs after the protected
        /// constructor, so each default set there is overwritten, and it can assign private fields
        /// because it runs inside the class. status is cast directly to WirelessConsumerStatus, and
        /// SsoCode stays null when it is omitted.
        /// </summary>
        static internal WirelessConsumerItem Create(String id, String dataBaseName, String dataBaseServer, String olrIdentity, String signalMessage,
            Int32 status ,Int32 versionId, Boolean isEnablePermissibleIPs, Int32 AuthenticationMode, String AuthenticationDomain, String lang, String cultInfo,
            Boolean isLogging, Int32? ssoCode = null)
        {
            return new WirelessConsumerItem()
            {
                _wirelessConsumerID = id,
                _status = (WirelessConsumerStatus)status,
                _dataBaseServer = dataBaseServer,
                _signalMessage = signalMessage,
                _olrIdentity = olrIdentity,
                _dataBaseName = dataBaseName,
                _versionID = versionId,
                _isEnablePermissibleIPs = isEnablePermissibleIPs,
                _authenticationMode = AuthenticationMode,
                _authenticationDomain = AuthenticationDomain,
                _dataBaseLanguage = lang,
                _cultureInfo = cultInfo,
                _isLogging = isLogging,
                SsoCode = ssoCode

            };

        }
        /// <summary>
        /// One instance, created at type initialization and shared; it keeps the constructor
        /// defaults such as Locked status and an empty ID.
        /// </summary>
        static internal NullWirelessConsumnerItem Null = new NullWirelessConsumnerItem();
        #endregion

        /// <summary>
        /// Optional code; it stays null unless passed to Create.
        /// </summary>
        public int? SsoCode { get; set; }
    }

    /// <summary>
    /// All instances of this type count as equal. Equals is true for any NullWirelessConsumnerItem,
    /// and GetHashCode returns the same type-based value for all of them, which keeps the two
    /// consistent in dictionaries and sets.
    /// </summary>
    public class NullWirelessConsumnerItem : WirelessConsumerItem
    {
        internal NullWirelessConsumnerItem()
            : base()
        {

        }
        #region Methods

        public override int GetHashCode()
        {
            return typeof(NullWirelessConsumnerItem).GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return obj is NullWirelessConsumnerItem;
        }
        #endregion
    }
}
