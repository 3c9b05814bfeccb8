using System;
using System.Collections.Generic;
using System.Linq;
using MelreVex.Contract.Security.IdentityModel;
using CefSharp;
using CefSharp.Handler;

namespace ValnoLia.Client.Chromium.Handler
{
    public class CustomResourceRequestHandler : ResourceRequestHandler
    {
        public event EventHandler<AuthorizeResponse> OnAuthorizeEvent;

        private readonly Dictionary<string, string> _customHeaders;

        private readonly string _redirectUri;
        public CustomResourceRequestHandler(string redirectUri = null, Dictionary<string , string> customHeaders = null)
        {
            _redirectUri = redirectUri;
            _customHeaders = customHeaders;
        }

        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (!string.IsNullOrWhiteSpace(_redirectUri) && OnAuthorizeEvent != null)
            {
                if (request.Url.StartsWith(_redirectUri))
                {
                    AuthorizeResponse response = null;
                    if (request.Url.Contains("#"))
                    {
                        response = new AuthorizeResponse(request.Url);
                    }
                    if (response != null && !response.IsError)
                    {
                        callback.Cancel();
                        this.OnAuthorizeEvent?.Invoke(this, response);
                        return (CefReturnValue.Cancel);
                    }
                }
            }
            if (_customHeaders != null && _customHeaders.Any())
            {
                foreach (var header in _customHeaders)
                {
                    request.SetHeaderByName(header.Key, header.Value, overwrite: true);
                }
            }

            return (CefReturnValue.Continue);
        }
    }
}
