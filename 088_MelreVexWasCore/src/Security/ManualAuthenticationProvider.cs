using System;
using MelreVex.Was.Core.Dal;
using MelreVex.Was.Core.Security.Tools;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Was.Core.Security
{
    /// <summary>
    /// The authentication provider of ManualLogonRequest, and so of AuthorizeRequest (see
    /// AuthenticationProviderCollection.GetAuthenticationProviderByType): the users are the active
    /// rows of SYS_users, found by the request's LogonName. Registered in the
    /// melrevex.was/security/authenticationService/authenticationProviders section.
    /// </summary>
    public class ManualAuthenticationProvider : IAuthenticationProvider
    {
        public const string AuthenticationTypeName = "Wireless Authentication";

        public Type LogonRequestType
        {
            get { return typeof(ManualLogonRequest); }
        }

        /// <summary>The named user when the request's password is theirs (SHA-256 as SYS_users keeps it).</summary>
        public WirelessUserIdentity Authenticate(LogonRequestBase logonRequest)
        {
            var request = logonRequest as ManualLogonRequest;
            if (request == null || request.Password == null)
                return new UnregisteredWirelessUserIdentity(request?.LogonName);
            return Find(request.LogonName, PasswordHash.Compute(request.Password));
        }

        public WirelessUserIdentity GetUser(LogonRequestBase logonRequest)
        {
            var request = logonRequest as ManualLogonRequest;
            return Find(request?.LogonName, null);
        }

        private static WirelessUserIdentity Find(string logonName, string passwordHash)
        {
            if (string.IsNullOrEmpty(logonName))
                return new UnregisteredWirelessUserIdentity(logonName);

            using (var connection = DalHelper.GetConnection())
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT ID, UserIdentity, username, NickName, IsSupervisor, DefaultStoreID FROM SYS_users " +
                                  "WHERE username = @username AND IsActive = 1" +
                                  (passwordHash == null ? "" : " AND Password = @Password");
                DalHelper.AddParameter(cmd, "@username", logonName);
                if (passwordHash != null)
                    DalHelper.AddParameter(cmd, "@Password", passwordHash);
                connection.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        return new UnregisteredWirelessUserIdentity(logonName);

                    var consumer = WirelessUserIdentity.CurrentWirelessConsumer;
                    return WirelessUserIdentity.Create(WasDatabase.ToGuid(reader["UserIdentity"]), Convert.ToString(reader["username"]),
                        AuthenticationTypeName, Convert.ToString(reader["NickName"]), true, WasDatabase.ToBoolean(reader["IsSupervisor"]),
                        Convert.ToInt32(reader["ID"]), reader["DefaultStoreID"] is DBNull ? -1 : Convert.ToInt32(reader["DefaultStoreID"]),
                        string.Empty, consumer?.DataBaseLanguage, consumer?.CultureInfo);
                }
            }
        }
    }
}
