using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using MelreVex.Contract.Security.IdentityModel;
using CefSharp;
using CefSharp.Handler;
using CefSharp.WinForms;

namespace ValnoLia.Client.Chromium.Handler
{
    public class CustomRequestHandler : RequestHandler
    {
        private readonly CustomResourceRequestHandler _resourceRequestHandler;

        public event EventHandler<AuthorizeResponse> OnAuthorizeResponseReceived;

        public CustomRequestHandler(string redirectUri = null, Dictionary<string , string> customHeaders = null)
        {
            _resourceRequestHandler = new CustomResourceRequestHandler(redirectUri, customHeaders);
            _resourceRequestHandler.OnAuthorizeEvent += HandleCustomEvent;
        }

        public CustomRequestHandler(string redirectUri) : this(redirectUri, (Dictionary<string , string>)null)
        {

        }

        public CustomRequestHandler(Dictionary<string, string> customHeaders) : this((string)null, customHeaders)
        {

        }

        private void HandleCustomEvent(object sender, AuthorizeResponse e)
        {
            OnAuthorizeResponseReceived?.Invoke(this, e);
        }

        protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {  
            return _resourceRequestHandler;
        }

        protected override bool OnSelectClientCertificate(IWebBrowser browserControl, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            if (browser.IsDisposed)
            {
                return false;
            }
            if (certificates.Count == 0)
                return (false);
            if (certificates.Count == 1)
            {
                callback.Select(certificates[0]);
                return (true);
            }
            (browserControl as ChromiumWebBrowser).Invoke(new MethodInvoker(delegate
            {
                var collection = X509Certificate2UI.SelectFromCollection(certificates, "Certificates Dialog", "Select Certificate for authentication", X509SelectionFlag.SingleSelection);
                if (collection.Count > 0)
                    callback.Select(collection[0]);
                else
                    callback.Select(null);
            }));
            return (true);
        }
        protected override bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            AuthForm authForm = new AuthForm(host);
            authForm.ShowDialog();
            if (authForm.DialogResult == DialogResult.OK)
            {
                callback.Continue(authForm.Username, authForm.Password);
            }
            else
            {
                callback.Dispose();
            }
            bool accepted = authForm.DialogResult == DialogResult.OK;
            authForm.Dispose();

            return (accepted);
        }
    }
}
