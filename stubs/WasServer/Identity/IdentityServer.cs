// Stand-in for the identity (OpenID Connect) server that the client signs in at and that 088's
// IdentityService calls: a plain HttpListener service on this machine, not the identity server
// rebuilt. It answers the endpoints as 088 (Security/IdentityService.cs) and the client's sign-in
// (132) call them. The users are the SYS_users rows (Password: lowercase SHA-256 hex); the codes
// and tokens live in memory (random, a code serves once).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WasServer.Sql;

namespace WasServer.Identity
{
    public static class IdentityServer
    {
        private const int CodeLifetimeSeconds = 300;
        private const int AccessTokenLifetimeSeconds = 3600;

        private static readonly ConcurrentDictionary<string, Grant> Codes = new ConcurrentDictionary<string, Grant>();
        private static readonly ConcurrentDictionary<string, Grant> AccessTokens = new ConcurrentDictionary<string, Grant>();
        private static readonly ConcurrentDictionary<string, Grant> RefreshTokens = new ConcurrentDictionary<string, Grant>();
        private static HttpListener _listener;

        /// <summary>Who a code or token was given to, for which sign-in, until when.</summary>
        private class Grant
        {
            public int UserId;
            public string UserName;
            public string SessionId;
            public string IdToken;
            public DateTime Expires;
        }

        /// <summary>Starts listening on the prefix (the Sso.Internal setting, e.g. http://127.0.0.1:8781/).</summary>
        public static void Start(string prefix)
        {
            if (!prefix.EndsWith("/"))
                prefix += "/";
            _listener = new HttpListener();
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "Identity stand-in" }.Start(_listener);
        }

