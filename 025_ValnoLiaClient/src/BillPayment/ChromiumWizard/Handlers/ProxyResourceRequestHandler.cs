/*
 * Gives CEF a resource handler for each request it asks about, building a fresh
 * ProxyResourceHandler from the ignore and change rule lists passed to the constructor. The same
 * list objects are held by reference and shared by every handler this instance creates.
 */
using System.Collections.Generic;
using ValnoLia.Client.Chromium.Handler;
using CefSharp;
using CefSharp.Handler;
using ValnoLia.Client.BillPayment.ChromiumWizard.Models;

namespace ValnoLia.Client.BillPayment.ChromiumWizard.Handlers
{
    public class ProxyResourceRequestHandler : ResourceRequestHandler
    {
        private List<IgnoreHeadersRule> _ignoreHeadersRules;
        private List<ChangeHeaderRule> _changeHeadersRules;

        public ProxyResourceRequestHandler(List<IgnoreHeadersRule> ignoreHeadersRules, List<ChangeHeaderRule> changeHeadersRules)
        {
            _ignoreHeadersRules = ignoreHeadersRules;
            _changeHeadersRules = changeHeadersRules;
        }

        protected override IResourceHandler GetResourceHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request)
        {
            // A new handler is made per request because each ProxyResourceHandler stores its own
            // response stream, headers, status and mime type.
            return new ProxyResourceHandler(_ignoreHeadersRules, _changeHeadersRules);
        }
    }
}
