/*
 * Injects scripts into a CefSharp browser and holds the rule collections that
 * SaleSdkRequestHandler reads for each request. The constructor loads the sales SDK script from
 * the external integration service and caches it in a static field. Later instances and
 * InjectSaleSdkScript reuse that text, and the terminal script is cached the same way on its first
 * use. Each inject method encodes its input with JavaScriptStringEncode and sends generated
 * JavaScript to the main frame or a given frame without waiting for it to run. InjectionRules,
 * IgnoreHeadersRules and ChangeHeadersRules start empty here.
 */
using System;
using System.Data.OleDb;
using System.Threading.Tasks;

using MelreVex;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using DaldeNo.Api;

using CefSharp.WinForms;
using CefSharp;

using System.Web;
using System.Collections.Generic;
using ValnoLia.Client.BillPayment.ChromiumWizard.Models;
using CefSharp.Handler;
using ValnoLia.Client.Chromium.Handler;
using ValnoLia.Modules.Contract;


namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    public class SalesSdk
    {
        private const string TerminalScriptKey = "terminalScript";
        /// <summary>
        /// Static caches are shared by every SalesSdk in the process. Only null triggers a service
        /// call, so an empty string returned by the service is cached too.
        /// </summary>
        private static string _cachedSalesSdkScript;
        private static string _cachedTerminalScript;
        public string ConfirmationFailedErrorMessage { get; set; }
        public Dictionary<string, List<InjectionRule>> InjectionRules { get; } = new Dictionary<string, List<InjectionRule>>();
        public List<IgnoreHeadersRule> IgnoreHeadersRules { get; } = new List<IgnoreHeadersRule>();
        public List<ChangeHeaderRule> ChangeHeadersRules { get; } = new List<ChangeHeaderRule>();
        /// <summary>
        /// Inside SalesSdk the name EventHandler refers to this nested delegate rather than
        /// System.EventHandler&lt;TEventArgs&gt;.
        /// </summary>
        public delegate void EventHandler<in TEventArgs>(object sender, TEventArgs e);
        private readonly ChromiumWebBrowser _chromiumWebBrowser;

        public SalesSdk(ChromiumWebBrowser chromiumWebBrowser)
        {
            _chromiumWebBrowser = chromiumWebBrowser;

            LoadSalesSdkScripts();
        }

        public async Task<bool> BeforeInjectScriptAsync()
        {
            // Evaluating the literal "true" probes whether the main frame can run script at all.
            // The method returns true only when the evaluation succeeds and yields true.
            var resp = await _chromiumWebBrowser.GetMainFrame().EvaluateScriptAsync("true");

            return (resp != null && resp.Success && (bool)resp.Result);
        }

        public void AfterInjectScript()
        {
            // The guard calls the page's AfterInjectScript hook only if the page defines one; the
            // call is fire-and-forget.
            _chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync(@"window.AfterInjectScript && window.AfterInjectScript();");
        }

        public void InvokeSessionClosingScript()
        {
            // The page's own Terminal_OnBrowserClosing handler wins when it is a function;
            // otherwise the page's WS_CloseForm is called.
            _chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync(@"if(typeof (window.Terminal_OnBrowserClosing) !== 'function') 
                { WS_CloseForm(); } 
                else { window.Terminal_OnBrowserClosing(); }");
        }

        public void InjectScript(string script, string name = null)
        {
            // The name becomes a quoted JS literal or the bare word undefined. For example,
            // "terminal" becomes 'terminal'. A null name yields undefined, so the && guard skips
            // the push into WS_Injected_Scripts.
            var scriptName = string.IsNullOrWhiteSpace(name) ? "undefined" : $"'{name}'";
            // Encoding escapes quotes, backslashes and line breaks so the script fits inside the
            // single-quoted innerHTML literal below.
            var scriptEncoded = HttpUtility.JavaScriptStringEncode(script);

            var scriptSTring = $@"var script = document.createElement('script'); 
                  script.type = 'text/javascript';
                  script.innerHTML = '{scriptEncoded}';    
                  document.getElementsByTagName('head')[0].appendChild(script);
                  window.WS_Injected_Scripts = window.WS_Injected_Scripts || [];
                  {scriptName} && window.WS_Injected_Scripts.push({scriptName});
                  // deprecated
                  window.WS_SDK_Loaded ? window.WS_SDK_Loaded({scriptName}) : console.log({scriptName});";

            _chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync(scriptSTring);
            // Sent after the injection so the page can run its own code for this script name, but
            // only when the page has set WS_IsPageScriptReady.
            _chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync($@"window.WS_IsPageScriptReady && window.WS_ExecutePageScript({scriptName})");
        }


        public void InjectInlineScript(string script, IFrame frame)
        {
            var scriptEncoded = HttpUtility.JavaScriptStringEncode(script);
            // The content is treated as HTML, parsed into a detached div, and each top-level child
            // is appended to body. Script and link elements are rebuilt through copy because
            // script elements inserted via innerHTML do not execute. Array.prototype.slice takes a
            // static copy because appendChild moves nodes out of the live div.children collection,
            // which would otherwise skip elements.
            var injectScriptString = $@"(function (content) {{
                                    console.groupCollapsed('Content injection');
                                    console.log('Content', content);

                                    const div = document.createElement('div');
                                    div.innerHTML = content;
                                    const refTags = ['SCRIPT', 'LINK'];

                                    function copy(node) {{
                                        const copyNode = document.createElement(node.tagName);
                                        node.src || node.href 
                                            ? (
                                                node.src && (copyNode.src = node.src),
                                                node.href && (copyNode.href = node.href),
                                                node.rel && (copyNode.rel = node.rel),
                                                node.type && (copyNode.type = node.type)
                                            ) 
                                            : (copyNode.innerHTML = node.innerHTML);

                                        return copyNode;
                                    }};
                                    
                                    console.group('Injected elements');

                                    Array.prototype.slice.call(div.children).forEach(node => {{
                                        const element = refTags.includes(node.tagName) ? copy(node) : node;
                                        document.body.appendChild(element);

                                        console.log('Injected', element);
                                    }});

                                    console.groupEnd();
                                    console.groupEnd();
                                }})('{scriptEncoded}');";

            frame.ExecuteJavaScriptAsync(injectScriptString);
        }

        public void InjectExternalScript(string script, IFrame frame)
        {
            var scriptEncoded = HttpUtility.JavaScriptStringEncode(script);
            // Only script elements are taken from the parsed markup; any other markup is ignored.
            // Each one is recreated in head, with src when it is non-empty and with inline text
            // otherwise, so that it runs.
            var injectScriptString = $@"var parser = new DOMParser();
                console.groupCollapsed('Scripts injection');
                console.log('Scripts', '{scriptEncoded}');

                doc = parser.parseFromString('{scriptEncoded}', 'text/html');
                var scriptElements = doc.getElementsByTagName('script');

                console.group('Injected scripts');

                for (var i = 0; i < scriptElements.length; i++) {{
                    var tag = document.createElement('script');

                    if (scriptElements[i].src != '') tag.src = scriptElements[i].src;
                    else tag.innerHTML = scriptElements[i].innerHTML;

                    document.getElementsByTagName('head')[0].appendChild(tag);

                    console.log('Injected', tag); 
                }}

                console.groupEnd();
                console.groupEnd();";

            frame.ExecuteJavaScriptAsync(injectScriptString);
        }

        public void InjectSaleSdkScript()
        {
            // Goes through the static cache, so the service is called only if no script was loaded
            // yet in this process.
            var script = LoadSalesSdkScripts();
            this.InjectScript(script, "sales-sdk");
        }

        public void LogError(Exception ex)
        {
            // Sends the exception text to the page console. Encoding keeps quotes and line breaks
            // in the stack trace from breaking the string literal.
            this._chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync($"console.error('{HttpUtility.JavaScriptStringEncode(ex.ToString())}');");
        }


        private string LoadSalesSdkScripts()
        {
            WirelessSvcClient<IExternalIntegrationService> wsClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalIntegrationService>();
            string value = _cachedSalesSdkScript;
            if (value == null)
            {
                // Runs only on the first load per process; the result is stored for every later
                // caller.
                value = wsClient.ServiceOperation(o => o.LoadChromiumSalesSdkScript(), string.Empty);
                _cachedSalesSdkScript = value;
            }
            return value;
        }

        public void InjectTerminalScript()
        {
            var script = LoadTerminalScripts();
            this.InjectScript(script, "terminal");
        }

        private string LoadTerminalScripts()
        {
            WirelessSvcClient<IExternalIntegrationService> wsClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalIntegrationService>();
            string value = _cachedTerminalScript;
            if (value == null)
            {
                // Fetched once per process like the sales SDK script, then served from
                // _cachedTerminalScript.
                value = wsClient.ServiceOperation(o => o.LoadTerminalScript(), TerminalScriptKey);
                _cachedTerminalScript = value;
            }
            return value;
        }
    }
}