        public static void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null)
                listener.Close();
        }

        private static void Listen(object state)
        {
            var listener = (HttpListener)state;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                var path = context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                var post = context.Request.HttpMethod == "POST";
                if (post && path == "/connect/authorize")
                    Authorize(context);
                else if (post && path == "/connect/token")
                    Token(context);
                else if (path == "/connect/userinfo")
                    UserInfo(context);
                else if (post && path == "/manage/api/validatepassword")
                    ValidatePassword(context);
                else if (post && path == "/manage/api/resetpassword")
                    ResetPassword(context, false);
                else if (post && path == "/manage/api/me/resetpassword")
                    ResetPassword(context, true);
                else
                    Error(context, HttpStatusCode.NotFound, "not_found", "No such endpoint.");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    Error(context, HttpStatusCode.InternalServerError, "server_error", ex.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The sign-in: user name and password (form fields) give a one-time code and the id_token
        /// of a new sign-in (its sessionId claim names the sign-in); a wrong pair gives 401.
        /// </summary>
        private static void Authorize(HttpListenerContext context)
        {
            var form = ReadForm(context);
            var userName = form["username"];
            var password = form["password"];
            if (string.IsNullOrEmpty(userName))
            {
                Error(context, HttpStatusCode.BadRequest, "invalid_request", "The user name is required.");
                return;
            }

            var user = FindUser(userName);
            if (user == null || !string.Equals(Convert.ToString(user["Password"]), Hash(password ?? string.Empty), StringComparison.OrdinalIgnoreCase))
            {
                Error(context, HttpStatusCode.Unauthorized, "invalid_grant", "The user name or password is incorrect.");
                return;
            }
            if (user.Table.Columns.Contains("IsActive") && !(user["IsActive"] is DBNull) && Convert.ToInt32(user["IsActive"]) == 0)
            {
                Error(context, HttpStatusCode.Unauthorized, "invalid_grant", "The user account is disabled.");
                return;
            }

            var grant = new Grant
            {
                UserId = Convert.ToInt32(user["ID"]),
                UserName = Convert.ToString(user["username"]),
                SessionId = Guid.NewGuid().ToString(),
                Expires = DateTime.UtcNow.AddSeconds(CodeLifetimeSeconds)
            };
            grant.IdToken = IdToken(user, grant.SessionId);
            var code = NewToken();
            Codes[code] = grant;
            Json(context, HttpStatusCode.OK, new JObject { { "code", code }, { "id_token", grant.IdToken } });
        }

        /// <summary>
        /// The token endpoint, for the registered client (Basic Sso.ClientId:Sso.Secret): a code
        /// (with the registered redirect_uri) or a refresh token gives new tokens.
        /// </summary>
        private static void Token(HttpListenerContext context)
        {
            if (!IsRegisteredClient(context.Request.Headers["Authorization"]))
            {
                Error(context, HttpStatusCode.Unauthorized, "invalid_client", "The client is not known.");
                return;
            }

            var form = ReadForm(context);
            Grant grant;
            switch (form["grant_type"])
            {
                case "authorization_code":
                    var code = form["code"] ?? string.Empty;
                    if (!Codes.TryRemove(code, out grant) || grant.Expires < DateTime.UtcNow)
                    {
                        Error(context, HttpStatusCode.BadRequest, "invalid_grant", "The code is not valid.");
                        return;
                    }
                    if (form["redirect_uri"] != ConfigurationManager.AppSettings["Sso.RedirectUri"])
                    {
                        Error(context, HttpStatusCode.BadRequest, "invalid_grant", "The redirect_uri does not match.");
                        return;
                    }
                    break;
                case "refresh_token":
                    if (!RefreshTokens.TryRemove(form["refresh_token"] ?? string.Empty, out grant))
                    {
                        Error(context, HttpStatusCode.BadRequest, "invalid_grant", "The refresh token is not valid.");
                        return;
                    }
                    break;
                default:
                    Error(context, HttpStatusCode.BadRequest, "unsupported_grant_type", "The grant type is not supported.");
                    return;
            }

            var accessToken = NewToken();
            var refreshToken = NewToken();
            AccessTokens[accessToken] = new Grant { UserId = grant.UserId, UserName = grant.UserName, SessionId = grant.SessionId, IdToken = grant.IdToken, Expires = DateTime.UtcNow.AddSeconds(AccessTokenLifetimeSeconds) };
            RefreshTokens[refreshToken] = grant;
            Json(context, HttpStatusCode.OK, new JObject
            {
                { "access_token", accessToken },
                { "refresh_token", refreshToken },
                { "id_token", grant.IdToken },
                { "expires_in", AccessTokenLifetimeSeconds },
                { "token_type", "Bearer" }
            });
        }

        /// <summary>The signed-in user of the bearer token, as 088's UserInfo and the client read it.</summary>
        private static void UserInfo(HttpListenerContext context)
        {
            var grant = Bearer(context);
            if (grant == null)
                return;
            var user = FindUser(grant.UserName);
            if (user == null)
            {
                Error(context, HttpStatusCode.Unauthorized, "invalid_token", "The user no longer exists.");
                return;
            }
            Json(context, HttpStatusCode.OK, new JObject
            {
                { "sub", grant.UserId },
                { "preferred_username", grant.UserName },
                { "name", FullName(user) },
                { "email", Value(user, "Email") },
                { "storeId", user.Table.Columns.Contains("DefaultStoreID") && !(user["DefaultStoreID"] is DBNull) ? Convert.ToInt32(user["DefaultStoreID"]) : 0 },
                { "environment", ConfigurationManager.AppSettings["Sso.Environment"] ?? "Local" },
                // No password expiry is kept for the users, so there is no warning.
                { "expirationWarning", null },
                { "passwordExpiresIn", null }
            });
        }

        private static void ValidatePassword(HttpListenerContext context)
        {
            if (Bearer(context) == null)
                return;
            var password = (string)ReadJson(context)["password"] ?? string.Empty;
            var results = CheckRules(password);
            Json(context, results.All(r => (bool)r["isValid"]) ? HttpStatusCode.OK : HttpStatusCode.Conflict, results);
        }

        /// <summary>
        /// Sets a password: the bearer's own (me) or a named user's, which only a supervisor may
        /// do for someone else. A password that breaks a rule gives 409 with the rule results.
        /// </summary>
        private static void ResetPassword(HttpListenerContext context, bool own)
        {
            var grant = Bearer(context);
            if (grant == null)
                return;
            var body = ReadJson(context);
            var password = (string)body["password"] ?? string.Empty;
            var userName = own ? grant.UserName : (string)body["username"] ?? string.Empty;

            if (!string.Equals(userName, grant.UserName, StringComparison.OrdinalIgnoreCase))
            {
                var caller = FindUser(grant.UserName);
                if (caller == null || !caller.Table.Columns.Contains("IsSupervisor") || caller["IsSupervisor"] is DBNull || Convert.ToInt32(caller["IsSupervisor"]) == 0)
                {
                    Error(context, HttpStatusCode.Forbidden, "forbidden", "Only a supervisor may set another user's password.");
                    return;
                }
            }
            if (FindUser(userName) == null)
            {
                Json(context, HttpStatusCode.NotFound, new JObject { { "message", "The user " + userName + " does not exist." } });
                return;
            }

            var results = CheckRules(password);
            if (!results.All(r => (bool)r["isValid"]))
            {
                Json(context, HttpStatusCode.Conflict, results);
                return;
            }

            Database.Execute("UPDATE SYS_users SET Password = @Password WHERE username = @username", CommandType.Text,
                new Dictionary<string, object> { { "Password", Hash(password) }, { "username", userName } });
            Json(context, HttpStatusCode.OK, results);
        }

        /// <summary>
        /// The stand-in's password rules, each reported with its result the way 088 reads a 409
        /// (isValid, rule {ruleType, value, description}).
        /// </summary>
        private static JArray CheckRules(string password)
        {
            return new JArray
            {
                Rule(1, 8, "Minimum length", password.Length >= 8),
                Rule(2, 1, "Minimum number of digits", password.Count(char.IsDigit) >= 1),
                Rule(3, 1, "Minimum number of letters", password.Count(char.IsLetter) >= 1)
            };
        }

        private static JObject Rule(int ruleType, int value, string description, bool isValid)
        {
            return new JObject
            {
                { "isValid", isValid },
                { "rule", new JObject { { "ruleType", ruleType }, { "value", value }, { "description", description } } }
            };
        }

        /// <summary>The grant of the request's bearer token; null (and a 401 sent) when it has none.</summary>
        private static Grant Bearer(HttpListenerContext context)
        {
            var header = context.Request.Headers["Authorization"] ?? string.Empty;
            Grant grant = null;
            if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                AccessTokens.TryGetValue(header.Substring(7).Trim(), out grant);
            if (grant == null || grant.Expires < DateTime.UtcNow)
            {
                context.Response.AddHeader("WWW-Authenticate", "Bearer error=\"invalid_token\"");
                Error(context, HttpStatusCode.Unauthorized, "invalid_token", "The access token is not valid.");
                return null;
            }
            return grant;
        }

        private static bool IsRegisteredClient(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return false;
            string credentials;
            try
            {
                credentials = Encoding.ASCII.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return false;
            }
            return credentials == ConfigurationManager.AppSettings["Sso.ClientId"] + ":" + ConfigurationManager.AppSettings["Sso.Secret"];
        }

        private static DataRow FindUser(string userName)
        {
            var result = Database.Fill("SELECT * FROM SYS_users WHERE username = @username", CommandType.Text,
                new Dictionary<string, object> { { "username", userName } });
            return result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 ? result.Tables[0].Rows[0] : null;
        }

        /// <summary>
        /// A JWT-shaped id_token: its payload carries the user (sub, name) and the sign-in's
        /// sessionId, which 088's Authorize reads; signed with HMAC-SHA256 of the client secret.
        /// </summary>
        private static string IdToken(DataRow user, string sessionId)
        {
            var now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            var header = new JObject { { "alg", "HS256" }, { "typ", "JWT" } };
            var payload = new JObject
            {
                { "iss", ConfigurationManager.AppSettings["Sso.Public"] },
                { "aud", ConfigurationManager.AppSettings["Sso.ClientId"] },
                { "sub", Convert.ToString(user["ID"]) },
                { "preferred_username", Convert.ToString(user["username"]) },
                { "name", FullName(user) },
                { "email", Value(user, "Email") },
                { "sessionId", sessionId },
                { "iat", now },
                { "exp", now + AccessTokenLifetimeSeconds }
            };
            var unsigned = Base64Url(Encoding.UTF8.GetBytes(header.ToString(Formatting.None))) + "." +
                           Base64Url(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["Sso.Secret"] ?? string.Empty)))
                return unsigned + "." + Base64Url(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
        }

        private static string FullName(DataRow user)
        {
            var name = (Value(user, "FirstName") + " " + Value(user, "LastName")).Trim();
            return name.Length > 0 ? name : Convert.ToString(user["username"]);
        }

        private static string Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !(row[column] is DBNull) ? Convert.ToString(row[column]) : null;
        }

        /// <summary>Lowercase hex SHA-256 of the UTF-8 password, as SYS_users.Password keeps it.</summary>
        public static string Hash(string password)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
        }

        /// <summary>32 random bytes as hex: safe in a form body unencoded, as 088 sends them.</summary>
        private static string NewToken()
        {
            var bytes = new byte[32];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static System.Collections.Specialized.NameValueCollection ReadForm(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
        }

        private static JObject ReadJson(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                var text = reader.ReadToEnd();
                return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            }
        }

        private static void Error(HttpListenerContext context, HttpStatusCode status, string error, string description)
        {
            Json(context, status, new JObject { { "error", error }, { "error_description", description } }, description);
        }

        private static void Json(HttpListenerContext context, HttpStatusCode status, JToken body, string reason = null)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = (int)status;
            if (reason != null)
                context.Response.StatusDescription = reason;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
