using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Base64Url = MelreVex.Contract.Security.IdentityModel.Base64Url;
using MelreVex.Was.Core;
using MelreVex.Was.Core.Configuration;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Contract.Security.Messaging;
using MelreVex.Wireless.Security.Client;
using WW.Common.Data;
using Newtonsoft.Json.Linq;
using RSDN.Common;
using WirelessClient;
using wireless.contract.security;
using ClientSessionManager = MelreVex.Wireless.Security.Client.SessionManager;

namespace Enterprise.Tests.Server
{
    // The logged-on program behind the store licence check, where the tests begin: the identity
    // server signs the user in and Authorize's first step exchanges the code; then, as Authorize
    // does after its checks, the server registers the session (088, in the server's configuration)
    // and the client's session manager keeps Authorize's answer as Authentificate does; from there
    // the client's own logged-on path runs against the server: PreLogon and the preloaded data,
    // the token refresh and user info, the home store's EnterDepartment and permissions, the main
    // window's logon, the documents' logon and the widgets.
    internal static class LoggedOn
    {
        internal const string Company = "TESTCO";
        internal const int HomeStore = 1;

        // Who is logged on now (null: nobody).
        internal static string User { get; private set; }

        internal static void As(string userName, string password)
        {
            if (User == userName && WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated)
            {
                return;
            }
            WasHost.Start();
            // The program's folder, which its installer makes (the client's logs go there).
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"));
            var main = Start.Screens.Main;
            var client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
            if (client.IsAuthenticated)
            {
                new WirelessClient.ActionProcessComponents().Logoff();
            }
            User = null;

            // What Main and the terminal's settings give the logon: the terminal's settings file
            // (its register, its printer), the version, the company, the server, and the
            // terminal's home store.
            Config.reset_configuration_env();
            Config.VersionRelease = typeof(ValnoLia.Client.Launcher.MainFrameForm).Assembly.GetName().Version.ToString();
            Set("Connection.CompanyIdentity", Company);
            Set("Connection.ServiceUrl", WasHost.Url);
            Set("Connection.OnlyHomeStore", true);
            Set("Connection.HomeStoreID", HomeStore);

            // The login screen's channel: the terminal's server.
            client.AuthenticationServices.AddPrimaryChannel(Config.GetServiceUrl());
            // Login's step before the sign-in: the company's information from the server (the
            // client version that Check for Updates compares).
            WirelessClient.CompanyInfoService.Instance.Init();
            var request = new AuthorizeRequest(Company, userName) { ClientVersion = Config.VersionRelease, Password = password };
            ValnoLia.Client.OidcClient.IdentityClient.Authorize(request);
            var tokens = Tokens(request.AuthCode);
            var response = Response(WasCore.Start().Authorized(Company, userName, (string)tokens["access_token"], (string)tokens["refresh_token"], (string)tokens["id_token"]),
                (string)tokens["id_token"], (string)tokens["access_token"]);
            Authenticated(client, request, response);

            client.PreLogon();
            Preloaded(client);
            // The user accepts the licence agreement that the logon asks for.
            using (var opened = Start.Screens.While(() => Logon(client), dialog =>
            {
                if (!(dialog is WirelessClient.TermsAndConditionsForm))
                {
                    return false;
                }
                dialog.DialogResult = System.Windows.Forms.DialogResult.Yes;
                return true;
            }))
            {
                var shown = opened.Dialogs.Where(d => !d.StartsWith(typeof(WirelessClient.TermsAndConditionsForm).FullName)).ToList();
                if (shown.Count > 0)
                {
                    throw new InvalidOperationException("The logon showed: " + string.Join(" | ", shown));
                }
            }
            User = userName;
        }

        private static void Logon(ClientSessionManager client)
        {

            // Login's steps after the sign-in (077 ActionProcessComponents.Login).
            var identity = client.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.IIdentityService>();
            identity.ServiceOperation(o => o.RequeshNewToken());
            ValnoLia.Client.Common.Properties.GlobalProperties.Environment =
                JObject.Parse(identity.ServiceOperation(o => o.GetUserInfo())).GetValue("environment").ToString();
            var login = new WirelessClient.ActionProcessComponents();
            var stored = (bool)typeof(WirelessClient.ActionProcessComponents)
                .GetMethod("DoLogonToStore", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, null);
            if (!stored)
            {
                throw new InvalidOperationException("The logon to the home store failed");
            }
            ValnoLia.Documents.UI.Coordinator.Coordinator.OnLogon(client.User.OldID);
            WirelessClient.ActionProcessComponents.LoadWidgets();
        }

