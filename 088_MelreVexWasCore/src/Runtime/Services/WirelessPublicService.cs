using System;
using System.Net.Http;
using System.Net.Http.Headers;
using MelreVex.Was.Core.Security;

namespace MelreVex.Was.Core.Runtime.Services
{
    /// <summary>
    /// Base of the WAS services the client calls (identity, company profile).
    /// </summary>
    public abstract class WirelessPublicService
    {
    }

    /// <summary>
    /// A WAS service that works for the customer account of the request's session and calls other
    /// HTTP services on its behalf.
    /// </summary>
    public abstract class WirelessPublicServiceExtended : WirelessPublicService
    {
        /// <summary>The header that names the customer account (its OLR identity) to an HTTP service.</summary>
        protected const string OlrIdentityHeader = "OlrIdentity";

        /// <summary>
        /// The customer account of the current request; when the request's session has not been
        /// checked yet, it is checked here (SessionManager.CheckSession), which approves its account.
        /// </summary>
        protected WirelessConsumerItem CurrentConsumerItem
        {
            get
            {
                if (WirelessUserIdentity.CurrentWirelessConsumer == null && SessionManager.IsSessionAvailable)
                    SessionManager.Instance.CheckSession(SessionManager.CurrentSessionId,
                        Convert.ToString(SessionManager.GetContextProperty(WirelessSessionInspector.CurrentLanguageKey)),
                        Convert.ToString(SessionManager.GetContextProperty(WirelessSessionInspector.CurrentCultureInfoKey)));
                return WirelessUserIdentity.CurrentWirelessConsumer;
            }
        }

        /// <summary>
        /// An HTTP client on baseUrl (relative paths resolve under it) that sends JSON requests with
        /// the account's OLR identity and the bearer token: accessToken, else the session's.
        /// </summary>
        protected HttpClient CreateHttpClient(string baseUrl, string olrIdentity, string accessToken)
        {
            var client = new HttpClient { BaseAddress = new Uri(baseUrl.TrimEnd('/') + "/") };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!string.IsNullOrEmpty(olrIdentity))
                client.DefaultRequestHeaders.Add(OlrIdentityHeader, olrIdentity);
            if (string.IsNullOrEmpty(accessToken) && SessionManager.IsSessionAvailable)
                accessToken = SessionManager.CurrentSession.AccessTokeIdentityServer;
            if (!string.IsNullOrEmpty(accessToken))
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            return client;
        }
    }
}
