/*
 * Decides per request whether CEF routes the request through the header-rewriting proxy. Only
 * main-frame, sub-frame and XHR requests are considered. A request gets a
 * ProxyResourceRequestHandler only when its URL contains the url of at least one of the SalesSdk's
 * ignore or change rules. Everything else goes to the base CustomRequestHandler with its redirect
 * URI and custom headers.
 */
using CefSharp;
using ValnoLia.Client.BillPayment.ChromiumWizard.Models;
using CefSharp.Handler;
using System;
using System.Collections.Generic;
using System.Linq;
using ValnoLia.Client.Chromium.Handler;

namespace ValnoLia.Client.BillPayment.ChromiumWizard.Handlers
{
    public class SaleSdkRequestHandler : CustomRequestHandler
    {
        private readonly SalesSdk _salesSdk;

        public SaleSdkRequestHandler(SalesSdk salesSdk, string redirectUri = null, Dictionary<string, string> customHeaders = null)
            : base(redirectUri, customHeaders)
        {
            _salesSdk = salesSdk;
        }

        /// <summary>
        /// Convenience overload with no redirect URI and no custom headers.
        /// </summary>
        public SaleSdkRequestHandler(SalesSdk salesSdk)
            : this(salesSdk, null, null)
        {

        }

        protected override IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            var relevantResourceTypes = new List<ResourceType> { ResourceType.MainFrame, ResourceType.SubFrame, ResourceType.Xhr };

            // Any other resource type, such as images, scripts or stylesheets, returns null, so
            // CEF applies no custom resource handler to it.
            if (!relevantResourceTypes.Contains(request.ResourceType))
            {
                return null;
            }

            // Matching is a case-insensitive substring test: a rule url of "checkout" matches any
            // URL containing "Checkout" in any case. A rule with an empty url matches every
            // request, since IndexOf of an empty string returns 0.
            var ignoreRules = _salesSdk.IgnoreHeadersRules.Where(x => request.Url.IndexOf(x.url, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            var changeRules = _salesSdk.ChangeHeadersRules.Where(x => request.Url.IndexOf(x.url, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (ignoreRules.Any() || changeRules.Any())
            {
                disableDefaultHandling = true;
                // Only the rules that matched this URL are passed on, so the proxy filters headers
                // with this request's rules alone.
                return new ProxyResourceRequestHandler(ignoreRules, changeRules);
            }

            return base.GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload, requestInitiator, ref disableDefaultHandling);
        }
    }
}
