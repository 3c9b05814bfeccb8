/*
 * Authenticates wireless clients as a WCF service. Authorize exchanges an authorization code for
 * identity-server tokens and resolves the consumer account and authentication provider from
 * configuration. It then runs URL, licence, user, version and platform-support checks, each of
 * which ends the logon by throwing, and finally registers a new session and returns its ID with
 * client settings. The licence check decrypts its limits once and caches them in static fields.
 * Logoff removes the current session, and CheckStandalone answers the query that
 * CheckParentWAS4StandaloneVersion sends to a parent host over remoting.
 */
using MelreVex.Contract.Security.IdentityModel;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Contract.Security.Messaging;
using Quavonix.Wireless.SimpleInjector;
using MelreVex.Was.Core.Configuration;
using MelreVex.Was.Core.Dal;
using MelreVex.Was.Core.Runtime.Services;
using wireless.contract.security.Exceptions;
using Quavonix.Infrastructure.Logging.Interface;
using wscommon;
using NLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Text;
using wireless.contract.security;
using AccessTokenModel = MelreVex.Was.Core.Security.AccessTokenModel;
using AuthorizeRequest = wireless.contract.security.AuthorizeRequest;

namespace MelreVex.Was.Core.Security
{
    /// <summary>
    /// One instance serves all calls concurrently, so instance fields are shared by every request,
    /// and Authorize keeps its per-logon values in locals.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        AddressFilterMode = AddressFilterMode.Any)]
    [ServiceErrorHandlerBehavior]
    public class AuthenticationService : IAuthenticationService
    {
        private Logger logger = NLog.LogManager.GetLogger("AuthenticationService");
        readonly IdentityService _identityService = new IdentityService();

        private int? expDays;

        #region Fields
        private readonly ILog log;

        #endregion


        public AuthenticationService()
        {
            log = SimpleInjectorContainer.GetInstance<ILog>();
        }

        /// <summary>
        /// Each check below throws to reject the logon, so their order decides which error a client
        /// sees first: token, connection URL, store licence, provider, user, client version, parent
        /// host, main version, then platform end of support.
        /// </summary>
        public Wireless.Contract.Security.Messages.LogonResponseBase Authorize(AuthorizeRequest logonRequest)
        {
            var tokenResponse = _identityService.GetTokenByAuthCode(logonRequest.AuthCode);

            // An identity-server error stops the logon before any configuration or database
            // lookup, and the message is its description, or the HTTP reason when the description
            // is null.
            if (tokenResponse.IsError)
            {
                throw new Exception(tokenResponse.ErrorDescription ?? tokenResponse.HttpErrorReason);
            }

            var wirelessConsumerProvider =
                CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService.WirelessConsumerProviders.
                    GetWirelessConsumerProviderByType(logonRequest);

            // The consumer item supplies the expected auth URL, the database connection, the
            // version and the SSO code used by later steps.
            var wci = wirelessConsumerProvider.AppointByOlrIdentity(logonRequest);

            // The URL match runs only when the consumer has an absolute AuthURL. Trailing slashes
            // are dropped and case is ignored, so a request URL ending in "/" still matches the
            // same configured URL without it.
            if (!string.IsNullOrEmpty(wci.Version.AuthURL) && Uri.TryCreate(wci.Version.AuthURL, UriKind.Absolute, out Uri _))
            {
                var reqUrl = logonRequest.ClientConnectionUrl.TrimEnd(new[] { '/' });
                var srvUrl = wci.Version.AuthURL.TrimEnd(new[] { '/' });
                if (!reqUrl.Equals(srvUrl, StringComparison.InvariantCultureIgnoreCase))
                    throw new ConnectionUrlMismatchException(srvUrl);
            }

            var clientVersionNormalized = logonRequest.ClientVersion.Substring(0, 5);
            var serverVersionNormalized =
                Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);

            // A false result, which includes an unreadable verification command, rejects the logon
            // as unlicensed.
            if (!CheckStoreLicence(wci))
            {
                throw new StoreLicenceException();
            }

