using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using MelreVex.Wireless.Client.Exceptions;
using Newtonsoft.Json.Linq;
using wireless.contract.security;

namespace ValnoLia.Client.OidcClient
{
    /// <summary>
    /// The identity server's sign-in, as the client asks for it: a user name and password give a
    /// one-time code and the id_token of the sign-in ({Sso.Public}/connect/authorize). The server
    /// exchanges the code (Authorize); the client only hands it on.
    /// </summary>
    public static class IdentityClient
    {
        /// <summary>The identity server's address: the client's Sso.Public setting.</summary>
        public static string Address
        {
            get { return ConfigurationManager.AppSettings["Sso.Public"]; }
        }

        /// <summary>
        /// Signs the request's user in at the identity server and puts the code and id_token in
        /// the request; the password is not sent on to the server.
        /// </summary>
        public static void Authorize(AuthorizeRequest request)
        {
            string idToken;
            request.AuthCode = SignIn(request.LogonName, request.Password, out idToken);
            request.IdToken = idToken;
            request.Password = null;
        }

        /// <summary>
        /// True when the identity server accepts the user's password, false when it refuses it.
        /// </summary>
        public static bool IsPasswordRight(string userName, string password)
        {
            try
            {
                string idToken;
                SignIn(userName, password, out idToken);
                return true;
            }
            catch (IdentityRefusedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the code of the sign-in and its id_token. A refusal throws
        /// IdentityRefusedException with the identity server's reason; an identity server that
        /// does not answer throws ServerIsUnavailableException.
        /// </summary>
        public static string SignIn(string userName, string password, out string idToken)
        {
            if (string.IsNullOrEmpty(Address))
                throw new ServerIsUnavailableException();

            using (var webClient = new WebClient())
            {
                webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                webClient.Headers[HttpRequestHeader.Accept] = "application/json";
                string answer;
                try
                {
                    answer = webClient.UploadString(Address.TrimEnd('/') + "/connect/authorize", "POST",
                        "username=" + Uri.EscapeDataString(userName ?? string.Empty) + "&password=" + Uri.EscapeDataString(password ?? string.Empty));
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse)
                {
                    throw new IdentityRefusedException(Reason((HttpWebResponse)ex.Response));
                }
                catch (WebException)
                {
                    throw new ServerIsUnavailableException();
                }

                var json = JObject.Parse(answer);
                idToken = (string)json["id_token"];
                return (string)json["code"];
            }
        }

        /// <summary>The user an id_token names (its preferred_username claim).</summary>
        public static string UserName(string idToken)
        {
            var payload = idToken.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            return (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["preferred_username"];
        }

        /// <summary>The error_description of the identity server's answer, or its status text.</summary>
        private static string Reason(HttpWebResponse response)
        {
            try
            {
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    var description = (string)JObject.Parse(reader.ReadToEnd())["error_description"];
                    if (!string.IsNullOrEmpty(description))
                        return description;
                }
            }
            catch (Exception)
            {
            }
            return response.StatusDescription;
        }
    }
}
