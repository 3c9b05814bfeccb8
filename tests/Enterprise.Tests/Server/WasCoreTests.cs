using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Channels;
using DaldeNo.Api;
using Enterprise.Tests.Start;
using MelreVex.Was.Core;
using MelreVex.Was.Core.Configuration;
using DalHelper = MelreVex.Was.Core.Dal.DalHelper;
using MelreVex.Was.Core.Runtime.Services;
using MelreVex.Was.Core.Security;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MySqlConnector;
using wireless.contract.security;
using Xunit;

namespace Enterprise.Tests.Server
{
    // 088's own server code (MelreVex.Was.Core) on the server's database: the session that
    // Authorize registers after its checks, the server parameters of the sign-in's answer, and the
    // fault by which a refusal reaches the client. The core runs in the server's configuration (the
    // stand-in's App.config: melrevex.was) in an application domain of its own, as in the server.
    public class WasCoreTests
    {
        [Fact]
        public void ASignedInSessionIsRestoredFromTheDatabase()
        {
            var core = WasCore.Start();
            var name = "u" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var restored = core.SignIn(name, name + "-company");

            Assert.Equal(name, restored["AccountName"]);
            Assert.Equal("Active", restored["Status"]);
            Assert.Equal(name + "-company", restored["OLRIdentity"]);
            Assert.Equal(restored["UserIdentity"], restored["AccountIdentity"]);
            Assert.Equal("access-" + name, restored["AccessToken"]);
            Assert.Equal("sid-" + name, restored["SessionId"]);
        }

        [Fact]
        public void TheSignInsSystemOptionsAreTheServerParameters()
        {
            var core = WasCore.Start();
            var value = Guid.NewGuid().ToString("N");
            var found = core.ServerParams(value);

            Assert.Equal(value, found["Client.GeneralInvokeTimeOut"]);
            Assert.False(found.ContainsKey("Client.Ping"));
        }

        // An account of a later two-part version (9.1, not below 8.7) signs in with the
        // authentication service's version record, not the old record 0.
        [Fact]
        public void ALaterVersionTakesTheAuthenticationServiceVersion()
        {
            Assert.Equal(WirelessVersionItem.AUTHENTICATION_SERVICE_VERSION, WasCore.Start().AuthenticationVersion("9.1"));
        }

        [Fact]
        public void ARefusalReachesTheClientAsItsException()
        {
            var fault = ServiceErrorHandler.CreateFaultMessage(new StoreLicenceException(), MessageVersion.Soap11, "Authorize");

            var error = Assert.Throws<StoreLicenceException>(() =>
                new ClientErrorMessageInspector().AfterReceiveReply(ref fault, null));
            Assert.Equal(new StoreLicenceException().Message, error.Message);
        }
    }

    // The core in its own application domain with the server's configuration file, on the test
    // server's database (WasHost).
    public partial class WasCore : MarshalByRefObject
    {
        private static WasCore instance;

        internal static WasCore Start()
        {
            if (instance == null)
            {
                WasHost.Start();
                var domain = AppDomain.CreateDomain("WasCore", null, new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = Path.Combine(ActionMapTests.Root, "stubs", "WasServer", "App.config")
                });
                instance = (WasCore)domain.CreateInstanceAndUnwrap(typeof(WasCore).Assembly.FullName, typeof(WasCore).FullName);
                instance.Connect(WasHost.ConnectionString);
            }
            return instance;
        }

        public void Connect(string connectionString)
        {
            DalHelper.ConnectionFactory = () => new MySqlConnection(connectionString);
        }

        // As Authorize does after its checks: the account by the request's ClientKey (its OLR
        // identity), the user by the configured provider, then a temporal session fixed to both,
        // with the identity server's tokens, registered; then read back by its id.
        public Dictionary<string, string> SignIn(string userName, string olrIdentity)
        {
            Execute("INSERT INTO was_WirelessConsumer (ID, DataBaseName, DataBaseServer, OLRIdentity, Status, VersionID) " +
                    "VALUES (@ID, 'was', '127.0.0.1', @OLRIdentity, 1, 0)", "@ID", Guid.NewGuid().ToString(), "@OLRIdentity", olrIdentity);
            Execute("INSERT INTO SYS_users (username, Password, NickName, IsSupervisor) VALUES (@username, @Password, @NickName, 1)",
                "@username", userName, "@Password", new string('0', 64), "@NickName", userName);

            var request = new AuthorizeRequest(olrIdentity, userName);
            var wci = CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService.WirelessConsumerProviders
                .GetWirelessConsumerProviderByType(request).AppointByOlrIdentity(request);
            var user = CoreConfiguration.Global.GroupSecurity.SectionAuthenticationService.AuthenticationProviders
                .GetAuthenticationProviderByType(request).GetUser(request);

            var session = Session.CreateTemporalSession("127.0.0.1");
            session.FixWirelessConsumerAccount(wci);
            session.FixWirelessUserAccount(user);
            session.AccessTokeIdentityServer = "access-" + userName;
            session.RefreshTokeIdentityServer = "refresh-" + userName;
            session.SessionId = "sid-" + userName;
            SessionManager.Instance.Register(session);

            SessionManager.CurrentSessionId = session.SessionID;
            var restored = SessionManager.CurrentSession;
            return new Dictionary<string, string>
            {
                { "AccountName", restored.AccountName },
                { "Status", restored.Status.ToString() },
                { "OLRIdentity", restored.OLRIdentity },
                { "AccountIdentity", restored.AccountIdentity.ToString() },
                { "UserIdentity", user.Identity.ToString() },
                { "AccessToken", restored.AccessTokeIdentityServer },
                { "SessionId", restored.SessionId },
            };
        }

        // The version record an account of this version signs in with (its version as record 90,
        // beside the authentication service's record).
        public int AuthenticationVersion(string version)
        {
            Execute("REPLACE INTO was_Version (ID, VersionValue, Information) VALUES (90, @Value, 'tests'), (-1, NULL, 'tests')", "@Value", version);
            try
            {
                return WirelessConsumerItem.Create("v90", "was", "127.0.0.1", "v90", null, 1, 90, false, 1, null, "English", "en-US", false)
                    .AuthenticationServiceVersion.Id;
            }
            finally
            {
                Execute("DELETE FROM was_Version WHERE ID IN (90, -1)");
            }
        }

        public Dictionary<string, string> ServerParams(string timeOut)
        {
            Execute("DELETE FROM was_ServerParams WHERE ParamName IN ('Client.GeneralInvokeTimeOut', 'Client.Ping')");
            Execute("INSERT INTO was_ServerParams (ParamName, ParamValue) VALUES ('Client.GeneralInvokeTimeOut', @Value)", "@Value", timeOut);
            return DalHelper.GetServerParam(new List<string> { "Client.GeneralInvokeTimeOut", "Client.Ping" });
        }

        private static void Execute(string sql, params object[] nameValues)
        {
            using (var connection = DalHelper.GetConnection())
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = sql;
                for (var i = 0; i + 1 < nameValues.Length; i += 2)
                    DalHelper.AddParameter(cmd, (string)nameValues[i], nameValues[i + 1]);
                connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