        // Logged off, with no server and the terminal's settings as they were before the first logon.
        internal static void Off()
        {
            var main = Start.Screens.Main;
            var client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
            if (client.IsAuthenticated)
            {
                new WirelessClient.ActionProcessComponents().Logoff();
            }
            User = null;
            // No server known, as before the first sign-in.
            client.BusinessServices.Clear();
            client.AuthenticationServices.Clear();
            // Nor the work centers a session loaded (they are built on first use), nor the work
            // center windows the tests disposed without closing (each would reload its counts).
            typeof(ValnoLia.Documents.UI.Dictionaries.DictionarySource).GetField("workCenters", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            ((System.Collections.IList)typeof(ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm).GetField("Workcenters", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            foreach (var setting in Saved)
            {
                Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(setting.Key), setting.Value);
            }
            Saved.Clear();
        }

        private static readonly Dictionary<string, object> Saved = new Dictionary<string, object>();

        // A setting the server keeps for the home store (its csScope2ParameterData row), read again as the logon reads
        // it, for the action's time; after it the row goes and the setting and the active context are as they were.
        internal static void WithStoreSetting(string parameter, string type, string value, Action action)
        {
            var env = Config.GetLocalEnvironment();
            var was = Config.GetConfigurationParameter(parameter);
            var context = env.ActiveContext.ContextIdentity;
            WasHost.Sql("INSERT IGNORE INTO csParameters (ID_GUID, ParameterName, TypeOf) VALUES (UUID(), @name, @type); " +
                        "INSERT INTO csScope2ParameterData (ParameterID_GUID, ScopeID, ParameterValue) SELECT ID_GUID, @store, @value FROM csParameters WHERE ParameterName = @name",
                ("name", parameter), ("type", type), ("store", HomeStore), ("value", value));
            env.SetActiveContext(HomeStore);
            env.ReloadData();
            try
            {
                action();
            }
            finally
            {
                env.SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(parameter), was);
                env.SetActiveContext(context);
                WasHost.Sql("DELETE FROM csScope2ParameterData WHERE ScopeID = @store AND ParameterID_GUID IN (SELECT ID_GUID FROM csParameters WHERE ParameterName = @name)",
                    ("store", HomeStore), ("name", parameter));
            }
        }

        private static void Set(string parameter, object value)
        {
            var type = cfg.core.ConfigurationParameterManager.GetByName(parameter);
            if (!Saved.ContainsKey(parameter))
            {
                Saved[parameter] = Config.GetLocalEnvironment().GetConfigurationParameter(type);
            }
            Config.GetLocalEnvironment().SetConfigurationParameter(type, value);
        }

        // Authorize's first step: the identity server's tokens for the sign-in's code.
        private static JObject Tokens(string code)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(
                    Encoding.ASCII.GetBytes(WasHost.Config("Sso.ClientId") + ":" + WasHost.Config("Sso.Secret")));
                var answer = web.UploadValues(WasHost.Config("Sso.Internal").TrimEnd('/') + "/connect/token", new NameValueCollection
                {
                    { "grant_type", "authorization_code" },
                    { "code", code },
                    { "redirect_uri", WasHost.Config("Sso.RedirectUri") }
                });
                return JObject.Parse(Encoding.UTF8.GetString(answer));
            }
        }

        // The answer Authorize fills after its checks.
        private static LogonResponseBase Response(Dictionary<string, object> authorized, string idToken, string accessToken)
        {
            return new LogonResponseBase
            {
                DaysToExpiration = null,
                SessionID = (Guid)authorized["SessionID"],
                SignalMessage = (string)authorized["SignalMessage"],
                Language = (string)authorized["Language"],
                CultureInfo = (string)authorized["CultureInfo"],
                AuthenticationMode = (int)authorized["AuthenticationMode"],
                User = new WirelessUser
                {
                    AccountName = (string)authorized["AccountName"],
                    NickName = (string)authorized["NickName"],
                    ID = (Guid)authorized["ID"],
                    OldID = (int)authorized["OldID"],
                    DefaultStoreID = (int)authorized["DefaultStoreID"]
                },
                OLRIdentity = (string)authorized["OLRIdentity"],
                IsLockScreenEnabled = (bool)authorized["IsLockScreenEnabled"],
                WsIdToken = idToken,
                AccessToken = accessToken,
                SystemOptions = new SystemOptionItem[0]
            };
        }