            var authenticationProvider = CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService.AuthenticationProviders.GetAuthenticationProviderByType(logonRequest);
            if (authenticationProvider == null)
                throw new UnidentifiedLogonRequestException();

            var user = authenticationProvider.GetUser(logonRequest);
            if (user is UnregisteredWirelessUserIdentity)
                throw new Wireless.Contract.Security.Exceptions.AuthenticationException();

            // The steps below read the user back through WirelessUserIdentity, so it must be set
            // first.
            WirelessUserIdentity.CurrentWirelessUserIdentity = user;

            if (!WirelessUserIdentity.CurrentWirelessConsumer.Version.Compare(logonRequest.ClientVersion))
            {
                var serverVersion = WirelessUserIdentity.CurrentWirelessConsumer.Version.Value;
                var downloadUrl = GetDownloadUrl(WirelessUserIdentity.CurrentWirelessConsumer);

                var allow = GetConfigurationValue(0, "ApplicationUpgrade.Allowed");
                // A missing or unreadable ApplicationUpgrade.Allowed value means upgrades are
                // allowed, while a value that is not a boolean string makes Convert.ToBoolean
                // throw.
                bool allowed = allow == null || Convert.ToBoolean(allow);

                var alertText = Convert.ToString(GetConfigurationValue(0, "ApplicationUpgrade.UpgradeAlertText"));

                throw new ObsoleteVersionException(serverVersion, downloadUrl, allowed, alertText);
            }

            // This fails when ParentWASHostURL is absent or empty, or when the parent host does
            // not answer "ok" for this client key.
            if (!CheckParentWAS4StandaloneVersion(logonRequest))
                throw new UnknowWirelessAccountException();


            //client and server respective main versions must always be the same in order to accept the connection
            if (!clientVersionNormalized.Equals(serverVersionNormalized))
                throw new ClientServerVersionMismatchException();

            // Clients older than the fixed version are refused only when the Win7_8_EOL setting
            // parses as a date that is already past in UTC, and a missing or invalid date skips
            // the check. new Version throws if ClientVersion is not in dotted numeric form. The
            // wording of the message depends on the carrier identifier property.
            var oldClientVersionProvided = new Version(logonRequest.ClientVersion);
            var win78eol = ConfigurationManager.AppSettings["Win7_8_EOL"];
            DateTime win7and8EolDate;
            if (oldClientVersionProvided.CompareTo(new Version("10.0.0.4320")) < 0 && DateTime.TryParse(win78eol, out win7and8EolDate))
            {
                if (win7and8EolDate < DateTime.UtcNow.Date)
                {
                    var carrierIdentifier = SimpleInjectorContainer.GetInstance<MelreVex.Wireless.Service.Facade.Interfaces.IExternalServiceManager>().GetExternalServiceProperties("CarrierIdentifier").
                        FirstOrDefault(x => x.PropertyName == "CarrierQUAVONIXId");

                    throw new Exception(carrierIdentifier?.PropertyValue == "CARR.QUAVONIX.ELEVATE" ? "To continue using Elevate after " + win78eol + ", please upgrade to Windows 10 or higher. Elevate will no longer support Windows 7, 8, or 8.1 after this date." : "To continue using Fabrikam POS after " + win78eol + ", please upgrade to Windows 10 or higher. We will no longer support Windows 7, 8, or 8.1 after this date.");
                }
            }

            // The session is created for the caller's remote IP and bound to the consumer and user
            // before Register, so it is fully populated when the manager receives it.
            Session session = Session.CreateTemporalSession(StringContextData.GetThreadDataText("RemoteIP"));
            session.FixWirelessConsumerAccount(WirelessUserIdentity.CurrentWirelessConsumer);
            session.FixWirelessUserAccount(WirelessUserIdentity.CurrentWirelessUserIdentity);

            session.AccessTokeIdentityServer = tokenResponse.AccessToken;
            session.RefreshTokeIdentityServer = tokenResponse.RefreshToken;

