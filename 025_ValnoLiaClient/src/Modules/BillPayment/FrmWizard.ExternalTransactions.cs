/*
 * Connects the bill-payment wizard form to external service providers and to the cash register.
 * Static helpers load a provider's settings from the bill-payment document service and load its
 * plugin. Through that plugin they confirm, validate returns for, or void the client-side bundles
 * of a receipt. Instance members navigate the embedded browser, inject script and style into its
 * page, switch the current provider and pass cash-register mode queries through to pos. The
 * currentProvider field is shared state that navigation, script processing and provider switches
 * read and replace. CloseCascade follows parentWizardForm links from OpenedWizard to close nested
 * wizards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Client.BillPayment;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.Modules.BillPayment.Providers;
using ValnoLia.Common;
using ValnoLia.Common.Calculation.Entities;
using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Common.Extensions;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Modules.Contract;
using ValnoLia.Modules.Contract.BillPayment;
using ValnoLia.Modules.Contract.Plugin;
using ValnoLia.Service.Contract;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using ExtendedWebBrowser2;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using mshtml;
using Newtonsoft.Json;
using WirelessClient;
using static WirelessClient.ApplicationClient;
using WirelessClient.Dialogs;
using wireless.exchange;
using Microsoft.Win32;
using System.Xml.Serialization;
using Environment = System.Environment;
using ValnoLia.Documents.UI;
using System.Linq;
using System.Net;
using ValnoLia.Client.Modules.BillPayment.QTool.Models;
using ValnoLia.ProductCatalogService.Contract;
using SesSettings = ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings.ExtServiceSessionsRow;
namespace ValnoLia.Client.Modules.BillPayment
{
	public partial class FrmWizard : ModalForm, IDisposable
	{
        private WirelessClient.WirelessBaseForm dataAccessBaseForm = new WirelessClient.WirelessBaseForm();
        private int? _transactionId = null;

        // Boost_MDNsEligibility
        private string boost_MDNsElegibilityObj = "";

        /// <summary>
        /// Link to the wizard that opened this one; CloseCascade follows these links upward until
        /// it reaches a wizard whose link is null.
        /// </summary>
        private FrmWizard parentWizardForm = null;
        /// <summary>
        /// Cash register the wizard works against; the mode, product and FRU helpers below
        /// dereference it without a null check, so it must be set before they are called.
        /// </summary>
        internal ICashRegister pos = null;
        internal ICashRegisterTender tender = null;
        /// <summary>
        /// Provider whose settings drive navigation and script processing. OpenQuoteTool,
        /// SetBoostMarketingProvider, ChangeServiceProvider, ChangeCurrentProvider and
        /// CloseQuoteTool replace it, and CurrentServiceCode reports an empty code while it is
        /// null.
        /// </summary>
        private ServiceProvider currentProvider = null;
        /// <summary>
        /// Returned unchanged by GetPrevServiceCode.
        /// </summary>
        private string pervServiceCode = string.Empty;
        private string CashRegisterName = null;
        private string SSN = string.Empty;
        private string Signature = string.Empty;
        private BrowserCacheManager cacheManager = null;
        /// <summary>
        /// Service code to return to after the quote tool; OpenQuoteToolfromService sets it, and
        /// while it is empty ChangeCurrentProvider and CloseQuoteTool keep the current provider.
        /// </summary>
        string previousprovider = string.Empty;
        public bool IsPopupWindow = false;
        public string popupUrl = string.Empty;
        private WaitRequestDialog _waitRequestDialog = null;
        
        int lastOperationErrorCode = 0;
	    string correctableError = "";

        public string INVALID_RESULT_ERROR = "WS_INVRESULT";
        public string INVALID_RESULT_ERROR_MESSAGE = "Command returned invalid or empty result.";

        private List<object> vars = new List<object>();
        private StringDictionary sessionVariables = new StringDictionary();

        private int currentBundle = -1;
        private string Activation_ExtServiceInfo = "";
        private bool ActivationScreenClosed = false;
        private Activation currentActivation = null;
        private bool logoffInProcess = false;

       /// <summary>
       /// Built once per form from the action list deserialized from MPCSActionsJson; because this
       /// is a field initializer, a deserialization error surfaces from the constructor.
       /// </summary>
       private readonly QToolDataProvider m_qToolDataProvider = new QToolDataProvider(DeserializeFromJson<MPCSActionModel[]>(MPCSActionsJson));
        /// <summary>
        /// Tax options are read from configuration when the form is constructed.
        /// Sales.MethodOfTaxCalculation selects what the price includes: 1 means both discount and
        /// ER, 2 only ER, 3 only discount, and any other value neither. The direct casts throw if a
        /// parameter holds a different type.
        /// </summary>
        private readonly TaxCalculator m_taxCalculator = new TaxCalculator(new Options()
        {
            IsEpayPromoEnabled = ((string)((Config.GetConfigurationParameter("Sales.UseePayPromoServiceDiscount")))).FromYesNo(),
            BundledWithServiceEquipment = (int)Config.GetConfigurationParameter("CashRegister.BundledActivated"),
            CostBased = (bool)Config.GetConfigurationParameter("Sales.TaxOption"),
            CustomerSpecified = false,
            CustomerTaxExempt = false,
            PriceIncludeDiscount = (int)Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation") == 1 || (int)Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation") == 3,
            PriceIncludeER = (int)Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation") == 1 || (int)Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation") == 2
        });

        /// <summary>
        /// Registers itself as OpenedWizard before the designer components exist, so CloseCascade
        /// starts from the most recently constructed wizard.
        /// </summary>
        public FrmWizard()
        {
            OpenedWizard = this;
            InitializeComponent();
            this.Icon = ApplicationMainForm.Icon;
            // Browser cache handling is rooted under the user's local application data folder.
            cacheManager = new BrowserCacheManager(System.Environment.SpecialFolder.LocalApplicationData, "WirelessStandard", "Integration");
            webBrowser1.ScrollBarsEnabled = true;
        }

        /// <summary>
        /// Chains to the default constructor, then only changes whether the main toolbar is
        /// visible.
        /// </summary>
        public FrmWizard(bool showMainToolbar) : this()
        {
            tbMainToolbar.Visible = showMainToolbar;
        }
        
        /// <summary>
        /// Runs BillPaymentGetSettingsCommand through the document facade for the given service,
        /// the current location, the register and the user. It maps the first returned service row
        /// and every property row onto a new ServiceProvider. Property names are compared
        /// case-insensitively, and every property is also copied into the properties dictionary
        /// under its raw name, which is where later Plugin and PluginClass lookups read.
        /// </summary>
        public static ServiceProvider GetServiceProvider(string serviceCode, string cashRegisterName)
        {
            DocumentFacade documentFacade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            LocationItem location = GetCurrentLocation();
            ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings settings = new ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings();
            settings.DataSetName = "BillPaymentGetSettingsCommand";
            settings.Request.AddRequestRow(serviceCode, location.ID, cashRegisterName, GetCurrentUserName());

            ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings serv = documentFacade.Run(ServiceID_BillPayment, settings) as ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings;

            // An unknown code ends the lookup with an exception instead of returning an empty
            // provider.
            if (serv.ExtService.Rows.Count == 0)
                throw new Exception(string.Format("Service provider with code [{0}] not found.", serviceCode));

            ServiceProvider ServiceProvider = new ServiceProvider();
                ServiceProvider.Code = serv.ExtService[0].ServiceCode;
                ServiceProvider.Caption = serv.ExtService[0].Title;
                // Active and Installed are true only for Y in either case; any other value,
                // including an empty one, gives false.
                ServiceProvider.IsActive = (serv.ExtService[0].Active.ToUpper() == "Y" );
                ServiceProvider.IsInstalled = (serv.ExtService[0].Installed.ToUpper() == "Y");
                
                foreach (ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings.ExtServicePropertiesRow property in serv.ExtServiceProperties)
                {
                    ServiceProvider.properties.Add(property.PropertyName, property.PropertyValue);
                    if (property.PropertyName.ToLower() == "navigate.url")
                    {
                        ServiceProvider.NavigateUrl = property.PropertyValue;
                    }                    
                    if (property.PropertyName.ToLower() == "signature")
                    {
                        ServiceProvider.Signature = property.PropertyValue;
                    }
                    // Width and height are parsed only when non-empty; a non-numeric value makes
                    // int.Parse throw and aborts the whole lookup.
                    if (property.PropertyName.ToLower() == "wizardwidth" && property.PropertyValue.Length > 0)
                    {
                        ServiceProvider.WizardWidth = int.Parse(property.PropertyValue);
                    }
                    if (property.PropertyName.ToLower() == "wizardheight" && property.PropertyValue.Length > 0)
                    {
                        ServiceProvider.WizardHeight = int.Parse(property.PropertyValue);
                    }
                    if (property.PropertyName.ToLower() == "wizardheight" && property.PropertyValue.Length > 0)
                    {
                        ServiceProvider.WizardHeight = int.Parse(property.PropertyValue);
                    }
                    // bool.Parse accepts only true or false in any case, so a value such as Y
                    // throws here.
                    if (property.PropertyName.ToLower() == "ismaintoolbarvisible" && property.PropertyValue.Length > 0)
                    {
                        ServiceProvider.IsMainToolbarVisible = bool.Parse(property.PropertyValue);
                    }
                    // The rollback flag is OR-ed in, so flags set earlier on the provider are
                    // kept.
                    if (property.PropertyName.ToLower() == "isrollbackallowed" && property.PropertyValue.ToLower() == "y")
                    {
                        ServiceProvider.Flags |= wscommon.ServiceProductFlags.XPF_ROLLBACK;
                    }                    
                    // javascript selects Javascript alone and all combines KillSession with
                    // Javascript; any other value leaves LogoutMethod as the new ServiceProvider
                    // had it.
                    if (property.PropertyName.ToLower() == "logoutmethod")
                    {
                        if (property.PropertyValue.ToLower() == "javascript")
                        ServiceProvider.LogoutMethod = LogoutMethod.Javascript;
                        if (property.PropertyValue.ToLower() == "all")
                        ServiceProvider.LogoutMethod = LogoutMethod.KillSession | LogoutMethod.Javascript;
                    }

                    if (property.PropertyName.ToLower() == "scripterrorssuppressed" && property.PropertyValue.ToLower() == "y")
                    {
                        ServiceProvider.ScriptErrorsSuppressed = true;
                    }
                }
                ServiceProvider.BuildPages();
                ServiceProvider.BuildResources();

                return ServiceProvider;
        }

        /// <summary>
        /// Decides whether a finished sale needs client-side processing. Items with no
        /// ExtServiceinfo, or with one that fails to parse, are skipped. The first item whose flags
        /// include PROCESS_ON_CLIENT_SIDE hands the whole receipt to
        /// ProcessExternalTransactionInternal and ends the scan. If no item carries the flag,
        /// nothing happens.
        /// </summary>
        public static void ProcessExternalTransaction(ICashRegister pos, int transactionId, RegisterSaleSlip oSaleSlip)
        {
            // check client side processing
            // if at least one transaction must be processed by external service - then, process the whole sale on the client side
            if (!pos.AreAnyProducts())
				        return;

			      string serviceCode;
            string wsTransId;
            string xmlContent;
            wscommon.ServiceProductFlags flags;

			      Receipt receipt = pos.GetReceipt();

			      foreach (SaleItem item in receipt.SaleItems)
            {
                ProductDescription proddescr = item.ProductDescription;
                if (proddescr == null || proddescr.ExtServiceinfo.Length == 0)
                    continue;

                try
                {
                    wscommon.Utils.ParseExtServiceinfo(proddescr.ExtServiceinfo, out serviceCode, out wsTransId, out flags, out xmlContent);    
                }
                catch
                {
                  // if not a correct extservice info - just skip this product
                  continue;
                }
                
                // The mask keeps only the client-side bit, so flags holding PROCESS_ON_CLIENT_SIDE
                // together with XPF_ROLLBACK still match.
                if ((flags & wscommon.ServiceProductFlags.PROCESS_ON_CLIENT_SIDE) == wscommon.ServiceProductFlags.PROCESS_ON_CLIENT_SIDE)
                {
                    ProcessExternalTransactionInternal(receipt, transactionId, oSaleSlip);
                    return;
                }           
            }
        }
        
        /// <summary>
        /// Merges the untyped rows into a typed returned-products table, groups them into bundles
        /// and asks each client-side bundle's plugin to check its return policy. The first result
        /// object becomes the return value. Later results append their recommended selections to
        /// it, and any failed result clears its ValidationSucceeded. Returns null when no bundle
        /// produces a result, for example when no bundle is client-side.
        /// </summary>
        public static ValidationResult ValidateExternalServiceReturnPolicies(DataTable items)
        {
            // convert to typed returned products list
            WSSale.ReturnedProductsDataTable returnedItems = new WSSale.ReturnedProductsDataTable();
            returnedItems.Merge(items);

            ItemsHelper itemsHelper = new ItemsHelper(returnedItems);

            ValidationResult retval = null;

            foreach (var bundle in itemsHelper.Bundles)
            {
                if (bundle.ProcessOnClientSide)
                {
                    var provider = GetServiceProvider(bundle.ServiceCode, Config.CRRN);
                    
                    var plugin = LoadPlugin(
                        provider.properties["Plugin"],
                        provider.properties["PluginClass"],
                        false,
                        provider,
                        null,
                        null,
                        CallExternalService,
                        OnPluginSaveLog,
                        null,
                        null) as ValnoLia.Modules.Contract.Plugin.PluginBase;
                    // A provider whose plugin does not load as PluginBase is skipped instead of
                    // failing the validation.
                    if (plugin == null)
                        continue;

                    try
                    {
                        ValidationResult res = plugin.ValidateReturnPolicies(returnedItems, bundle.rProducts.ToArray());
                        // The first result is kept by reference and then changed in place by later
                        // bundles.
                        if (retval == null)
                            retval = res;
                        else
                            retval.RecommenedSelection = retval.RecommenedSelection.Concat(res.RecommenedSelection).ToArray();
                        if (res.ValidationSucceeded == false)
                            retval.ValidationSucceeded = false;
                    }
                    catch (Exception ex)
                    {
                        // The first plugin error ends the validation, wrapped with the provider
                        // caption; bundles after it are not checked.
                        throw new ExtServiceException(
                            string.Format("Cannot process payment cancelation for service {0}.\r\nService Error:{1}", provider.Caption, ex.Message),
                            ex);
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// If any service bundle's first item has a negative quantity, the receipt is treated as
        /// holding refunds, and the client-side bundles saved for it are voided. Otherwise each
        /// client-side bundle is confirmed through its plugin, using the payments string from the
        /// sale slip. A confirmation failure first voids the bundles already confirmed and then
        /// throws.
        /// </summary>
        public static void ProcessExternalTransactionInternal(Receipt receipt, int transactionId, RegisterSaleSlip oSaleSlip)
        {
            ItemsHelper itemsHelper = new ItemsHelper(receipt);
            bool releaseContract = false;
            // scan the items for refund items
            foreach (TransBundle bundle in itemsHelper.Bundles)
            {
                // Example: a bundle whose first item has quantity -1 sets releaseContract and
                // stops the scan; only the first item of each bundle is checked.
                if (bundle.ServiceCode != null && bundle.Items[0].Quantity < 0)
                {
                    releaseContract = true;
                    break;
                }
            }

            // if we are voiding and will have refund items - decline all others
            if (receipt.SaleItems.Count > 0 && releaseContract)
            {
                // Voids by the transaction ID of the first sale item rather than the transactionId
                // argument. The full bundle list is passed and acts as a filter on the saved
                // bundles by BundleId.
                VoidBundlesOnClientSide(itemsHelper.Bundles, receipt.SaleItems[0].TransactionID);
            }
            else
            {
                // Collects bundles already confirmed, so that a later failure voids only those.
                List<TransBundle> processedBundles = new List<TransBundle>();
                foreach (TransBundle bundle in itemsHelper.Bundles)
                {
                    if (bundle.ProcessOnClientSide)
                    {
                        ServiceProvider provider = null;
                        try
                        {
                            provider = GetServiceProvider(bundle.ServiceCode, Config.CRRN);

                            var plugin = LoadPlugin(
                                provider.properties["Plugin"],
                                provider.properties["PluginClass"],
                                false,
                                provider,
                                null,
                                null,
                                CallExternalService,
                                OnPluginSaveLog,
                                null,
                                null) as ValnoLia.Modules.Contract.Plugin.PluginBase;
                            // A provider whose plugin does not load as PluginBase is skipped and
                            // not added to processedBundles.
                            if (plugin == null)
                                continue;

                            plugin.ProcessPayment(bundle.Items.ToArray(), transactionId, oSaleSlip.GetPaymentsString());

                            processedBundles.Add(bundle);
                        }
                        catch (Exception ex)
                        {
                            // The void is best effort: an error while voiding is swallowed, so the
                            // reported exception is the original confirmation failure.
                            try
                            {
                                if (processedBundles.Count > 0)
                                    VoidBundlesOnClientSide(processedBundles, transactionId);
                            }
                            catch // nothing can be done
                            {
                            }
                            
                            // provider is still null when GetServiceProvider itself threw, so the
                            // caption falls back to an empty string.
                            throw new ExtServiceException(
                                string.Format("Cannot process payment confirmation for service {0}.\r\nService Error:{1}", provider != null ? provider.Caption : string.Empty, ex.Message),
                                ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that matches on BundleId only.
        /// </summary>
        public static bool IsBundleInList(List<TransBundle> bundles, int bundleId)
        {
            foreach (TransBundle bundle in bundles)
                if (bundle.BundleId == bundleId)
                    return true;
            return false;
        }

        
        /// <summary>
        /// Fetches the bundles stored for the receipt through GetExternalServiceInfos, reads the
        /// returned XML into a WSSale and voids each client-side bundle through its provider's
        /// plugin. A null or empty processedBundles list means every client-side bundle is voided;
        /// otherwise only those whose BundleId appears in it. The first plugin error stops the
        /// loop, so later bundles are left as they were.
        /// </summary>
        public static void VoidBundlesOnClientSide(List<TransBundle> processedBundles, int receiptId)
        {
            // get saved bundles
            string res = CallExternalService(
                "",
                "GetExternalServiceInfos",
                receiptId.ToString());

            // create the ItemsHelper
            WSSale entity = new WSSale();
            // The raw service response is parsed as XML; a response that is not XML makes ReadXml
            // throw before anything is voided.
            entity.ReadXml(new System.IO.StringReader(res));
            WSSale.SalesReceiptsItemsDataTable returnedItems = entity.SalesReceiptsItems;
            ItemsHelper itemsHelper = new ItemsHelper(returnedItems);
            
            foreach (TransBundle bundle in itemsHelper.Bundles)
            {
                if (bundle.ProcessOnClientSide && (processedBundles == null || processedBundles.Count == 0 || IsBundleInList(processedBundles, bundle.BundleId)))
                {
                    ServiceProvider provider = GetServiceProvider(bundle.ServiceCode, Config.CRRN);
                        
                    var plugin = LoadPlugin(
                        provider.properties["Plugin"],
                        provider.properties["PluginClass"],
                        false,
                        provider,
                        null,
                        null,
                        CallExternalService,
                        OnPluginSaveLog,
                        null,
                        null) as ValnoLia.Modules.Contract.Plugin.PluginBase;
                    if (plugin == null)
                        continue;

                    try
                    {
                        // Each bundle's stored rows are voided under the same receipt ID with a
                        // fixed reason text.
                        plugin.VoidPayment(
                            bundle.Rows.ToArray(),
                            receiptId,
                            "Voided from Contoso POS.",
                            null);
                    }
                    catch (Exception ex)
                    {
                        throw new ExtServiceException(
                            string.Format("Cannot process payment cancelation for service {0}.\r\nService Error:{1}", provider.Caption, ex.Message),
                            ex);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the external service about the receipt; only an answer of y or Y counts as true,
        /// and any other answer, including an empty one, gives false.
        /// </summary>
        public static bool TransactionRequiresClientSideProcessing(int receiptId)
        {
            string result = CallExternalService(
              "",
              "CheckTransactionRequiresClientSideProcessing",
              receiptId.ToString());

            return result == "y" || result == "Y";
        }

        /// <summary>
        /// Passing null makes VoidBundlesOnClientSide void every client-side bundle saved for the
        /// receipt.
        /// </summary>
        public static void VoidExternalTransactionOnClientSide(int receiptId)
        {
            VoidBundlesOnClientSide(null, receiptId);
        }
        
        /// <summary>
        /// A non-blank card number on the slip marks the void as a card transaction. Returns false
        /// only when the response status equals the general error code, after showing its details;
        /// any other status counts as success.
        /// </summary>
        public static bool VoidWSTransaction(int transactionId, RegisterSaleSlip oSlip)
        {
            bool isCardTransaction = !String.IsNullOrWhiteSpace(oSlip.CreditCardNumber);

            wscommon.ResponseMessage msg = VoidTransaction(transactionId, isCardTransaction);

            if (wscommon.ApplicationProtocol.GENERAL_ERROR.ErrorCode == msg.Status)
            {
                MessageBox.Show(
                    msg.StatusDetails,
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the void component from an assembly and type name at run time and calls its Void
        /// method through reflection with the transaction ID and the card flag. The result is cast
        /// with as, so a return value of another type comes back as null.
        /// </summary>
        static wscommon.ResponseMessage VoidTransaction(int transactionId, bool isCardTransaction)
        {
            object oVoidComponent = Activator.CreateInstance("ClientLibrary", "WirelessClient.Manage.Sales.VoidComponent");
            MethodInfo miVoid = oVoidComponent.GetType().GetMethod("Void");
            object[] voidParams = new object[] { transactionId, isCardTransaction };

            return miVoid.Invoke(oVoidComponent, voidParams) as wscommon.ResponseMessage;
        }
        
	    #region Wizard Member Variables

    /// <summary>
    /// Cast with as, so a product grid of another type yields null.
    /// </summary>
    private Infragistics.Win.UltraWinGrid.UltraGrid PosGrid => pos.GetProductGrid() as Infragistics.Win.UltraWinGrid.UltraGrid;

	    public string GetPrevServiceCode()
	    {
		    return pervServiceCode;
	    }

	    public string GetCurrentServiceCode()
	    {
		    return CurrentServiceCode;
	    }

	    public string CurrentServiceCode
	    {
		    get
		    {
			    if (currentProvider == null)
				    return "";
			    return currentProvider.Code;
		    }
	    }
        #region API JavaScript
        /// <summary>
        /// Sets process-wide ServicePointManager options before downloading, so the change is not
        /// limited to this request. The body is decoded as UTF-8 regardless of any charset the
        /// server sends.
        /// </summary>
        private string DownloadTextFile(string url)
        {
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            using (WebClient client = new WebClient())
            {
                byte[] buffer = client.DownloadData(url);
                return Encoding.UTF8.GetString(buffer);
            }
        }
        private bool IsScriptExternal(string script)
        {
            return script.StartsWith("http://") || script.StartsWith("https://");
        }

        private void InjectScript(string script)
        {
            if (IsScriptExternal(script)) InjectExternalScript(script);
            else InjectScriptText(script);
        }
        /// <summary>
        /// Appends a script element with a src attribute to the first head element, so the browser
        /// fetches the file itself; it returns silently when no document is loaded.
        /// </summary>
        private void InjectExternalScript(string url)
        {
            Trace("InjectExternalScript:" + url);
            if (webBrowser1.Document == null) return;
            HtmlElement head = webBrowser1.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptEl = webBrowser1.Document.CreateElement("script");
            if (scriptEl != null)
            {
                scriptEl.SetAttribute("type", "text/javascript");
                scriptEl.SetAttribute("src", url);
                IHTMLScriptElement element = (IHTMLScriptElement)scriptEl.DomElement;
                head.AppendChild(scriptEl);
            }
        }

        /// <summary>
        /// Inline code is set through the element's text property before the element is appended;
        /// without a loaded document nothing happens.
        /// </summary>
        private void InjectScriptText(string scriptText)
        {
            if (webBrowser1.Document != null)
            {
                HtmlElement head = webBrowser1.Document.GetElementsByTagName("head")[0];
                HtmlElement scriptEl = webBrowser1.Document.CreateElement("script");
                if (scriptEl != null)
                {
                    scriptEl.SetAttribute("type", "text/javascript");
                    IHTMLScriptElement element = (IHTMLScriptElement)scriptEl.DomElement;
                    element.text = scriptText;
                    head.AppendChild(scriptEl);
                }
            }
        }
        /// <summary>
        /// The CSS text goes through the element's styleSheet before it is appended to the head;
        /// without a loaded document nothing happens.
        /// </summary>
        private void InjectStyleText(string styleText)
        {
            if (webBrowser1.Document != null)
            {
                HtmlElement head = webBrowser1.Document.GetElementsByTagName("head")[0];
                HtmlElement scriptEl = webBrowser1.Document.CreateElement("style");
                if (scriptEl != null)
                {
                    scriptEl.SetAttribute("type", "text/css");
                    IHTMLStyleElement element = (IHTMLStyleElement)scriptEl.DomElement;
                    element.styleSheet.cssText = styleText;
                    head.AppendChild(scriptEl);
                }
            }
        }

        /// <summary>
        /// The APIJavaScript property of WizardAPIProvider may hold inline code or a URL. A URL is
        /// downloaded here and injected as inline text, so the page never loads the script by
        /// reference. Nothing is injected when the provider or the property is missing or empty.
        /// </summary>
        private void InjectAPIJavaScript()
        {
            if (WizardAPIProvider == null || string.IsNullOrEmpty(WizardAPIProvider.properties["APIJavaScript"])) return;
            string apiJsScript = WizardAPIProvider.properties["APIJavaScript"];
            if (IsScriptExternal(apiJsScript))
            {
                apiJsScript = DownloadTextFile(apiJsScript);
            }
            InjectScript(apiJsScript);
        }

        public void InjectWsSalesSdkScript()
        {
            InjectAPIJavaScript();
        }

        #endregion
        private void Navigate(String url)
        {
            SetProcessIndicator(true);
            if (url.StartsWith("<html", StringComparison.InvariantCultureIgnoreCase) || url.StartsWith("<!doctype", StringComparison.InvariantCultureIgnoreCase))
            {
                string externalJSScript = url;
                // ProcessScriptContent works on the variable by reference, so its processed text
                // is what gets loaded.
                currentProvider.ProcessScriptContent(ref externalJSScript);
                webBrowser1.DocumentText = externalJSScript;
            }
            else if (url.StartsWith("file:///") && url.Contains("$integration"))
            {
                var file = ConvertToExternalIntegrationLocalPath(url);
                var data = GetTxtFile(file);
                currentProvider.ProcessScriptContent(ref data);
                webBrowser1.DocumentText = data;
            }
            else webBrowser1.Navigate(url);

            webBrowser1_CanGoForwardChanged(null, null);
            webBrowser1_CanGoBackChanged(null, null);
        }

        /// <summary>
        /// Posts form-encoded UTF-8 data, ending the header with Environment.NewLine as the
        /// separator. Unlike Navigate, it neither sets the process indicator nor calls the back and
        /// forward handlers.
        /// </summary>
        private void NavigateWithPost(String url, String PostData)
        {
            byte[] PostDataBytes = System.Text.Encoding.UTF8.GetBytes(PostData);
            string Headers = "Content-Type: application/x-www-form-urlencoded" + System.Environment.NewLine;

            webBrowser1.Navigate(url, "", PostDataBytes, Headers);
        }

        /// <summary>
        /// Looks up the page entries for the provider's start URL. When the first entry carries
        /// post data, that data goes through ProcessScriptContent and is posted. Otherwise Navigate
        /// handles the URL, including its markup and integration-file cases. currentProvider must
        /// be set first.
        /// </summary>
        public void NavigateToProvider()
        {
            ServiceProviderPage[] pagetoLoad = currentProvider.GetPagesByUrl(currentProvider.NavigateUrl);
            if (pagetoLoad != null && pagetoLoad.Length > 0 && pagetoLoad[0].HasPostData)
            {
                string currentPageData = pagetoLoad[0].PostData;
                currentProvider.ProcessScriptContent(ref currentPageData);
                NavigateWithPost(currentProvider.NavigateUrl, currentPageData);
            }
            else
            {
                Navigate(currentProvider.NavigateUrl);
            }
        }

        /// <summary>
        /// Posts caller-supplied data and headers with no target frame. Unlike Navigate, it has no
        /// markup or integration-file cases, but it still calls the back and forward handlers.
        /// </summary>
        public void Navigate2(String url, String postData, String headers)
        {            
               SetProcessIndicator(true);

               webBrowser1.Navigate(url, null, System.Text.Encoding.UTF8.GetBytes(postData), headers);                                                                                                                                                 

            webBrowser1_CanGoForwardChanged(null, null);
            webBrowser1_CanGoBackChanged(null, null);
        }

        /// <summary>
        /// Uses the default Guid format: 32 hex digits in hyphenated groups, 36 characters in all.
        /// </summary>
        public string CreateGuid()
        {
            System.Guid guid = System.Guid.NewGuid();
            return guid.ToString();
        }

        /// <summary>
        /// Parses an absolute URI and rejects every scheme except http and https, so file or
        /// javascript addresses are refused. Relative or malformed input makes the Uri constructor
        /// throw before the scheme check.
        /// </summary>
        private static Uri GetWebUri(string url)
        {
            Uri uri = new Uri(url, UriKind.Absolute);
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                throw new ArgumentException(string.Format("Only http and https addresses can be opened: {0}", url));
            return uri;
        }

        /// <summary>
        /// Hands the checked address to the shell so its default handler opens it; any error,
        /// including a rejected scheme, is shown in a message box rather than thrown.
        /// </summary>
        public void StartBrowserInstance(String url)
        {
            try
            {
                Uri uri = GetWebUri(url);
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                this.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Same check as StartBrowserInstance, but the address is passed as an argument to
        /// iexplore.exe.
        /// </summary>
        public void StartIEInstance(String url)
        {
            try
            {
                Uri uri = GetWebUri(url);
                System.Diagnostics.Process.Start("iexplore.exe", uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                this.ShowError(ex.Message);
            }
        }
       
        /// <summary>
        /// Replaces the current provider with the quote-tool provider, resizes and retitles the
        /// form from that provider's settings, then navigates to its start page.
        /// </summary>
        public void OpenQuoteTool()
        {
            
            currentProvider = GetServiceProvider(QToolDataProvider.Billpayment_Quote, Config.CRRN);
            this.Width = currentProvider.WizardWidth;
            this.Height = currentProvider.WizardHeight;
            this.Text = currentProvider.Caption;

            NavigateToProvider();
        }

        /// <summary>
        /// Remembers the calling service so that ChangeCurrentProvider and CloseQuoteTool can
        /// return to it.
        /// </summary>
        public void OpenQuoteToolfromService(string _previousprovoder)
        {
            previousprovider = _previousprovoder;
            OpenQuoteTool();
        }

        /// <summary>
        /// Same provider switch and resize as OpenQuoteTool, but without any navigation.
        /// </summary>
        public void SetBoostMarketingProvider()
        {
            currentProvider = GetServiceProvider(ElevateMarketingCode, Config.CRRN);
            this.Width = currentProvider.WizardWidth;
            this.Height = currentProvider.WizardHeight;
            this.Text = currentProvider.Caption;
        }
        
        /// <summary>
        /// Changes only Opacity, so the form stays open and its Visible property is untouched.
        /// </summary>
        public void SetVisible(Boolean isVisible)
        {
            this.Opacity = isVisible ? 1 : 0;
        }

        /// <summary>
        /// Unlike StartBrowserInstance, errors propagate to the caller, and the form closes only
        /// after the process has started.
        /// </summary>
        public void OpenUrl(string url)
        {
            Uri uri = GetWebUri(url);
            System.Diagnostics.Process.Start(uri.AbsoluteUri);
            this.Close();
        }

        public void HideForm()
        {
            base.Hide();
        }

        /// <summary>
        /// The form is closed first and the provider session is logged off afterwards.
        /// </summary>
        public void CloseForm()
        {
            Close();
            Logoff();
        }

        // this code to close the cascaded service in One dispatch all wizards option
        public void CloseCascade()
        {
            // Starts from OpenedWizard, not from this instance, and collects it and each ancestor
            // before closing any of them. Example: if A opened B, B opened C, and C is
            // OpenedWizard, the list is C, B, A and they close in that order, each also logging
            // off.
            List<FrmWizard> wizardForms = new List<FrmWizard>();
            FrmWizard findWizForm = OpenedWizard;
            wizardForms.Add(findWizForm);
            while (findWizForm.parentWizardForm != null)
            {
                findWizForm = findWizForm.parentWizardForm;
                wizardForms.Add(findWizForm);
            }

            foreach (FrmWizard wizForm in wizardForms)
            {
                wizForm.CloseForm();
            }
        }
        /// <summary>
        /// Switches back to previousprovider only when it is non-empty and differs from the current
        /// code. Any error, such as a null currentProvider or a failed lookup, is swallowed and
        /// leaves the provider unchanged.
        /// </summary>
        public void ChangeCurrentProvider()
        {
            try
            {
                if (currentProvider.Code != previousprovider.ToString() && previousprovider.ToString() != string.Empty)
                    currentProvider = GetServiceProvider(previousprovider.ToString(), Config.CRRN);
            }
            catch { }
        }

        /// <summary>
        /// The new provider's script-error setting is applied to the browser right away;
        /// GetServiceProvider errors propagate.
        /// </summary>
        public void ChangeServiceProvider(string serviceCode)
        {
            currentProvider = GetServiceProvider(serviceCode, Config.CRRN);
            webBrowser1.ScriptErrorsSuppressed = currentProvider.ScriptErrorsSuppressed;
        }

        /// <summary>
        /// Sets m_isAskedForClose before anything closes, restores the previous provider if one is
        /// recorded, then closes the whole wizard chain.
        /// </summary>
        public void CloseQuoteTool()
        {
	        this.m_isAskedForClose = true;
            if (previousprovider.ToString() != string.Empty)
                currentProvider = GetServiceProvider(previousprovider.ToString(), Config.CRRN);
            CloseCascade();//added here as part of the code change under boost is null error in one dispatch all wizards option
        }

        /// <summary>
        /// Opens a wizard for the given service on this form's cash register and the configured
        /// register number.
        /// </summary>
        public void OpenServiceByCode(string serviceCode)
        {
            ExecuteWizard(pos, serviceCode, Config.CRRN, null, null);
        }

        /// <summary>
        /// When the current provider's Alreren property is Y, the chain is closed, a warning is
        /// shown and the requested service is opened. Otherwise the chain is only closed and
        /// serviceCode is not used.
        /// </summary>
        public void ChangeService(string serviceCode)
        {
            // hack
            if (currentProvider.properties["Alreren"] == "Y")
            {
                // this code is added to close the cascaded services
                CloseCascade();
                MessageBox.Show(ResManager.GetString(ResourceMessage.QTOOL_CHANGE_SERVICE_WARN), 
                    WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                OpenServiceByCode(serviceCode);
            }
            else
                CloseCascade();
        }

        /// <summary>
        /// Unlike ChangeService, always closes the chain and then opens the requested service, with
        /// no property check or warning.
        /// </summary>
        public void ChangeServiceGlobal(string serviceCode)
        {
            CloseCascade();
            OpenServiceByCode(serviceCode);
        }

        /// <summary>
        /// The wizard continues with the register returned by the current one; later calls through
        /// pos use the new register.
        /// </summary>
        public void OpenNewCashRegister()
        {
            pos = pos.OpenNewCashRegister();
        }

        public void ActivateForm()
        {
            this.Activate();
        }

        public bool AreAnyProducts()
        {
            return pos.AreAnyProducts();
        }

        /// <summary>
        /// The mode helpers below read or write pos.Mode directly, so a change is seen by the cash
        /// register at once.
        /// </summary>
        public bool IsSaleMode()
        {
            return pos.Mode == CashRegisterModeType.SALE;
        }

        public bool IsExchangeMode()
        {
            return pos.Mode == CashRegisterModeType.EXCHANGE;
        }

        public bool IsReturnMode()
        {
            return pos.Mode == CashRegisterModeType.RETURN;
        }

        public void SetReturnMode()
        {
            pos.Mode = CashRegisterModeType.RETURN;
        }

        public void SetExchangeMode()
        {
            pos.Mode = CashRegisterModeType.EXCHANGE;
        }
                
        public void SetSaleMode()
        {
            pos.Mode = CashRegisterModeType.SALE;
        }

        public bool IsFRU()
        {
            return pos.IsFRU;
        }

        public bool ReturnHasItemFromReceipt()
        {
            return pos.ReturnHasItemFromReceipt;
        }

        /// <summary>
        /// Writes one log row through BillPaymentCreateLogCommand with the current location and
        /// register. Failures go to the workspace exception handler and a message box and are not
        /// rethrown, so a logging error does not abort the caller.
        /// </summary>
        public static void Log(string serviceCode, string source, int operationId, int receiptid, string transId, int resultType, string xmlContent)
        {
            try
            {
                LocationItem location = GetCurrentLocation();                

                ValnoLia.Modules.Contract.BillPayment.ExtServiceLog command = new ValnoLia.Modules.Contract.BillPayment.ExtServiceLog();
                command.TrData.AddTrDataRow(serviceCode, source, location.ID, Config.CRRN, receiptid, operationId, resultType, transId, xmlContent);
                command.DataSetName = "BillPaymentCreateLogCommand";

                DocumentFacade documentFacade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
                documentFacade.Run(ServiceID_BillPayment, command);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                ShowErrorSt("Cannot save transaction information into the log file.");
            }
        }

        /// <summary>
        /// Instance overload that passes -1 as the receipt ID.
        /// </summary>
        public void Log(string serviceCode, string source, int operationId, string transId, int resultType, string xmlContent)
        {
            Log(serviceCode, source, operationId, -1, transId, resultType, xmlContent);
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowWarning(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the box without an owner window, which lets static helpers such as Log use it.
        /// </summary>
        public static void ShowErrorSt(string message)
        {
            MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Maps the dialog result to text; any result other than Yes or No, including closing the
        /// box, gives Cancel.
        /// </summary>
        public string ShowYesNoCancel(string message)
        {
            DialogResult result = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (result == DialogResult.Yes) return "Yes"; else
                if (result == DialogResult.No) return "No"; else
                    return "Cancel";
        }
        #endregion
    }
}
