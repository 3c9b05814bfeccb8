/*
 * Hosts a Chromium browser in a modal form that runs a bill-payment wizard page and gives that
 * page a scripting bridge. The constructor checks its inputs and resolves the start URL, trying
 * the explicit URL before any provider-derived one. It then wires form, browser and bridge events,
 * registers the bridge under a fixed JavaScript name and loads the page. On each frame load,
 * scripts are injected into every frame, and the main frame also gets terminal and SDK scripts and
 * provider-specific actions. Closing passes through a confirmation gate driven by the
 * NotAskForClose and IsClosing flags, which the bridge's close event sets.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValnoLia.Client.BillPayment.ChromiumWizard.Handlers;
using ValnoLia.Client.BillPayment.Services;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.Chromium.ChromiumControls;
using ValnoLia.Client.Chromium.Handler;
using ValnoLia.Client.Modules.BillPayment;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using CefSharp;
using CefSharp.Handler;
using CefSharp.JavascriptBinding;
using CefSharp.ModelBinding;
using WirelessClient;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    public partial class ChromiumWizard : MelreVex.Wireless.Client.Common.Forms.ModalForm, IWirelessForm
    {
        /// <summary>
        /// Name under which the bridge object is registered; the script injected into every frame
        /// deletes and rebinds the same 'external' name, so both must match.
        /// </summary>
        private const string PosObjectName = "external";

        /// <summary>
        /// Wraps the browser created in InitializeComponent and holds the injection rules used when
        /// frames finish loading.
        /// </summary>
        private readonly SalesSdk _salesSdk;

        /// <summary>
        /// Replaced at runtime when the bridge raises OnChangeServiceProvider, so later page-script
        /// injection uses the new provider.
        /// </summary>
        private ValnoLia.Client.Modules.BillPayment.ServiceProvider _serviceProvider;
        /// <summary>
        /// When non-blank, this explicit URL takes priority over every provider-derived URL.
        /// </summary>
        private string _url;
        private IWizardUrlBuilder _wizardUrlBuilder;

        private readonly FrmWizard _inner;
        private readonly IServiceHelper _serviceHelper;
        private readonly SalesSdkExternalObject _salesSdkObject;

        /// <summary>
        /// Passes a null url, so the provider must supply the start URL.
        /// </summary>
        public ChromiumWizard(FrmWizard inner, ValnoLia.Client.Modules.BillPayment.ServiceProvider serviceProvider)
            : this(inner, serviceProvider, null)
        {
        }

        /// <summary>
        /// Passes a null provider, so provider-specific scripts, page scripts and URL building are
        /// all skipped for this form.
        /// </summary>
        public ChromiumWizard(FrmWizard inner, string url)
            : this(inner, null, url)
        {
        }

        public ChromiumWizard(FrmWizard inner, ValnoLia.Client.Modules.BillPayment.ServiceProvider serviceProvider, string url)
        {
            // Runs before any browser setup, so an invalid call throws before events are
            // subscribed or a page is loaded.
            Validate(inner, serviceProvider, url);

            _serviceHelper = SimpleInjectorContainer.Instance.GetInstance<IServiceHelper>();
            _wizardUrlBuilder = new WizardUrlBuilder(_serviceHelper);
            // Must run before SalesSdk is created and events are subscribed, because it creates
            // chromiumWebBrowser.
            InitializeComponent();
            _salesSdk = new SalesSdk(chromiumWebBrowser);
            SubscribeOnOwnEvents();
            SubscribeOnChromiumEvents();
            inner.ChromiumWebBrowser = chromiumWebBrowser;
            // _serviceProvider and _url must be assigned before CreateLoadUrl, which reads both
            // through GetPriorityLoadUrl.
            _serviceProvider = serviceProvider;
            _url = url;
            _inner = inner;
            StartUrl = CreateLoadUrl();
            // The bridge's events are subscribed right after it is created and before registration
            // makes it reachable from page script.
            _salesSdkObject = new SalesSdkExternalObject(inner, _salesSdk);
            SubscribeOnSalesSdkEvents();

            var bindingOptions = new BindingOptions
            {
                Binder = new DefaultBinder(new CustomNameConverter())
            };
            // The same converter type is used for the repository and the binder, so member names
            // map the same way for method calls and bound arguments.
            chromiumWebBrowser.JavascriptObjectRepository.NameConverter = new CustomNameConverter();
            // Registered before the page loads so the injected script can bind it; the false
            // argument is CefSharp's isAsync flag.
            chromiumWebBrowser.JavascriptObjectRepository.Register(PosObjectName, _salesSdkObject, false, bindingOptions);

            // Only this provider code gets a second bound object, which the main-frame script for
            // the same code rebinds on each load.
            if (_serviceProvider?.Code == "BILLPAYMENT_BBYOD")
            {
                chromiumWebBrowser.JavascriptObjectRepository.Register("BBYOD", new BbyodExternalObject(chromiumWebBrowser));
            }

            // For one development host the form first prompts for credentials; every other URL
            // loads immediately.
            if (StartUrl.Contains("dev1.tfdealerportal.com"))
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(AuthForDevTracfone));
                }
                else
                {
                    AuthForDevTracfone();
                }
            }
            else
            {
                chromiumWebBrowser.LoadUrl(StartUrl);
            }
        }

        private void AuthForDevTracfone()
        {
            using (var authForm = new AuthForm(null))
            {
                if (authForm.ShowDialog(this) == DialogResult.OK)
                {
                    StartUrl = StartUrl.Replace(
                        "https://",
                        $"https://{authForm.Username}:{authForm.Password}@");
                }

                chromiumWebBrowser.LoadUrl(StartUrl);
            }
        }

        public SalesSdk SalesSdk => _salesSdk;

        public string StartUrl { get; private set; }

        /// <summary>
        /// When true, TryCloseForm returns true without showing the confirmation dialog.
        /// </summary>
        private bool NotAskForClose { get; set; }

        /// <summary>
        /// When true, the Closing handler returns early without cancelling, so the close goes
        /// through.
        /// </summary>
        private bool IsClosing { get; set; }

        /// <summary>
        /// Throws when inner is null or when both provider and url are missing; a provider with a
        /// blank url is accepted, and URL resolution is left to GetPriorityLoadUrl.
        /// </summary>
        private void Validate(FrmWizard inner, ValnoLia.Client.Modules.BillPayment.ServiceProvider serviceProvider, string url)
        {
            if (inner == null)
            {
                throw new ArgumentNullException(nameof(inner));
            }

            if (serviceProvider == null && string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentNullException("serviceProvider and url");
            }
        }

        private void SubscribeOnOwnEvents()
        {
            SizeChanged += OnSizeChanged;
            Closing += ChromiumWizard_Closing;
        }

        private void SubscribeOnSalesSdkEvents()
        {
            _salesSdkObject.OnClose += salesSdk_Close;
            _salesSdkObject.OnCloseWithAsk += SalesSdk_CloseWithAsk;
            _salesSdkObject.OnStartBrowserInstance += salesSdk_StartBrowserInstance;
            _salesSdkObject.OnChangeServiceProvider += ChangeServiceProvider;
        }

        private void SubscribeOnChromiumEvents()
        {
            chromiumWebBrowser.TitleChanged += OnTitleChange;
            chromiumWebBrowser.FrameLoadEnd += OnFrameLoadEnd;
            chromiumWebBrowser.RequestHandler = new CustomRequestHandler(null, null);
            chromiumWebBrowser.KeyboardHandler = new WirelessKeyboardHandler();
            chromiumWebBrowser.RequestHandler = new SaleSdkRequestHandler(_salesSdk);
            chromiumWebBrowser.MenuHandler = new ClearMenuHandler();
        }

        /// <summary>
        /// Starts from GetPriorityLoadUrl; when the provider has properties, the builder rewrites
        /// the URL using those properties and the provider code. With only an explicit url, it is
        /// returned unchanged.
        /// </summary>
        private string CreateLoadUrl()
        {
            string url = GetPriorityLoadUrl();

            if (_serviceProvider?.properties != null)
            {
                url = _wizardUrlBuilder.BuildPosPlatfromUrl(url, _serviceProvider.properties, _serviceProvider.Code);
            }

            return url;
        }

        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            chromiumWebBrowser.Refresh();
        }

        /// <summary>
        /// Events from a disposed browser are ignored; the main frame gets its extra scripts first,
        /// then every frame, the main one included, gets the common injection.
        /// </summary>
        private void OnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (e.Browser.IsDisposed) return;

            if (e.Frame.IsMain)
            {
                InjectScripForMainFrame(e.Frame.Url);
            }

            InjectScripForAllFrame(e.Frame, e.Frame.Url);
        }

        private void InjectScripForAllFrame(IFrame frame, string url)
        {
            // Deletes and rebinds the bridge in each frame on every load so that newly navigated
            // frames can reach it; binding errors are only logged to the page console.
            frame.EvaluateScriptAsync(@"(async function() {
                    await cefSharp.deleteBoundObject('external');
                    await cefSharp.bindObjectAsync('external').then(function() {
                        console.log(""Success bind object external"");  
                    }).catch(function(error) {
                        console.error(""Error binding object external: "", error);
                    });
                    
                    })();");
            if (_salesSdk.InjectionRules.Count > 0)
            {
                // Picks the first rule whose key, used as a case-insensitive regex, matches the
                // frame URL, e.g. key "checkout" matches ".../Checkout/step1". With no match the
                // default pair has a null Key, and only one matching rule's scripts run even if
                // several keys match.
                var rule = _salesSdk.InjectionRules.FirstOrDefault(r => Regex.Match(url, r.Key, RegexOptions.IgnoreCase).Success);
                if (rule.Key != null)
                {
                    foreach (var script in _salesSdk.InjectionRules[rule.Key])
                    {
                        // The inline flag decides whether the text is injected as script source or
                        // as an external script reference, both into this frame.
                        if (script.inline)
                        {
                            _salesSdk.InjectInlineScript(script.script, frame);
                        }
                        else
                        {
                            _salesSdk.InjectExternalScript(script.script, frame);
                        }
                    }
                }
            }

            // Page scripts run on a thread-pool task that is not awaited, so the load handler
            // returns without waiting for them.
            System.Threading.Tasks.Task.Run(async () =>
            {
                await InjectScripForPages(url);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Injects the JavaScript of each provider page matching the URL, after the provider
        /// processes its text. A page is skipped when it has no script or when
        /// BeforeInjectScriptAsync returns false, and nothing happens without a provider.
        /// </summary>
        private async System.Threading.Tasks.Task InjectScripForPages(string url)
        {

            if (_serviceProvider == null)
                return;

            var pages = _serviceProvider.GetPagesByUrl(url);
            
            foreach (var page in pages)
            {
                if (!page.HasJavaScript)
                {
                    continue;
                }

                // ProcessScriptContent may replace the local script through ref, while
                // page.JavaScript keeps its own value.
                var script = string.Copy(page.JavaScript);
                _serviceProvider.ProcessScriptContent(ref script);
                if (!await _salesSdk.BeforeInjectScriptAsync())
                    continue;
                _salesSdk.InjectScript(script, null);
                _salesSdk.AfterInjectScript();
            }
        }

        /// <summary>
        /// Runs on every main-frame load: terminal and SDK scripts first, then the
        /// provider-specific actions.
        /// </summary>
        private void InjectScripForMainFrame(string url)
        {
            _salesSdk.InjectTerminalScript();
            _salesSdk.InjectSaleSdkScript();

            // For this provider code, a URL containing the host followed later by the marker text
            // makes the page call its own WS_CloseForm function.
            if (_serviceProvider?.Code == "BILLPAYMENT_TRACFONE" &&
                Regex.IsMatch(url, @"tfdealerportal.com(.)+quavonixWSClose", RegexOptions.IgnoreCase))
            {
                chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync("window.WS_CloseForm()");
            }

            // Rebinds the BBYOD object and calls autoLogin when a form named loginform exists. It
            // then appends a fixed-position button whose click calls window.WS_CloseForm.
            if (_serviceProvider?.Code == "BILLPAYMENT_BBYOD")
            {
                chromiumWebBrowser.GetMainFrame().ExecuteJavaScriptAsync(@"(async function() {
                    await cefSharp.deleteBoundObject('BBYOD');
                    await cefSharp.bindObjectAsync('BBYOD');
                    if (document.forms['loginform']) BBYOD.autoLogin();

                     var btn = document.createElement(""button"");
                     btn.innerHTML = ""Back to POS"";
                     btn.style=""height: 40px;position: fixed;bottom: 1%;left: 1%;width: 95px;background-color: rgb(248, 155, 53);opacity: 1;color: white;border: 0; font: 400 13.3333px Arial;""
                     btn.onclick = function(){window.WS_CloseForm();};
                     document.body.appendChild(btn);
                    })();");
            }
        }

        /// <summary>
        /// Closes without setting IsClosing, so the Closing handler still asks for confirmation,
        /// and IsClosing is reset to false afterwards.
        /// </summary>
        private void SalesSdk_CloseWithAsk(object sender, EventArgs e)
        {
            Close();
            IsClosing = false;
        }

        /// <summary>
        /// Swaps the provider used by later page-script injection; StartUrl is not recomputed.
        /// </summary>
        private void ChangeServiceProvider(object sender, Modules.BillPayment.ServiceProvider e)
        {
            _serviceProvider = e;
        }

        /// <summary>
        /// Cancels every close that IsClosing does not mark. If the user confirms, or
        /// NotAskForClose is set, the SDK's session-closing script runs, but the form stays open at
        /// this point either way.
        /// </summary>
        private void ChromiumWizard_Closing(object sender, CancelEventArgs e)
        {
            if (IsClosing)
            {
                return;
            }

            var canClose = TryCloseForm();

            if (canClose)
            {
                _salesSdk.InvokeSessionClosingScript();
            }

            e.Cancel = true;
        }

        private void OnTitleChange(object sender, TitleChangedEventArgs e)
        {
            // Marshals the title update to the UI thread; it is skipped when the browser is
            // disposed or the form handle does not exist yet.
            if (!e.Browser.IsDisposed && IsHandleCreated) Invoke(new Action(() => Text = e.Title));
        }

        private void salesSdk_Close(object sender, EventArgs e)
        {
            // Both flags are set before closing, so the Closing handler lets this close through
            // without a dialog; Invoke is used when the event arrives off the UI thread.
            NotAskForClose = true;
            IsClosing = true;
            if (InvokeRequired)
            {
                Invoke(new Action(Close));
            }
            else Close();
        }

        private void salesSdk_StartBrowserInstance(object sender, System.Uri e)
        {
            // Only absolute http or https URIs are passed to Process.Start; null, relative, or
            // other schemes such as file are ignored.
            if (e == null || !e.IsAbsoluteUri ||
                (e.Scheme != Uri.UriSchemeHttp && e.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }

            System.Diagnostics.Process.Start(e.ToString());
        }

        public bool CloseForm(bool forceClose)
        {
            // Setting IsClosing first keeps the Closing handler from cancelling; the method
            // returns true regardless of forceClose.
            IsClosing = true;
            Close();

            return true;
        }

        /// <summary>
        /// Returns true at once when NotAskForClose is set; otherwise shows a Yes/No box titled
        /// with the branded application name and returns true only on Yes.
        /// </summary>
        public bool TryCloseForm()
        {

            if (NotAskForClose)
                return true;

            var result = 
                MessageBox.Show(
                    "Do you want to exit?",
                    BrandingManager.BrandModel.ApplicationName + " Message",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk) == DialogResult.Yes;

            return result;
        }

        /// <summary>
        /// Tries the explicit url, then the builder's app URL for the provider code, then either
        /// the web-config app URL (EPAYSS or VIDAPAY codes with AppMode "Y" in any case) or the
        /// provider's "Url" property. For example, a VIDAPAY code with AppMode "y" and a blank
        /// config value throws without trying "Url".
        /// </summary>
        private string GetPriorityLoadUrl()
        {
            string url = _url;

            if (!string.IsNullOrWhiteSpace(url))
                return url;

            if (_serviceProvider != null)
            {
                url = _wizardUrlBuilder.BuildAppUrl(_serviceProvider.Code);

                if (!string.IsNullOrWhiteSpace(url))
                    return url;

                if ((_serviceProvider.Code.Contains("BILLPAYMENT_EPAYSS")
                    || _serviceProvider.Code.Contains("BILLPAYMENT_VIDAPAY"))
                    && _serviceProvider.properties["AppMode"] != null
                    && _serviceProvider.properties["AppMode"].ToUpper() == "Y")
                {
                    if (_serviceProvider.Code.Contains("BILLPAYMENT_EPAYSS"))
                    {
                        url = _serviceHelper.ReturnWebConfigParameter("EpayssAppUrl");
                    }
                    else if (_serviceProvider.Code.Contains("BILLPAYMENT_VIDAPAY"))
                    {
                        url = _serviceHelper.ReturnWebConfigParameter("VidaPayAppUrl");
                    }
                    if (!string.IsNullOrWhiteSpace(url))
                        return url;
                }
                else
                {
                    url = _serviceProvider.properties["Url"];
                    if (!string.IsNullOrWhiteSpace(url))
                        return url;
                }
            }

            if (string.IsNullOrWhiteSpace(url))
            {
                throw new InvalidOperationException("There was no url found for instance of ChromiumWizard");
            }
            return url;
        }
    }
}