            // The ID token is split on dots, and its second segment is base64url-decoded into a
            // JSON payload whose sessionId claim becomes the session's SessionId. A token with
            // fewer than two segments, or one without that claim, throws here.
            var sessionIdToken = logonRequest.IdToken.Split('.');
            var deviceToken = Encoding.UTF8.GetString(Base64Url.Decode(sessionIdToken[1]));
            var jsonClaims = JObject.Parse(deviceToken);
            var sessionIdJson = jsonClaims.GetValue("sessionId").ToString();

            session.SessionId = sessionIdJson;

            SessionManager.Instance.Register(session);

            LogonResponseBase logonResponse = new LogonResponseBase();
            logonResponse.DaysToExpiration = null;

            // SessionID is a different property from the SessionId set from the token claim above.
            logonResponse.SessionID = session.SessionID;
            logonResponse.SignalMessage = WirelessUserIdentity.CurrentWirelessConsumer.SignalMessage;
            logonResponse.Language = WirelessUserIdentity.CurrentWirelessUserIdentity.Language;
            logonResponse.CultureInfo = WirelessUserIdentity.CurrentWirelessUserIdentity.CultureInfo;
            logonResponse.BusinessServiceURLs = WirelessUserIdentity.CurrentWirelessConsumer.Version.ContractServices;
            logonResponse.AuthenticationURLs = WirelessUserIdentity.CurrentWirelessConsumer.AuthenticationServiceVersion.ContractServices;
            logonResponse.AuthenticationMode = wci.AuthenticationMode;

            logonResponse.User = new WirelessUser();
            logonResponse.User.AccountName    = WirelessUserIdentity.CurrentWirelessUserIdentity.Name;
            logonResponse.User.NickName       = WirelessUserIdentity.CurrentWirelessUserIdentity.NickName;
            logonResponse.User.ID             = WirelessUserIdentity.CurrentWirelessUserIdentity.Identity;
            logonResponse.User.OldID          = WirelessUserIdentity.CurrentWirelessUserIdentity.OldIdentity;
            logonResponse.User.DefaultStoreID = WirelessUserIdentity.CurrentWirelessUserIdentity.DefaultStoreIdentity;

            logonResponse.OLRIdentity = WirelessUserIdentity.CurrentWirelessConsumer.OLRIdentity;
            // The lock screen is enabled only for consumers without an SSO code.
            logonResponse.IsLockScreenEnabled = wci.SsoCode == null;
            
            logonResponse.WsIdToken = tokenResponse.IdentityToken;
            logonResponse.AccessToken = tokenResponse.AccessToken;

            logonResponse.SystemOptions = GetSystemOptions();

            return logonResponse;
        }

        /// <summary>
        /// GetUserInfo
        /// </summary>
        /// <returns></returns>
        public string GetUserInfo()
        {
            // This and GetPasswordExpirationDays each create a fresh IdentityService instead of
            // using the shared _identityService field.
            IdentityService us = new IdentityService();
            return us.GetUserInfo();
        }


        public int? GetPasswordExpirationDays(string accesstoken)
        {
            IdentityService ips = new IdentityService();

            return ips.GetPasswordExpirationDays(accesstoken);
        }

        /// <summary>
        /// Runs spcs_GetLocationScopeforWS for a location ID and a parameter name and returns the
        /// Value column of the first row as a string. No rows, or any exception from connecting or
        /// querying, gives null, so callers cannot tell a missing setting from a database failure.
        /// Authorize passes 0 as the location ID.
        /// </summary>
        public static object GetConfigurationValue(int identity, string paramName)
        {
            try
            {
                using (var ds = new System.Data.DataSet())
                {
                    using (var conn = DalHelper.GetConnection())
                    {
                        conn.Open();
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "dbo.[spcs_GetLocationScopeforWS]";
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@LocationID", identity);
                            cmd.Parameters.AddWithValue("@ParameterName", paramName);
                            using (var da = cmd.ExecuteReader())
                            {
                                ds.Load(da, System.Data.LoadOption.OverwriteChanges, "Table");
                            }
                        }

                        conn.Close();
                    }

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        return ds.Tables[0].Rows[0]["Value"].ToString();
                    }

                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Answers the parent-host licence query with the exact string "ok" when the client key has
        /// a sub-dealer licence, which is the string CheckParentWAS4StandaloneVersion compares
        /// against.
        /// </summary>
        public string CheckStandalone(string clientId)
        {
            if (Dal.SessionManager.CheckSubDealerLicence(clientId))
                return "ok";
            return "not ok";
        }

