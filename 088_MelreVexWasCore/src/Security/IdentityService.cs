/*
 * Acts as the client of an identity server for the current session. It reads the session's access
 * token from the database and sends it as a bearer token to fetch user info, to validate or reset
 * passwords and to obtain Zendesk tokens. It also exchanges authorization codes or refresh tokens
 * at the token endpoint. Most endpoint URLs are built once in the constructor from the
 * "Sso.Internal" setting, while the two reset calls use the "IdentityService" setting. Every
 * WebClient comes from InitWebClient, and password operations funnel through GetResponseMessages,
 * which turns failures into user-facing messages.
 */
using MelreVex.Contract.Security.IdentityModel;
using MelreVex.Was.Core.Dal;
using MelreVex.Was.Core.Logging;
using MelreVex.Was.Core.Runtime;
using MelreVex.Was.Core.Runtime.Services;
using MelreVex.Was.Core.Security.Dto;
using MelreVex.Was.Core.Security.Tools;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Contract.Security.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace MelreVex.Was.Core.Security
{
    public class IdentityService : WirelessPublicService, IIdentityService
    {
        private readonly string _userInfo;
        private readonly string _manageUrl;
        private readonly string _url;
        private readonly string _clientId;
        private readonly string _secret;
        private readonly string _redirectUri;
        private readonly string _authorizationHeader;
        private string _zenDeskToken ;
        private string _zenDeskWidgetToken ;

        public IdentityService()
        {
            // The trailing slash is trimmed so the appended paths never produce a double slash;
            // "host/" and "host" both become "host/connect/userinfo". If the setting is missing,
            // TrimEnd throws and the service cannot be constructed.
            _userInfo = ConfigurationManager.AppSettings["Sso.Internal"].TrimEnd('/') + "/connect/userinfo";
            _manageUrl = ConfigurationManager.AppSettings["Sso.Internal"].TrimEnd('/') + "/manage/api/validatepassword";
            _url = ConfigurationManager.AppSettings["Sso.Internal"].TrimEnd('/') + "/connect/token";
            _clientId = ConfigurationManager.AppSettings["Sso.ClientId"];
            _secret = ConfigurationManager.AppSettings["Sso.Secret"];
            _redirectUri = ConfigurationManager.AppSettings["Sso.RedirectUri"];

            // The client id and secret are joined as "id:secret", encoded as ASCII bytes and then
            // as Base64, forming the HTTP Basic credential that InitWebClient prefixes with "Basic
            // ".
            var bytes = Encoding.ASCII.GetBytes($"{_clientId}:{_secret}");
            _authorizationHeader = Convert.ToBase64String(bytes);

            _zenDeskToken = ConfigurationManager.AppSettings["Sso.Internal"].TrimEnd('/') + "/api/zendesk/token";
            _zenDeskWidgetToken = ConfigurationManager.AppSettings["Sso.Internal"].TrimEnd('/') + "/api/zendesk/widget-token";
        }

        /// <summary>
        /// Reset password
        /// </summary>
        public List<string> ResetPasswordByOwner(string password)
        {
            // A null password is sent as an empty string rather than a JSON null.
            var data = new JObject { { "password", password ?? "" } };
            // The URL comes from a different setting than the constructor's endpoints, is built on
            // every call and is appended to without trimming.
            var url = ConfigurationManager.AppSettings["IdentityService"] + "/manage/api/me/resetpassword";
            return GetResponseMessages(url, data);

        }

        /// <summary>
        /// Resets the password of the named user; both null arguments become empty strings before
        /// posting.
        /// </summary>
        public List<string> ResetPassword(string password, string username)
        {
            var data = new JObject { { "password", password ?? "" }, { "username", username ?? "" } };
            var url = ConfigurationManager.AppSettings["IdentityService"] + "/manage/api/resetpassword";
            return GetResponseMessages(url, data);

        }

        /// <summary>
        /// Posts the session's access token as JSON "id_token". On 401 it refreshes the token once
        /// through RequeshNewToken and retries. Any other failure, including a failed retry, ends
        /// in an exception carrying the response body. Calls block on .Result.
        /// </summary>
        private ZenDeskTokenResponse GetZenDeskToken(string url)
        {
            // These ServicePointManager settings are process-wide and affect every later
            // connection in the process, not only this request.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            using (var httpClient = new HttpClient())
            {
                try
                {
                    var response = httpClient.PostAsync(url, new StringContent(JsonConvert.SerializeObject(new
                    {
                        id_token = GetAccessToken()
                    }), Encoding.UTF8, "application/json")).Result;
                    if(response.IsSuccessStatusCode)
                    {
                        return JsonConvert.DeserializeObject<ZenDeskTokenResponse>(response.Content.ReadAsStringAsync().Result);
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // If the refresh yields nothing, the retry is sent with an empty token.
                        string requestToken= RequeshNewToken();
                        response = httpClient.PostAsync(url, new StringContent(JsonConvert.SerializeObject(new
                        {
                            id_token = requestToken
                        }), Encoding.UTF8, "application/json")).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            return JsonConvert.DeserializeObject<ZenDeskTokenResponse>(response.Content.ReadAsStringAsync().Result);
                        }
                    }
                    // Reached for non-401 failures and for a retry that did not succeed; the
                    // exception message is the last response body.
                    throw new System.Exception(response.Content.ReadAsStringAsync().Result);
                }
                catch (System.Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// The two public Zendesk methods differ only in the endpoint they pass.
        /// </summary>
        public ZenDeskTokenResponse GetZenDeskToken()
        {
            return GetZenDeskToken(_zenDeskToken);
        }

        public ZenDeskTokenResponse GetZenDeskWidgetToken()
        {
            return GetZenDeskToken(_zenDeskWidgetToken);
        }

        /// <summary>
        /// Get user info
        /// </summary>
        public string GetUserInfo()
        {
            // The Basic Authorization header set by InitWebClient is replaced here by the bearer
            // token.
            using (var webClient = InitWebClient())
            {
                webClient.Headers[HttpRequestHeader.Authorization] = "Bearer " + GetAccessToken();   // one way of adding token to the request is throught header
                try
                {
                    return webClient.DownloadString(_userInfo);
                }
                catch (WebException error)
                {
                    // On a failure with no HTTP response (DNS or connect errors), error.Response
                    // is null and no status code is read.
                    var response = (HttpWebResponse)error.Response;
                    var statusCode = response?.StatusCode;

                    // Both HTTP error statuses and connection failures yield null; exceptions
                    // other than WebException propagate.
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike GetUserInfo, this uses the caller's token instead of the stored one. It returns
        /// ExpirationWarning from the userinfo JSON, or null on a WebException; JSON errors are not
        /// caught.
        /// </summary>
        public int? GetPasswordExpirationDays(string accessToken)
        {
            using (var webClient = InitWebClient())
            {
                webClient.Headers[HttpRequestHeader.Authorization] = "Bearer " + accessToken;   // one way of adding token to the request is throught header
                try
                {
                    var result = webClient.DownloadString(_userInfo);
                    var userInfo = JsonConvert.DeserializeObject<UserInfo>(result);
                    return userInfo.ExpirationWarning;
                }
                catch (WebException error)
                {
                    var response = (HttpWebResponse)error.Response;
                    var statusCode = response?.StatusCode;

                    return null;
                }
            }
        }

        

        /// <summary>
        /// Posts data as JSON with the stored bearer token. An empty list means the call succeeded;
        /// otherwise the list holds messages chosen by the failure kind.
        /// </summary>
        private List<string> GetResponseMessages(string url, JObject data)
        {
            var stringsMessage = new List<string>();
            // The token is read outside the try, so database errors propagate instead of becoming
            // messages.
            var tokenForServer = GetAccessToken();
            try
            {
                using (var webClient = InitWebClient())
                {
                    webClient.Headers[HttpRequestHeader.Authorization] = "Bearer " + tokenForServer;   // one way of adding token to the request is throught header
                    // Overrides the form content type that InitWebClient set, since the body is
                    // JSON.
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // The response body is not used; success is signalled only by the absence of
                    // an exception.
                    var result = webClient.UploadString(url, "POST", data.ToString());
                }
            }
            catch (WebException error)
            {
                var response = (HttpWebResponse)error.Response;
                // With no HTTP response, such as a connection failure, only the exception message
                // is returned.
                if (response == null)
                {
                    stringsMessage.Add(error.Message);
                    return stringsMessage;
                }
                var statusCode = response.StatusCode;

                if (statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.Forbidden)
                {
                    stringsMessage.Add("You are not authorized to perform this operation");
                    return stringsMessage;
                }

                // A 409 carries a JSON array of rule results, and only the failing rules are
                // listed after a heading and a blank entry. For example, three rules with one
                // invalid give three entries: heading, "", "Description: Value".
                if (statusCode == HttpStatusCode.Conflict)
                {
                    var responses = JsonConvert.DeserializeObject<List<JsonResponse>>(new StreamReader(error.Response.GetResponseStream()).ReadToEnd());
                  
                    var dictionary = responses.FindAll(rule => { return !rule.IsValid; });

                    stringsMessage.Add("New password is not compliant according to configured restrictions:");
                    stringsMessage.Add(string.Empty);

                    foreach (var item in dictionary)
                    {
                        stringsMessage.Add($"{item.Rule.Description}: {item.Rule.Value}");
                    }
                    return stringsMessage;
                }

                // For other statuses, the body is read as the Exception DTO to get its Message; if
                // that parse throws, the raw body is used.
                var errorMessage = new StreamReader(error.Response.GetResponseStream()).ReadToEnd();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    try
                    {
                        var exception = JsonConvert.DeserializeObject<MelreVex.Was.Core.Security.Dto.Exception>(errorMessage);
                        stringsMessage.Add(exception.Message);
                    }
                    catch
                    {
                        stringsMessage.Add(errorMessage);
                    }

                    return stringsMessage;
                }

                // With an empty body, only the text after the first colon of the exception message
                // is kept.
                stringsMessage.Add(error.Message.Split(':')[1]);

            }
            return stringsMessage;
        }

        /// <summary>
        /// Validate password
        /// </summary>
        public List<string> ValidatePassword(string password)
        {
            // create JSON object to be passwd as request body
            var data = new JObject { { "password", password ?? "" } };
            // Validation posts to the endpoint built from "Sso.Internal", unlike the reset calls.
            var url = _manageUrl;
            return GetResponseMessages(url, data);
        }

        /// <summary>
        /// Request new token
        /// </summary>
        public string RequeshNewToken()
        {
            // An empty refresh response, whether from a missing refresh token or a failed call,
            // leaves the session untouched and returns "".
            var token = CallRefreshToken(SessionManager.CurrentSession.RefreshTokeIdentityServer);
            
            var accessToken = "";
            if (!string.IsNullOrEmpty(token))
            {
                var newToken = JsonConvert.DeserializeObject<IdentitySrvLogonResponse>(token);
                // Both new tokens are stored in the session, and the returned value is read back
                // from the session after the update.
                SessionManager.CurrentSession.UpdateIdentityTokens(newToken.Access_token, newToken.Refresh_token);
                accessToken = SessionManager.CurrentSession.AccessTokeIdentityServer;
            }
            return accessToken;
        }
        /// <summary>
        /// Matches RequeshNewToken but also outputs Expires_in, which stays 0 when no new token was
        /// obtained.
        /// </summary>
        public string RequestNewToken(out int expiredIn)
        {
            var token = CallRefreshToken(SessionManager.CurrentSession.RefreshTokeIdentityServer);

            var accessToken = "";
            expiredIn = 0;
            if (!string.IsNullOrEmpty(token))
            {
                var newToken = JsonConvert.DeserializeObject<IdentitySrvLogonResponse>(token);
                SessionManager.CurrentSession.UpdateIdentityTokens(newToken.Access_token, newToken.Refresh_token);
                accessToken = SessionManager.CurrentSession.AccessTokeIdentityServer;
                expiredIn = newToken.Expires_in;
            }
            return accessToken;
        }

        /// <summary>
        /// Reads the token from the was_Session table by the current session ID, not from the
        /// in-memory session, and returns null when no row matches or the column is NULL.
        /// </summary>
        public string GetAccessToken()
        {
            //get the token direct from the DB
            using (var con = DalHelper.GetConnection())
            {
                var cmd = con.CreateCommand(); cmd.CommandText = "select AccessToken from was_Session where ID=@ID";
                cmd.Parameters.AddWithValue("@ID", SessionManager.CurrentSession.SessionID.ToString());

                con.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        return reader.IsDBNull(0) ? null : reader.GetString(0);
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends a form-encoded refresh_token grant with the Basic client credentials. It returns
        /// the raw JSON body, or "" when refToken is empty or the call throws a WebException.
        /// </summary>
        private string CallRefreshToken(string refToken)
        {
            var content = "";
            if (!string.IsNullOrEmpty(refToken))
            {
                var requestContent = $"grant_type=refresh_token&refresh_token=" + refToken;
                try
                {
                    using (var webClient = InitWebClient())
                    {
                        content = webClient.UploadString(_url, "POST", requestContent);
                    }
                }
                catch(WebException exc)
                {
                    // A non-HTTP failure leaves exc.Response null, and an empty stream is read instead.
                    using (var responseReader = new StreamReader(exc.Response?.GetResponseStream() ?? Stream.Null))
                    {
                        var errorMsg = responseReader.ReadToEnd();
                    }
                }
            }
            return content;
        }

        /// <summary>
        /// Reapplies the process-wide TLS 1.2 and Expect100Continue settings on every call. The
        /// client starts with Basic client credentials, a JSON Accept header and a form content
        /// type; callers own and dispose it.
        /// </summary>
        private WebClient InitWebClient()
        {
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            return new WebClient
            {
                Headers = {
                    { "Authorization", "Basic " + _authorizationHeader },
                    { "Accept", "application/json" },
                    { "Content-Type", "application/x-www-form-urlencoded" },
                }
            };
        }

        /// <summary>
        /// Exchanges an authorization code using the configured redirect URI and never throws.
        /// Success wraps the body, an HTTP error wraps the status and description, a missing
        /// response wraps the WebException, and any other exception is written to the console and
        /// wrapped.
        /// </summary>
        public TokenResponse GetTokenByAuthCode(string code)
        {
            using (var webClient = InitWebClient())
            {
                var requestContent = $"grant_type=authorization_code&code={code}&redirect_uri={_redirectUri}";
                try
                {
                    return new TokenResponse(webClient.UploadString(_url, "POST", requestContent));
                }

                catch(WebException webException)
                {
                    if (webException.Response == null)
                        return new TokenResponse(webException);
                    var statusCode = ((HttpWebResponse)webException.Response).StatusCode;
                    var errorDescription = ((HttpWebResponse)webException.Response).StatusDescription;

                    return new TokenResponse(statusCode, errorDescription); 

                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex);
                    return new TokenResponse(ex);
                }
            }
        }
    }
}