        // What the client's Authentificate keeps of Authorize's answer (116 SessionManager).
        private static void Authenticated(ClientSessionManager client, AuthorizeRequest request, LogonResponseBase response)
        {
            client.Context.BeginEdit();
            client.Context.Clear();
            client.ChangeSessionState(SessionStateType.Authenticating);
            client.Context[KnowConstextParameters.LastLogonRequest] = request;
            RealChannel.ForceReinitializeConfigurationValues();
            var channel = client.AuthenticationServices.ActiveChannel;
            request.ClientConnectionUrl = channel.ToString();
            client.DaysToExpiration = response.DaysToExpiration;
            client.IsLockScreenEnabled = response.IsLockScreenEnabled;
            response.AuthenticationURLs = new[] { new ServiceURI(string.Format("{0}/WirelessFacade.svc", channel)) };
            client.BusinessServices.AddChannel(channel);
            client.AuthenticationMode = response.AuthenticationMode;
            client.Context[KnowConstextParameters.LanguageIdentity] = client.LocalizationHelper.CurrentLanguage.Name;
            client.Context[KnowConstextParameters.LastLogonResponse] = response;
            client.Context[KnowConstextParameters.SessionIdentity] = response.SessionID;
            client.Context[KnowConstextParameters.SignalMessage] = response.SignalMessage;
            client.Context[KnowConstextParameters.AvailableAuthenticationServiceURLs] = response.AuthenticationURLs;
            client.Context[KnowConstextParameters.AvailableBusinessServiceURLs] = response.BusinessServiceURLs;
            if (response.SystemOptions != null && response.SystemOptions.Length != 0)
            {
                SystemOptionManager.Apply(response.SystemOptions);
            }
            client.Context.EndEdit();
            client.ChangeSessionState(SessionStateType.Authenticated);
        }

        // The preloaded data merged into the client's data set, as the login screen's logon does.
        private static void Preloaded(ClientSessionManager client)
        {
            if (client.PreLoadedData == null)
            {
                // PreLogon keeps its error to itself: the call again gives it.
                client.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.Messages.WASLogon.ILogonService>().ServiceOperation(c => c.Logon(true));
                throw new InvalidOperationException("PreLogon kept no preloaded data");
            }
            ApplicationClient.dataset.Clear();
            using (var stream = new MemoryStream(client.PreLoadedData.PreLoadedData))
            using (var data = DataSerializer.DeserializeDataSet(stream))
            {
                ApplicationClient.dataset.MergeColumnDataTypeAware(data);
            }
            client.LocalizationHelper.SetDatabaseLanguage(ApplicationClient.dataset.ww_DBInfo.Rows[0]["DBLanguage"].ToString());
        }
    }

    public partial class WasCore
    {
        // As Authorize does after its checks (088 AuthenticationService.Authorize): the account and
        // the user of the request, a temporal session fixed to both with the identity server's
        // tokens and the id_token's sessionId, registered; and what its answer takes of them.
        public Dictionary<string, object> Authorized(string company, string userName, string accessToken, string refreshToken, string idToken)
        {
            var request = new AuthorizeRequest(company, userName);
            var security = CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService;
            var wci = security.WirelessConsumerProviders.GetWirelessConsumerProviderByType(request).AppointByOlrIdentity(request);
            var user = security.AuthenticationProviders.GetAuthenticationProviderByType(request).GetUser(request);

            var session = Session.CreateTemporalSession("127.0.0.1");
            session.FixWirelessConsumerAccount(wci);
            session.FixWirelessUserAccount(user);
            session.AccessTokeIdentityServer = accessToken;
            session.RefreshTokeIdentityServer = refreshToken;
            session.SessionId = JObject.Parse(Encoding.UTF8.GetString(Base64Url.Decode(idToken.Split('.')[1]))).GetValue("sessionId").ToString();
            MelreVex.Was.Core.SessionManager.Instance.Register(session);

            return new Dictionary<string, object>
            {
                { "SessionID", session.SessionID },
                { "SignalMessage", wci.SignalMessage },
                { "Language", user.Language },
                { "CultureInfo", user.CultureInfo },
                { "AuthenticationMode", wci.AuthenticationMode },
                { "AccountName", user.Name },
                { "NickName", user.NickName },
                { "ID", user.Identity },
                { "OldID", user.OldIdentity },
                { "DefaultStoreID", user.DefaultStoreIdentity },
                { "OLRIdentity", wci.OLRIdentity },
                { "IsLockScreenEnabled", wci.SsoCode == null }
            };
        }
    }
}