        /// <summary>
        /// Checks the parent WAS standalone version.
        /// </summary>
        static private bool CheckParentWAS4StandaloneVersion(LogonRequestBase logonRequest)
        {
            // The order matters. A missing setting fails, and the literal STANDARD_INSTALLATION in
            // any case passes without a remote call. An empty value fails, and any other value is
            // treated as a host to query.
            if (ConfigurationManager.AppSettings["ParentWASHostURL"] == null)
                return false;

            else
            {
                var Host = ConfigurationManager.AppSettings["ParentWASHostURL"];

                if (Host.ToUpper() == "STANDARD_INSTALLATION")
                    return true;

                if (Host.Length == 0)
                    return false;

                // Creates a remoting proxy to the AuthenticationService published at that host and
                // asks CheckStandalone for this client key, and any remoting failure propagates to
                // Authorize.
                return ((AuthenticationService)Activator.GetObject(typeof(AuthenticationService), "gtcp://" + Host + "/AuthenticationService.rem")).CheckStandalone(logonRequest.ClientKey) == "ok";
            }
        }

        /// <summary>
        /// Gets a list of the system options needed on client.
        /// </summary>
        private static SystemOptionItem[] GetSystemOptions()
        {
            // Reads the three client timeout and ping settings from the server parameters, then
            // appends Sso.Public from the app settings, which is null when that key is absent.
            var loadedSystemOptions = DalHelper.GetServerParam(new List<string>
            {
                "Client.GeneralInvokeTimeOut",
                "Client.TryChangeServerWhenTimeOutHaveHappened",
                "Client.Ping"
            });

            var systemOptionItems = new List<SystemOptionItem>();

            foreach (var systemOption in loadedSystemOptions)
            {
                systemOptionItems.Add(new SystemOptionItem(systemOption.Key, systemOption.Value));
            }

            systemOptionItems.Add(new SystemOptionItem("Sso.Public", ConfigurationManager.AppSettings["Sso.Public"]));

            return systemOptionItems.ToArray();
        }

        /// <summary>
        /// Signs a session off. 
        /// </summary>
        void IAuthenticationService.Logoff()
        {
            // Does nothing when the call has no session, and otherwise logs the account and
            // database before removing the session.
            if (SessionManager.IsSessionAvailable)
            {
                log.LogInfo("Logoff", new
                {
                    SessionManager.CurrentSession.AccountName,
                    SessionManager.CurrentSession.UserNickName,
                    SessionManager.CurrentSession.OLRIdentity,
                    DataBaseServer = SessionManager.CurrentSession.DataBaseServer,
                    SessionManager.CurrentSession.DBName,
                    System.DateTime.Now
                });
                SessionManager.Instance.Remove(SessionManager.CurrentSession);
            }
        }

        #region Licensing

        private static string LicenceKey = "LICENCE_KEY_PLACEHOLDER";

        private static int? _AmountOfPermittedStores;
        /// <summary>
        /// The AmountOfPermittedStores setting is decrypted with LicenceKey and cached on the first
        /// success. Any failure returns 0 without caching, so the next call tries again.
        /// </summary>
        private static int? AmountOfPermittedStores
        {
            get
            {
                try
                {
                    if (!_AmountOfPermittedStores.HasValue)
                    {
                        _AmountOfPermittedStores = Convert.ToInt32(AES_Encryption.Decrypt(ConfigurationManager.AppSettings["AmountOfPermittedStores"], AuthenticationService.LicenceKey));
                    }
                    return _AmountOfPermittedStores;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        private static string _VerificationCommand;
        /// <summary>
        /// SQL text decrypted from LicenceVerificationCommand and cached once read. A failure
        /// returns an uncached empty string, which CheckStoreLicence treats as unlicensed.
        /// </summary>
        private static string VerificationCommand
        {
            get
            {
                try
                {
                    if (_VerificationCommand == null)
                    {
                        _VerificationCommand = AES_Encryption.Decrypt(ConfigurationManager.AppSettings["LicenceVerificationCommand"], LicenceKey);
                    }
                    return _VerificationCommand;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Runs the decrypted command as raw SQL on the consumer's database and expects a single
        /// count. The logon passes when that count is at most the permitted amount, so 12 against a
        /// limit of 15 passes, while any count above 0 fails when the limit could not be read. A
        /// null scalar counts as 0, and a count above 32767 makes Convert.ToInt16 throw. The
        /// connection is closed in finally, and query errors still reach Authorize.
        /// </summary>
        private bool CheckStoreLicence(WirelessConsumerItem wci)
        {
            int count = 99999;

            if (string.IsNullOrEmpty(VerificationCommand)) return false;

            var connection = wci.GetDataBaseConnection();
            try
            {
                connection.Open();
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(VerificationCommand, connection))
                {
                    cmd.CommandType = System.Data.CommandType.Text;
                    count = Convert.ToInt16(cmd.ExecuteScalar());
                }
            }
            finally
            {
                connection.Close();
            }
            return count <= AmountOfPermittedStores;
        }

        #endregion

        private string GetDownloadUrl(string accessToken)
        {
            MelreVex.Wireless.Service.Facade.Interfaces.ICompanyProfileService companyProfileService = new CompanyProfileService();
            var companyProfile = companyProfileService.GetCompanyProfile(accessToken);
            return companyProfile?.ConnectionDetails.DownloadUrl;
        }

        /// <summary>
        /// Returns the download URL for the consumer's version, using the carrier's own URL when
        /// one exists and otherwise that version's Default URL. CROSS APPLY drops a version with no
        /// Default row, so that case, an unknown version ID or a null URL all return null.
        /// </summary>
        private string GetDownloadUrl(WirelessConsumerItem wci)
        {
            // The carrier name comes from the consumer's own database, while the URL tables are
            // read through the main connection.
            string carrierName = GetCarrierIdentifier(wci);

            using (var connection = DalHelper.GetConnection())
            {
                connection.Open();

                var cmd = connection.CreateCommand();

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = @"SELECT ISNULL(surl.URL,defurl.URL) DownloadUrl, v.VersionValue AS ActiveVersion
                                                FROM was_Version v
                                                  CROSS APPLY (
                                                                SELECT 
                                                                  du.URL
                                                                FROM was_DownloadURLs du
                                                                WHERE du.VErsionID = v.ID
                                                                      AND du.CarrierName = 'Default' ) defurl
                                                  OUTER APPLY (
                                                                SELECT 
                                                                  du.URL
                                                                FROM was_DownloadURLs du
                                                                WHERE du.VErsionID = v.ID
                                                                      AND du.CarrierName = @carrierName ) surl
                                                WHERE v.ID = @VersionId";
                    cmd.Parameters.AddWithValue("@CarrierName", carrierName);
                    cmd.Parameters.AddWithValue("@VersionId", wci.Version.Id);

                    var reader = cmd.ExecuteReader();
                    reader.Read();

                    return (reader.HasRows && !reader.IsDBNull(0)) ? reader.GetString(0) : null;
                
            }
        }

        /// <summary>
        /// Reads the CarrierName property of the carrier-identifier service from the consumer's
        /// database. It falls back to "Default", the same name the URL query uses for its fallback
        /// row.
        /// </summary>
        private string GetCarrierIdentifier(WirelessConsumerItem wci)
        {
            using (var connection = wci.GetDataBaseConnection())
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = $@"select PropertyValue from ww_ExternalServiceProperties
                                        where ServiceCode = '{wscommon.ApplicationProtocol.SERVICE_CARRIERIDENTIFIER}' and PropertyName = 'CarrierName'";

                cmd.CommandType = System.Data.CommandType.Text;

                var reader = cmd.ExecuteReader();
                reader.Read();

                return (reader.HasRows && !reader.IsDBNull(0)) ? reader.GetString(0) : "Default";
            }
        }
    }
}
