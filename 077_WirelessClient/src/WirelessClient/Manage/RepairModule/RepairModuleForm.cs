/*
 * Hosts a provider's repair web page inside a form and lets that page's script call the form's
 * public methods. Through them the page drives the point-of-sale cash register, looks up customers
 * and products, calls the back-end external service, loads plugins and shows dialogs. Provider
 * settings read at construction set the start URL, the logout steps and per-page rules. On each
 * navigation the shared API script, then any page CSS or script from those rules, is injected into
 * the page. Objects handed to script sit in an index-addressed list so later calls can refer back
 * to them by number. The cash register is fetched lazily through the Pos property, and its events
 * are detached whenever the cached reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using ExtendedWebBrowser2;
using ValnoLia.Client.BillPayment;
using ValnoLia.Client.Modules.BillPayment;
using static ValnoLia.Documents.Client.Common.DocumentEnvirounment;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Localization;
using ValnoLia.Modules.Contract;
using ValnoLia.Modules.Contract.BillPayment;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using mshtml;
using wscommon;
using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;
using Activation = Infragistics.Win.UltraWinGrid.Activation;
using ServiceProductFlags = wscommon.ServiceProductFlags;

namespace WirelessClient.Manage.RepairModule
{
	/// <summary>
	/// COM visibility is what allows the form to be assigned to the browser's ObjectForScripting in
	/// the Load handler, so page script can reach its public members through window.external.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class RepairModuleForm : WirelessBaseForm, IDisposable
	{
		/// <summary>
		/// Disposes the embedded browser and clears its field, then runs the base form disposal,
		/// which in turn reaches the Dispose(bool) override at the end of the class.
		/// </summary>
		public void Dispose()
		{
			browser.Dispose();
            browser = null;
			base.Dispose();
		}

        /// <summary>
        /// Shape serialized to JSON by GetCredentials; each public field becomes a JSON member with
        /// the same name.
        /// </summary>
        private class UserCredentials
        {
            public string UserName;
            public string Password;
            public string OLRIdentity;
            public int LoggedStore;
        }

        /// <summary>
        /// Shows an informational box with no owner window; AddProductWithProvider uses it when a
        /// provider lookup yields nothing.
        /// </summary>
        private static void ShowMessageInternal(string message)
        {
            MessageBox.Show(null, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private static string GetCurrentUserName()
        {
            return ApplicationClient.Instance.UserName;
        }

        /// <summary>
        /// Writes one row to the external service log through the document facade, under the bill
        /// payment service ID, stamped with the current store's location ID and the register's
        /// CRRN. Exceptions from building or running the command are not rethrown: they go to the
        /// workspace handler and then to an error box, so a plugin or script that logs keeps
        /// running.
        /// </summary>
        public void Log(string serviceCode, string source, int operationId, int receiptid, string transId, int resultType, string xmlContent)
        {
            try
            { 
                // GetCurrentLocation can return null, and then loc.ID throws; that lands in the
                // catch below like any other failure.
                LocationItem loc = GetCurrentLocation();
                ValnoLia.Modules.Contract.BillPayment.ExtServiceLog paramIn = new ValnoLia.Modules.Contract.BillPayment.ExtServiceLog();
                paramIn.TrData.AddTrDataRow(serviceCode, source, loc.ID, Config.CRRN, receiptid, operationId, resultType, transId, xmlContent);
                paramIn.DataSetName = "BillPaymentCreateLogCommand";
                ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(ServiceID_BillPayment, paramIn);
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                ShowErrorSt("Cannot save transaction information into the log file.");
            }
        }

        /// <summary>
        /// Static error box with no owner, used from the static LoadPlugin and from the
        /// service-code overload of CallExternalService.
        /// </summary>
        public static void ShowErrorSt(string message)
        {
            MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fetches a provider's settings for this store, register name and user, and builds a
        /// ServiceProvider from them. Only the first ExtService row is used. Every property row is
        /// copied into provider.properties, and a few known names also set typed fields. When no
        /// ExtService row comes back it throws instead of returning null.
        /// </summary>
        public ServiceProvider GetServiceProvider(string serviceCode, string cashRegisterName)
        {
            ValnoLia.Documents.Client.Common.DocumentFacade f = DocumentFacadeFactory.CreateDocumentFacade();
            LocationItem loc = GetCurrentLocation();
            ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings paramIn = new ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings();
            paramIn.DataSetName = "BillPaymentGetSettingsCommand";
            paramIn.Request.AddRequestRow(serviceCode, loc.ID, cashRegisterName, GetCurrentUserName());

            ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings paramOut =
                f.Run(ServiceID_BillPayment, paramIn) as ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings;
            if (paramOut.ExtService.Rows.Count == 0)
            {
                throw new Exception(string.Format("Service provider with code [{0}] not found.", serviceCode));
            }

            ServiceProvider provider = new ServiceProvider();
            provider.Code = paramOut.ExtService[0].ServiceCode;
            provider.Caption = paramOut.ExtService[0].Title;
            // Active and Installed count as true only for Y, in either case; any other text,
            // including an empty string, means false.
            provider.IsActive = paramOut.ExtService[0].Active.ToUpper() == "Y";
            provider.IsInstalled = paramOut.ExtService[0].Installed.ToUpper() == "Y";

            foreach (ValnoLia.Modules.Contract.BillPayment.ExtServiceSettings.ExtServicePropertiesRow row in paramOut.ExtServiceProperties)
            {
                provider.properties.Add(row.PropertyName, row.PropertyValue);
                // Names are matched in lower case, so Navigate.URL and navigate.url set the same
                // field, while the name as stored goes into the properties dictionary.
                string propertyName = row.PropertyName.ToLower();
                if (propertyName == "navigate.url")
                {
                    provider.NavigateUrl = row.PropertyValue;
                }
                if (propertyName == "signature")
                {
                    provider.Signature = row.PropertyValue;
                }
                // An empty width keeps the provider's default; non-numeric text makes Int32.Parse
                // throw out of this method, and the same holds for the height below.
                if (propertyName == "wizardwidth" && row.PropertyValue.Length > 0)
                {
                    provider.WizardWidth = Int32.Parse(row.PropertyValue);
                }
                if (propertyName == "wizardheight" && row.PropertyValue.Length > 0)
                {
                    provider.WizardHeight = Int32.Parse(row.PropertyValue);
                }
                // The trace flag is switched on by the mere presence of the property, whatever its
                // value.
                if (propertyName == "trace")
                {
                    provider.IsTraceOn = true;
                }
                // A value of y adds NotVoidable to the provider flags; AddProduct2 and
                // AddProductWithProvider start from these flags.
                if (propertyName == "isrollbackallowed" && row.PropertyValue.ToLower() == "y")
                {
                    provider.Flags |= ServiceProductFlags.NotVoidable;
                }
                // Only javascript and all are recognised. All combines KillSession with
                // Javascript, and any other value leaves the provider's default LogoutMethod.
                // Logoff tests each bit on its own.
                if (propertyName == "logoutmethod")
                {
                    if (row.PropertyValue.ToLower() == "javascript")
                    {
                        provider.LogoutMethod = LogoutMethod.Javascript;
                    }
                    if (row.PropertyValue.ToLower() == "all")
                    {
                        provider.LogoutMethod = LogoutMethod.KillSession | LogoutMethod.Javascript;
                    }
                }
                if (propertyName == "scripterrorssuppressed" && row.PropertyValue.ToLower() == "y")
                {
                    provider.ScriptErrorsSuppressed = true;
                }
            }
            // Pages and resources are built only after all property rows have been copied.
            provider.BuildPages();
            provider.BuildResources();
            return provider;
        }

        /// <summary>
        /// Tries the bytes first as any GDI+ image and then as an icon. If both fail it returns
        /// null, so an unreadable image in SetupCustomButton leaves the button without a custom
        /// image instead of throwing.
        /// </summary>
        public static Bitmap CreateBitmap(byte[] data)
        {
            try
            {
                return new Bitmap(new System.IO.MemoryStream(data));
            }
            catch (Exception)
            {
                try
                {
                    Icon icon = new Icon(new System.IO.MemoryStream(data));
                    return icon.ToBitmap();
                }
                catch (Exception)
                {
                }
            }
            return null;
        }
        
        /// <summary>
        /// Service GUID passed to every document facade Run call in this form.
        /// </summary>
        public const string ServiceID_BillPayment = "65855177-41EB-4685-B304-7E8DFF5C019D";
		/// <summary>
		/// Provider code the static constructor uses to load the shared API script settings.
		/// </summary>
		public const string WizardProviderID = "BILLPAYMENT_WIZARD";
		/// <summary>
		/// Shared by all instances; its APIJavaScript property is the script injected into every
		/// page.
		/// </summary>
		internal static ServiceProvider WizardAPIProvider = null;
        /// <summary>
        /// Sends the customer search request in SetCustomer and hands the response to onResponse.
        /// </summary>
        private RequestComponent messaging = new RequestComponent();
		/// <summary>
		/// Cached register. The code reads it through Pos everywhere except where it must test for
		/// "no register" without fetching one.
		/// </summary>
		private MelreVex.Wireless.Documents.Sales.ICashRegister pos;
		private ServiceProvider currentProvider;
		/// <summary>
		/// A new value for each form instance, passed to GetCashRegister, so each form asks for its
		/// register under its own session.
		/// </summary>
		private Guid SessionID = Guid.NewGuid();
		private string CashRegisterName;
		private string pervServiceCode = "";
		private BrowserCacheManager cacheManager;
		/// <summary>
		/// On popup forms, holds the URL the opener's page tried to open in a new window.
		/// </summary>
		public string popupUrl = "";
        /// <summary>
        /// On popup forms, the form whose page opened the popup.
        /// </summary>
        private RepairModuleForm parentWizardForm;
        /// <summary>
        /// True on forms created for a new-window request. Such forms skip the initial GoBack and
        /// provider navigation on load, and skip the logout steps on close.
        /// </summary>
        public bool IsPopupWindow;
        private string correctableError = "";
        /// <summary>
        /// Set while the script logout is waiting, so that a timer1 tick raised inside DoEvents
        /// switches the timer off instead of running page script.
        /// </summary>
        private bool logoffInProcess;

        private WirelessClient.Dialogs.WaitRequestDialog _waitRequestDialog;
        /// <summary>
        /// Objects handed to script by index. Entries are only appended or replaced, never removed,
        /// so an index stays valid for the life of the form.
        /// </summary>
        private List<object> vars = new List<object>();
        /// <summary>
        /// StringDictionary stores keys in lower case, so session variable names are
        /// case-insensitive.
        /// </summary>
        private System.Collections.Specialized.StringDictionary sessionVariables = new System.Collections.Specialized.StringDictionary();
        /// <summary>
        /// -1 means no bundle has been created yet; GetBundle creates one on first use.
        /// </summary>
        private int currentBundle = -1;
        private int lastOperationErrorCode;
        /// <summary>
        /// Static cache from plugin file path to loaded assembly, shared by every form instance.
        /// </summary>
        public static Dictionary<string, System.Reflection.Assembly> pluginsAssembles;

		/// <summary>
		/// Runs once before the class is first used. It creates the plugin cache and loads the
		/// wizard API provider. If that lookup throws, the type initializer fails and every later
		/// use of the class in the process fails with it.
		/// </summary>
		static RepairModuleForm()
		{
			WizardAPIProvider = null;
            pluginsAssembles = new Dictionary<string, System.Reflection.Assembly>();
            
            if (WizardAPIProvider == null)
            {
				WizardAPIProvider = FrmWizard.GetServiceProvider(WizardProviderID, "");
			}
		}
		/// <summary>
		/// Loads the repair provider before InitializeComponent so its caption can become the
		/// window title. The size comes from the repair service's WindowWidth and WindowHeight
		/// properties and falls back to 1550 by 820 for either one that is missing or not an
		/// integer; for example, WindowWidth 1280 with no WindowHeight gives 1280 by 820. Popups
		/// are built with this constructor and then have currentProvider replaced by the opener's.
		/// </summary>
		public RepairModuleForm()
		{
			currentProvider = GetServiceProvider(ApplicationProtocol.SERVICE_REPAIR, "");
			InitializeComponent();
			this.Text = currentProvider.Caption;
            // The icon is taken from the main application window, replacing the designer icon set
            // in InitializeComponent.
            this.Icon = ApplicationClient.ApplicationMainForm.Icon;
			// Cache manager built from the local application data folder and two fixed names;
			// DownloadFile hands file lists to it.
			cacheManager = new BrowserCacheManager(System.Environment.SpecialFolder.LocalApplicationData, "WirelessStandard", "Integration");
			this.StartPosition = FormStartPosition.CenterScreen;
			// The toolbar starts hidden; page script can show it with SetToolBarVisible.
			SetToolBarVisible(false);
            string wind_wWidth = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_REPAIR, "WindowWidth");
            string wind_wheight = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_REPAIR, "WindowHeight");
            int parsedValue = 0;

            this.Width = (Int32.TryParse(wind_wWidth, out parsedValue)) ? Int32.Parse(wind_wWidth) : 1550;
            this.Height = (Int32.TryParse(wind_wheight, out parsedValue)) ? Int32.Parse(wind_wheight) : 820;
		}

		/// <summary>
		/// Same setup as the parameterless constructor, except that the form becomes an MDI child
		/// of the given client window before InitializeComponent runs. Its close then also goes
		/// through the MdiFormClosing branch of FormClosing.
		/// </summary>
		public RepairModuleForm(ApplicationClient applicationClient)
		{
			currentProvider = GetServiceProvider(ApplicationProtocol.SERVICE_REPAIR, "");
            MdiParent = applicationClient;
			InitializeComponent();

			this.Text = currentProvider.Caption;
            this.Icon = ApplicationClient.ApplicationMainForm.Icon;
			cacheManager = new BrowserCacheManager(System.Environment.SpecialFolder.LocalApplicationData, "WirelessStandard", "Integration");
			this.StartPosition = FormStartPosition.CenterScreen;
			SetToolBarVisible(false);

            string wind_wWidth = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_REPAIR, "WindowWidth");
            string wind_wheight = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_REPAIR, "WindowHeight");
            int parsedValue = 0;

            this.Width = (Int32.TryParse(wind_wWidth, out parsedValue)) ? Int32.Parse(wind_wWidth) : 1550;
            this.Height = (Int32.TryParse(wind_wheight, out parsedValue)) ? Int32.Parse(wind_wheight) : 820;

        }

        #region Toolbar button methods

        /// <summary>
        /// Opens the URL with the system's default handler. Relative URLs, malformed text and
        /// schemes other than http and https all end in an error box instead of an exception to the
        /// caller.
        /// </summary>
        public void StartBrowserInstance(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                if (!IsWebUri(uri))
                {
                    throw new ArgumentException(string.Format("Unsupported URL scheme [{0}].", uri.Scheme));
                }
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message); 
            }
        }

        /// <summary>
        /// Same check as StartBrowserInstance, but starts iexplore.exe with the URL in quotes so
        /// that a URL with spaces stays one argument.
        /// </summary>
        public void StartIEInstance(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                if (!IsWebUri(uri))
                {
                    throw new ArgumentException(string.Format("Unsupported URL scheme [{0}].", uri.Scheme));
                }
                System.Diagnostics.Process.Start("iexplore.exe", "\"" + uri.AbsoluteUri + "\"");
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private static bool IsWebUri(Uri uri)
        {
            return uri.IsAbsoluteUri &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        public void HideForm()
        {
            Hide();
        }

        public void CloseForm()
        {
            Close();
        }

        #endregion

        #region CashRegister methods

        /// <summary>
        /// Drops any cached register and its handlers. Then, only if the register state is Open, it
        /// fetches a register through Pos, opens it in Sale mode, restores it from minimized and
        /// brings its document forward before attaching the handlers again. When the register is
        /// not open it returns with pos null and no handlers attached.
        /// </summary>
        public void OpenNewCashRegister()
        {
            if (pos != null)
            {
                // Handlers are detached before the reference is cleared, so the old register no
                // longer calls back into this form.
                Pos.DocumentFinishWork -= Pos_DocumentFinishWork;
                Pos.TransactionCompleted -= Pos_TransactionCompleted;
            }
            pos = null;
            if (!IsCashRegisterOpen())
                return;

            Pos.Open(CashRegisterModeType.Sale);
            Pos.Open(CashRegisterModeType.Sale);
            // The register is taken to be a CashRegisterForm; the cast throws for any other
            // ICashRegister implementation.
            var cashRegisterForm = (CashRegisterForm)Pos;
            if (cashRegisterForm.WindowState == FormWindowState.Minimized)
            {
                cashRegisterForm.WindowState = FormWindowState.Normal;
            }
            Pos.ShowDocument();
            Pos.ActivateDocument();
            // Handlers are attached only after the document is shown. Every place that clears pos
            // detaches these two first.
            Pos.DocumentFinishWork += Pos_DocumentFinishWork;
            Pos.TransactionCompleted += Pos_TransactionCompleted;
        }

        /// <summary>
        /// Tells the page through WS_OnDocumentFinishWork, then releases the register and returns
        /// focus to this form.
        /// </summary>
        void Pos_DocumentFinishWork(object sender, EventArgs e)
        {
            browser.Document.InvokeScript("WS_OnDocumentFinishWork");
            ClearCashRegister();
            ActivateForm();
        }

        /// <summary>
        /// Reports the saved receipt to the page through WS_OnDocumentSaved only when the tender
        /// has a sale slip with a positive ReceiptID. Then it detaches and forgets the register,
        /// which lets FormClosing close the form again.
        /// </summary>
        void Pos_TransactionCompleted(object sender, EventArgs e)
        {
            ICashRegisterTender ts = ((CashRegisterForm)Pos).cashRegisterTender;
            if (ts != null && ts.SaleSlip != null && ts.SaleSlip.ReceiptID > 0)
            {
                browser.Document.InvokeScript("WS_OnDocumentSaved", new object[] { ts.SaleSlip.ReceiptID });
            }
            if (pos != null)
            {
                Pos.DocumentFinishWork -= Pos_DocumentFinishWork;
                Pos.TransactionCompleted -= Pos_TransactionCompleted;
                pos = null;
            }
            ActivateForm();
        }

        /// <summary>
        /// The register's product grid as an UltraGrid, or null if it is some other control; the
        /// AddProduct methods index it without checking.
        /// </summary>
        private UltraGrid PosGrid
        {
            get
            {
                return Pos.GetProductGrid() as UltraGrid;
            }
        }


        public void ActivateForm()
        {
            Activate();
        }

        /// <summary>
        /// Goes through Pos, so it fetches a register when none is cached, and it is false only
        /// when GetCashRegister returns null.
        /// </summary>
        public bool CheckCashRegister()
        {
            return Pos != null;
        }

        public bool AreAnyProducts()
        {
            return Pos.AreAnyProducts();
        }

        /// <summary>
        /// Fetches the register lazily with this form's SessionID. A null result is not cached, so
        /// every access tries the fetch again.
        /// </summary>
        private MelreVex.Wireless.Documents.Sales.ICashRegister Pos
        {
            get
            {
                if (pos == null)
                {
                    pos = CashRegisterProcessComponent.GetCashRegister(SessionID, true, false);
                }
                return pos;
            }
        }

        /// <summary>
        /// Asks the register component for the shared register state without touching the cached
        /// register.
        /// </summary>
        public bool IsCashRegisterOpen()
        {
            return CashRegisterProcessComponent.RegisterStateType.Open == CashRegisterProcessComponent.GetCashState(false);
        }

        /// <summary>
        /// Unlike OpenNewCashRegister, this only detaches and forgets; the register window itself
        /// is left as it is.
        /// </summary>
        public void ClearCashRegister()
        {
            if (pos != null)
            {
                Pos.DocumentFinishWork -= Pos_DocumentFinishWork;
                Pos.TransactionCompleted -= Pos_TransactionCompleted;
                pos = null;
            }
        }

        /// <summary>
        /// Each mode query and setter below goes through Pos, so calling any of them with no cached
        /// register fetches one first.
        /// </summary>
        public bool IsSaleMode()
        {
            return Pos.Mode == CashRegisterModeType.Sale;
        }

        public bool IsExchangeMode()
        {
            return Pos.Mode == CashRegisterModeType.Exchange;
        }

        public bool IsReturnMode()
        {
            return Pos.Mode == CashRegisterModeType.Return;
        }

        public void SetReturnMode()
        {
            Pos.Mode = CashRegisterModeType.Return;
        }
        public void SetExchangeMode()
        {
            Pos.Mode = CashRegisterModeType.Exchange;
        }

        public void SetSaleMode()
        {
            Pos.Mode = CashRegisterModeType.Sale;
        }

        public bool IsFRU()
        {
            return Pos.IsFRU;
        }

        public bool ReturnHasItemFromReceipt()
        {
            return Pos.ReturnHasItemFromReceipt;
        }

        #endregion

        public string GetPrevServiceCode()
        {
            return pervServiceCode;
        }

        /// <summary>
        /// Empty string when no provider is set; LookupCustomer2 compares it with one provider
        /// code.
        /// </summary>
        public string CurrentServiceCode
        {
            get { return (currentProvider != null) ? currentProvider.Code : string.Empty; }
        }

        /// <summary>
        /// Overload for callers with no receipt; it records -1 as the receipt ID.
        /// </summary>
        public void Log(string serviceCode, string source, int operationId, string transId, int resultType, string xmlContent)
        {
            Log(serviceCode, source, operationId, -1, transId, resultType, xmlContent);
        }

        #region MessageBox methods

        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowWarning(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the answer as text for script: Yes, No or Cancel. Closing the box with its close
        /// button counts as Cancel.
        /// </summary>
        public string ShowYesNoCancel(string message)
        {
            DialogResult dlgResult = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (dlgResult == DialogResult.Yes) return "Yes";
            if (dlgResult == DialogResult.No) return "No";
            return "Cancel";
        }

        public string ShowYesNo(string message)
        {
            DialogResult dlgResult = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dlgResult == DialogResult.Yes) return "Yes";
            if (dlgResult == DialogResult.No) return "No";
            return "Cancel";
        }

        /// <summary>
        /// Anything but OK, including closing the box, returns Cancel.
        /// </summary>
        public string ShowOKCancel(string message)
        {
            DialogResult dlgResult = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (dlgResult == DialogResult.OK) return "OK";
            return "Cancel";
        }

        #endregion

        #region Waiting box

        /// <summary>
        /// Creates the wait dialog on first use and reuses it until HideWaitingBox. It is shown
        /// modeless, so the caller keeps running while it is up.
        /// </summary>
        public void ShowWaitingBox()
        {
            if (_waitRequestDialog == null)
            {
                _waitRequestDialog = new WirelessClient.Dialogs.WaitRequestDialog();
            }
            _waitRequestDialog.Show();
        }

        /// <summary>
        /// Closing a modeless form disposes it, so the field is cleared and the next ShowWaitingBox
        /// builds a new dialog.
        /// </summary>
        public void HideWaitingBox()
        {
            if (_waitRequestDialog != null)
            {
                _waitRequestDialog.Close();
                _waitRequestDialog = null;
            }
        }


        #endregion

        public string GetCurrentLanguage()
        {
            return LocalizationUtil.GetSelectedLanguageCode();
        }

        /// <summary>
        /// The picture box's Enabled flag doubles as the stored busy state, so the image is swapped
        /// only when that state changes, not on every timer2 tick.
        /// </summary>
        private void SetProcessIndicator(bool value)
        {
            if (value == pictureBox1.Enabled)
                return;
            pictureBox1.Enabled = value;
            pictureBox1.Image = value ? Properties.Resources.process2 : Properties.Resources.web;
        }

        #region LastOperationErrorCode Property

        /// <summary>
        /// Plain storage that page script can set and read back between calls.
        /// </summary>
        public int LastOperationErrorCode
        {
            get { return lastOperationErrorCode; }
            set { lastOperationErrorCode = value; }
        }

        #endregion

        #region CorrectableError Property

        public string CorrectableError
        {
            get { return correctableError; }
            set { correctableError = value; }
        }

        #endregion


        #region Certificates
        /// <summary>
        /// Opens the named store at the given location, searches it with the given find type and
        /// value, and registers the first match in the variable list so script can refer to it by
        /// VariableID. The location and find type are enum member names such as CurrentUser and
        /// FindByThumbprint; an unknown name makes Enum.Parse throw. Only currently valid
        /// certificates match. Any error, including no match, is traced and null is returned.
        /// </summary>
        public WSCertificate FindCertificate(string storeName, string storeLocation, string findType, string findValue)
        {
            try
            {
                System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(storeName,
                System.Enum.Parse(typeof(System.Security.Cryptography.X509Certificates.StoreLocation), storeLocation)
                as System.Security.Cryptography.X509Certificates.StoreLocation?
                ?? System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
               

                // OpenExistingOnly makes a store that does not exist an error instead of creating
                // it.
                store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);

                System.Security.Cryptography.X509Certificates.X509Certificate2Collection col = store.Certificates.Find(
                    System.Enum.Parse(typeof(System.Security.Cryptography.X509Certificates.X509FindType), findType) as System.Security.Cryptography.X509Certificates.X509FindType?
                    ?? System.Security.Cryptography.X509Certificates.X509FindType.FindBySubjectName, 
                    findValue, true);
                store.Close();

                if (col.Count == 0)
                {
                    throw new Exception("Cannot find certificate.");
                }
                WSCertificate certWS = GetCertificateInfo(col[0]);
                certWS.VariableID = AddVariable(col[0]);
                return certWS;
            }
            catch (Exception ex)
            {
                Trace("FindCertificate error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads a certificate file and opens it with the password, registers the certificate as a
        /// variable and returns its summary. On any error the message is traced and null is
        /// returned.
        /// </summary>
        public WSCertificate LoadCertificate(string fileName, string password)
        {
            try
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(System.IO.File.ReadAllBytes(fileName), password);
                WSCertificate certWS = GetCertificateInfo(cert);
                certWS.VariableID = AddVariable(cert);
                return certWS;
            }
            catch (Exception ex)
            {
                Trace("FindCertificate error:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Copies the certificate's display fields into a WSCertificate; VariableID is left for the
        /// caller to fill in.
        /// </summary>
        public WSCertificate GetCertificateInfo(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            try
            {
                return new WSCertificate
                        {
                            FriendlyName = cert.FriendlyName,
                            HasPrivateKey = cert.HasPrivateKey,
                            Issuer = cert.Issuer,
                            NotAfter = cert.NotAfter,
                            NotBefore = cert.NotBefore,
                            SerialNumber = cert.SerialNumber,
                            Subject = cert.Subject,
                            Thumbprint = cert.Thumbprint,
                        };
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
        }

        #endregion

        #region Security 

        /// <summary>
        /// True only when the client's permission lookup for the signature returns Accessible.
        /// </summary>
        public bool IsAccessAllowed(string signature)
        {
            return (ApplicationClient.ItemPermission(signature) == Accessible.Accessible);
        }

        #endregion

        #region Plugin Loader and External Service Caller

        /// <summary>
        /// Hands this form, its provider, its register and its own callback methods to the static
        /// loader. Reading Pos here fetches a register if none is cached.
        /// </summary>
        public object LoadPlugin(string filePath, string className, bool reload)
        {
            return LoadPlugin(filePath, className, reload, currentProvider, this, Pos, CallExternalService,
                OnPluginSaveLog, OnPluginTrace, OnPluginExecScript);
        }

        /// <summary>
        /// Fetches the plugin assembly as bytes from the integration service, loads it once per
        /// file path, and creates className. The constructor must take the provider code, provider
        /// properties, the form, the register and the four callbacks, in that order. Setting reload
        /// clears the cache for every plugin, not only this path. Failures, including an unknown
        /// class name or no matching constructor, show an error box and return null.
        /// </summary>
        public static object LoadPlugin(string filePath, string className, bool reload, ServiceProvider currentProvider, RepairModuleForm wizard, ICashRegister pos, 
                                        ValnoLia.Modules.Contract.Plugin.CallExtServiceHandler execCommand, ValnoLia.Modules.Contract.Plugin.SaveLogHandler saveLog, 
                                        ValnoLia.Modules.Contract.Plugin.TraceHandler trace, ValnoLia.Modules.Contract.Plugin.ExecScriptHandler execScript)
        {
              try
            {
                System.Reflection.Assembly ass = null;

                if (reload)
                {
                    pluginsAssembles.Clear();
                }

                if (!pluginsAssembles.ContainsKey(filePath))
                {

                    // Loading from bytes gives a new assembly each time, so a path reloaded after
                    // a cache clear yields a second copy of the plugin's types.
                    ass = System.Reflection.Assembly.Load(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService>().ServiceOperation<byte[]>(o => o.LoadPlugin(filePath)));
                    pluginsAssembles.Add(filePath, ass);
                }
                else ass = pluginsAssembles[filePath];

                Type classType = ass.GetType(className);
                return Activator.CreateInstance(classType, currentProvider.Code, currentProvider.properties, wizard, pos, execCommand, saveLog, trace, execScript);
            }
            catch (Exception ex)
            {
                RepairModuleForm.ShowErrorSt(ex.Message);
                return null;
            }
        }

       /// <summary>
       /// Marshals the script call to the browser's UI thread and waits for it, so a plugin may
       /// call this from another thread. The args array is passed on as the script arguments.
       /// </summary>
       public void OnPluginExecScript(string serviceCode, string function, params object[] args)
        {
           browser.Invoke(new InvokeScript(InvokeScript), new object[] { function, args });   
        }


        /// <summary>
        /// Does nothing while no document is loaded.
        /// </summary>
        public void InvokeScript(string fName, params object[] arg)
        {
            if (browser.Document != null)
                browser.Document.InvokeScript(fName, arg);
        }
       public void OnPluginTrace(string serviceCode, string content)
        {
            Trace(content);
        }

       public void OnPluginSaveLog(string serviceCode, string source, int operationId, int receiptid, string transId, int resultType, string content)
        {
            Log(serviceCode, source, operationId, receiptid, transId, resultType, content);
        }

        /// <summary>
        /// Sends one ExtWebServiceCallCommand for the given service code. It carries location,
        /// register, user, the parameters, the local time as yyyyMMddHHmmss and the local UTC
        /// offset in hours. With no response row it returns an empty string. Error text is shown in
        /// an ownerless box, with a prefix for external errors, and the row's Result is still
        /// returned after the error.
        /// </summary>
        public string CallExternalService(string serviceCode, string paramName, string callParams)
        {
            LocationItem loc = GetCurrentLocation();
            ValnoLia.Documents.Client.Common.DocumentFacade f = DocumentFacadeFactory.CreateDocumentFacade();
            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall paramIn = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();

            DateTime now = DateTime.Now;
            // Offset in decimal hours: at UTC-05:30, Hours is -5 and Minutes is -30, so the value
            // is -5 + -30/60 = -5.5.
            TimeSpan localUTCOffset = now - now.ToUniversalTime();
            decimal utcOffsetHours = localUTCOffset.Hours + localUTCOffset.Minutes / 60m;

            paramIn.DataSetName = "ExtWebServiceCallCommand";
            paramIn.CallParams.AddCallParamsRow(
                serviceCode, paramName, loc.ID, Config.CRRN, GetCurrentUserName(), 
                callParams, DateTime.Now.ToString("yyyyMMddHHmmss"), utcOffsetHours);

            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall paramOut =
                f.Run(ServiceID_BillPayment, paramIn) as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall;
            if (paramOut == null || paramOut.CallResponse.Rows.Count == 0) return "";
            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall.CallResponseRow resp = paramOut.CallResponse[0];
            // ErrorDescription is preferred; ErrorCode is shown only when there is no description.
            if (resp.ErrorCode.Length > 0 || resp.ErrorDescription.Length > 0)
            {
                string prefix = (resp.IsExternalError) ? "External Service Error: " : "";
                if (resp.ErrorDescription.Length > 0)
                {
                    ShowErrorSt(prefix + resp.ErrorDescription);
                }
                else
                {
                    ShowErrorSt(prefix + resp.ErrorCode);
                }
            }
            return paramOut.CallResponse[0].Result;
        }

        /// <summary>
        /// Same call for the current provider's code, except that errors are shown in boxes owned
        /// by this form.
        /// </summary>
        public string CallExternalService(string paramName, string callParams)
        {
            LocationItem loc = GetCurrentLocation();
            ValnoLia.Documents.Client.Common.DocumentFacade f = DocumentFacadeFactory.CreateDocumentFacade();
            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall paramIn = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();
            DateTime now = DateTime.Now;
            TimeSpan localUTCOffset = now - now.ToUniversalTime();
            decimal utcOffsetHours = localUTCOffset.Hours + localUTCOffset.Minutes / 60m;

            paramIn.DataSetName = "ExtWebServiceCallCommand";
            paramIn.CallParams.AddCallParamsRow(
              currentProvider.Code, paramName, loc.ID, Config.CRRN, GetCurrentUserName(), callParams,
              DateTime.Now.ToString("yyyyMMddHHmmss"), utcOffsetHours);

            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall paramOut =
                f.Run(ServiceID_BillPayment, paramIn) as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall;
            if (paramOut == null || paramOut.CallResponse.Rows.Count == 0) return "";
            ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall.CallResponseRow resp = paramOut.CallResponse[0];
            if (resp.ErrorCode.Length > 0 || resp.ErrorDescription.Length > 0)
            {
                string prefix = (resp.IsExternalError) ? "External Service Error: " : "";
                if (resp.ErrorDescription.Length > 0)
                {
                    ShowError(prefix + resp.ErrorDescription);
                }
                else
                {
                    ShowError(prefix + resp.ErrorCode);
                }
            }
            return paramOut.CallResponse[0].Result;

        }

        #endregion

        #region Variables

        /// <summary>
        /// A GUID's 16 bytes encode to 24 Base64 characters ending in ==. The first 20 are kept,
        /// and they can include + and /.
        /// </summary>
        public string GetUniqueID()
        {
            return Convert.ToBase64String(System.Guid.NewGuid().ToByteArray(), Base64FormattingOptions.None).Substring(0, 20);
        }

        /// <summary>
        /// Debug mode means the tools panel is showing; the same panel gates Trace output.
        /// </summary>
        public bool IsDebugMode()
        {
            return pnTools.Visible;
        }

        /// <summary>
        /// Sleeps the calling thread. Called from page script, that is the UI thread, so the form
        /// neither repaints nor responds during the delay.
        /// </summary>
        public void Wait(int delay)
        {
            Thread.Sleep(delay);
        }

        #endregion

        #region Custom Toolbar Button Methods

        /// <summary>
        /// The designer defines custom tools btCustomButton1 to btCustomButton5, so IDs 1 to 5 have
        /// buttons.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ButtonTool GetCustomButton(int buttonId)
        {
            string customKey = "btCustomButton" + buttonId.ToString();
            return tbMainToolbar.Toolbars["MainBar"].Tools[customKey] as ButtonTool;
        }

        /// <summary>
        /// Sets the caption, an optional tooltip and an image, and stores the script function name
        /// in Tag; tbMainToolbar_ToolClick calls that function on click. An empty toolTip keeps the
        /// previous tip. imageData must be Base64: invalid text throws FormatException, while valid
        /// bytes that are not an image leave no custom image.
        /// </summary>
        public void SetupCustomButton(int buttonId, string caption, string toolTip, string callbackHandler, string imageData)
        {
            ButtonTool tool = GetCustomButton(buttonId);
            if (tool == null)
            {
                Trace("Error: cannot find custom button.");
                return;
            }
            tool.SharedProps.Caption = caption;
            if (toolTip != null && toolTip.Length > 0)
                tool.SharedProps.ToolTipText = toolTip;
            tool.CustomizedImage = CreateBitmap(Convert.FromBase64String(imageData));
            tool.Tag = callbackHandler;
        }

        public void SetCustomButtonVisible(int buttonId, bool value)
        {
            ButtonTool tool = GetCustomButton(buttonId);
            if (tool == null)
            {
                Trace("Error: cannot find custom button.");
                return;
            }
            tool.SharedProps.Visible = value;
        }

        public void SetCustomButtonEnable(int buttonId, bool value)
        {
            ButtonTool tool = GetCustomButton(buttonId);
            if (tool == null)
            {
                Trace("Error: cannot find custom button.");
                return;
            }
            tool.SharedProps.Enabled = value;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Reads Pos, so it may fetch a register first. It is true only when the register is a Form
        /// whose window handle exists.
        /// </summary>
        public bool IsCashRegisterFormAlive
        {
            get 
            { 
                Form form = Pos as Form;
                return (form != null && form.IsHandleCreated);
            }
        }


        /// <summary>
        /// Appends the object and returns its index; for example, the third object added gets index
        /// 2. The same object can be added more than once under different indexes.
        /// </summary>
        public int AddVariable(object value)
        {
            vars.Add(value);
            return vars.Count - 1;
        }

        /// <summary>
        /// Replaces an entry in place; an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetVariable(int index, object value)
        {
            vars[index] = value;
        }

        /// <summary>
        /// An index at or past the end gives null instead of throwing; a negative index still
        /// throws.
        /// </summary>
        public object GetVariable(int index)
        {
            if (index >= vars.Count)
            {
                return null;
            }
            return vars[index];
        }

        /// <summary>
        /// An index at or past the end counts as null.
        /// </summary>
        public bool IsVariableNull(int index)
        {
            if (index >= vars.Count)
            {
                return true;
            }
            return vars[index] == null;
        }

        #endregion

        #region Session Variables

        /// <summary>
        /// Adds or overwrites. Because StringDictionary lowercases keys, Name and name refer to the
        /// same entry.
        /// </summary>
        public void AddSessionVariable(string varName, string varValue)
        {
            if (sessionVariables.ContainsKey(varName))
            {
                sessionVariables[varName] = varValue;
            }
            else
            {
                sessionVariables.Add(varName, varValue); 
            }
        }

        /// <summary>
        /// Returns null both for a name that is not stored and for one stored with a null value.
        /// </summary>
        public string GetSessionVariable(string varName)
        {
            if (sessionVariables.ContainsKey(varName))
            {
                return sessionVariables[varName];
            }
            return null;
        }


        #endregion

        #region Sale Items

        /// <summary>
        /// Copies a register customer into the script-facing customer, turning null address, middle
        /// initial, SSN, phone and referral fields into empty strings. CustomerID is copied only
        /// when positive, so zero or a negative ID leaves the target's ID as it was. A failure
        /// while reading ReferralID falls back to an empty string.
        /// </summary>
        private void AssignCustomerProperties(ValnoLia.Client.Modules.BillPayment.Customer customer, Customer cust)
        {
            if (cust.CustomerID > 0) customer.CustomerID = cust.CustomerID;

            customer.AccountType = Convert.ToString(cust.AccountType);
            customer.AddressCity = cust.AddressCity == null ? string.Empty : cust.AddressCity.ToString();
            customer.AddressState = cust.AddressState == null ? string.Empty : cust.AddressState.ToString();
            customer.AddressStreetOne = cust.AddressStreetOne == null ? string.Empty : cust.AddressStreetOne.ToString();
            customer.AddressStreetTwo = cust.AddressStreetTwo == null ? string.Empty : cust.AddressStreetTwo.ToString();
            customer.AddressZip = cust.AddressZip == null ? string.Empty : cust.AddressZip.ToString();
        
            customer.CompanyName = cust.CompanyName;
            customer.DisplayName = cust.DisplayName;
            customer.DOB = cust.DOB;
            customer.DriverLicenseNumber = cust.DriverLicenseNumber;
            customer.DriverLicenseState = cust.DriverLicenseState;
            customer.Email = cust.Email;
            customer.Fax = cust.Fax;
            customer.FirstName = Convert.ToString(cust.FirstName);
            customer.MI = cust.MI == null ? string.Empty : cust.MI.ToString();
            customer.Notes = cust.Notes;
            customer.SSN = cust.SSN == null ? string.Empty : cust.SSN.ToString();
            customer.WorkPhone = cust.WorkPhone;
            customer.LastName = Convert.ToString(cust.LastName);
            customer.PrimaryPhone = cust.PrimaryPhone == null ? string.Empty : cust.PrimaryPhone.ToString();
            customer.ReferenceNumber = cust.ReferenceNumber;

            try
            {
                customer.ReferralID = cust.ReferralID == null ? string.Empty : cust.ReferralID.ToString() ;
            }
            catch (Exception)
            {
                customer.ReferralID = "";
            }
        }

        /// <summary>
        /// Copies a script customer into a register customer, including shipping address, credit
        /// limit and D&amp;B fields that the opposite direction does not carry. Each call with a
        /// non-empty PAN appends one PreCashAccountNumbers entry to the target.
        /// </summary>
        private void AssignCustomerProperties(Customer customer, ValnoLia.Client.Modules.BillPayment.Customer cust)
        {
            if (cust.CustomerID > 0) customer.CustomerID = cust.CustomerID;
            customer.AccountType = cust.AccountType;
            customer.AddressCity = Convert.ToString(cust.AddressCity);
            customer.AddressState = Convert.ToString(cust.AddressState);
            customer.AddressStreetOne = Convert.ToString(cust.AddressStreetOne);
            customer.AddressStreetTwo = Convert.ToString(cust.AddressStreetTwo);
            customer.AddressZip = Convert.ToString(cust.AddressZip);
            customer.ShippingAddressCity = Convert.ToString(cust.ShippingAddressCity);
            customer.ShippingAddressState = Convert.ToString(cust.ShippingAddressState);
            customer.ShippingAddressStreetOne = Convert.ToString(cust.ShippingAddressStreetOne);
            customer.ShippingAddressStreetTwo = Convert.ToString(cust.ShippingAddressStreetTwo);
            customer.ShippingAddressZip = Convert.ToString(cust.ShippingAddressZip);
            customer.CompanyName = cust.CompanyName;
            customer.CreditLimit = cust.CreditLimit;
            customer.DandBNumber = Convert.ToString(cust.DandBNumber);
            customer.DOB = cust.DOB;
            customer.DriverLicenseNumber = Convert.ToString(cust.DriverLicenseNumber);
            customer.DriverLicenseState = Convert.ToString(cust.DriverLicenseState);
            customer.Email = Convert.ToString(cust.Email);
            customer.Fax = Convert.ToString(cust.Fax);
            customer.FirstName = cust.FirstName;
            customer.MI = Convert.ToString(cust.MI);
            customer.Notes = Convert.ToString(cust.Notes);
            customer.SSN = Convert.ToString(cust.SSN);
            customer.WorkPhone = Convert.ToString(cust.WorkPhone);
            customer.LastName = cust.LastName;
            customer.PrimaryPhone = cust.PrimaryPhone;
            customer.ReferenceNumber = cust.ReferenceNumber;

            if (!string.IsNullOrEmpty(cust.PAN))
            {
                PreCashAccountNumbers pan = new PreCashAccountNumbers();
                pan.Number = cust.PAN;
                customer.PreCashAccountNumbers.Add(pan);
            }

        }

        /// <summary>
        /// Returns null when the register has no customer. Otherwise it registers the register's
        /// customer object as a variable and returns a script copy whose indexId points at that
        /// object.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Customer GetCurrentCustomer()
        {
            Customer cust = Pos.Customer;
            if (cust == null)
                return null;
            ValnoLia.Client.Modules.BillPayment.Customer customer = new ValnoLia.Client.Modules.BillPayment.Customer();
            customer.indexId = AddVariable(cust);
            AssignCustomerProperties(customer, cust);
            return customer;
        }

        /// <summary>
        /// Searches through the register by name and phone. The result is registered and copied as
        /// in GetCurrentCustomer, or null is returned when the lookup finds nothing.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Customer LookupCustomer(string firstName, string lastName, string primaryPhone)
        {
            Customer cust = Pos.LookupCustomer(this, firstName, lastName, primaryPhone);
            if (cust == null)
                return null;
            ValnoLia.Client.Modules.BillPayment.Customer customer = new ValnoLia.Client.Modules.BillPayment.Customer();

            customer.indexId = AddVariable(cust);
            customer.Serialize();
            AssignCustomerProperties(customer, cust);
            customer.Serialize();
            return customer;
        }

        /// <summary>
        /// Registers the new script customer itself, giving script an empty customer with its own
        /// slot, which LookupCustomer2 can later overwrite with the register customer it finds.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Customer GetCustomerObject()
        {
            ValnoLia.Client.Modules.BillPayment.Customer customer = new ValnoLia.Client.Modules.BillPayment.Customer();
            customer.indexId = AddVariable(customer);
            return customer;
        }

        /// <summary>
        /// Takes a serialized script customer, maps it to a register customer and runs the register
        /// lookup, passing true only for the BILLPAYMENT_EPAYSS provider. On a match, the variable
        /// slot at the incoming indexId is replaced with the found customer, and the found values,
        /// including its ID, are copied back into the returned object. Null means no match.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Customer LookupCustomer2(string sCustomer)
        {
            ValnoLia.Client.Modules.BillPayment.Customer cust = ValnoLia.Client.Modules.BillPayment.Customer.DeSerialize(sCustomer);
            Customer customer = new Customer();
            AssignCustomerProperties(customer, cust);
            bool fixup = false;
            // An empty phone is sent as * for the lookup and cleared again on the result, so the
            // caller gets back the empty phone it sent.
            if (string.IsNullOrEmpty(cust.PrimaryPhone))
            {
                customer.PrimaryPhone = "*";
                fixup = true;
            }
            customer = Pos.LookupCustomer(this, customer, CurrentServiceCode == "BILLPAYMENT_EPAYSS");
            if (customer != null)
            {
                if (fixup) customer.PrimaryPhone = "";
                SetVariable(cust.indexId, customer);
                AssignCustomerProperties(cust, customer);
                cust.CustomerID = customer.CustomerID;
                return cust;
            }
            return null;
        }


        /// <summary>
        /// Makes sure a register exists, then sends an spFindCustomer request for CUSTOMER_ID in
        /// the active store; onResponse applies the result to the register.
        /// </summary>
        public void SetCustomer(int customerId)
        {
            if (!IsCashRegisterFormAlive)
            {
                OpenNewCashRegister();
            }

            RequestMessage reqMsg = new RequestMessage("sp_execute", "spFindCustomer");
            reqMsg.addParameter("FieldName", "CUSTOMER_ID");
            reqMsg.addParameter("FieldValue", customerId);
            reqMsg.addParameter("ActiveStoreID", ApplicationClient.GetCurrentStoreIdentity());
            reqMsg.addReturnTable("customers");
            // The communication manager leaves multi-threaded mode for this one request and
            // returns to it after SendRequest.
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
            messaging.SendRequest(new RequestComponent.OnResponseFunctionPointer(onResponse), reqMsg.ToString());
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = true;
        }

        /// <summary>
        /// Parses the response into a data set: the first cell of table 1 holds the match count,
        /// and the customers table holds the rows. When the count is above zero, the first customer
        /// row becomes a register customer through AccountsManager.CreateCustomerFrom, found by
        /// reflection, and is set on the register. Responses rejected by TryResponse are ignored,
        /// and any error goes to the workspace exception handler.
        /// </summary>
        public void onResponse(string response)
        {
                try
                {
                    if (messaging.TryResponse(response))
                    {
                        try
                        {
                            ResponseMessage prMsg = ResponseMessage.RestoreObject(response);
                            System.Data.DataSet ds = new System.Data.DataSet();
                            ds.ReadXml(new System.IO.StringReader(prMsg.Data));
                            // With a single table there is no count, so found stays 0 and nothing
                            // is applied. A count cell of 2 still applies only the first row.
                            string found = "0";
                            if (ds.Tables.Count > 1)
                            {
                                found = ds.Tables[1].Rows[0].ItemArray[0].ToString();
                            }
                            if (Int32.Parse(found) > 0)
                            {
                                // The type is found by its assembly-qualified name at run time; if
                                // the type or method cannot be found, the call throws into the
                                // handler below.
                                Customer customer = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary")
                                    .GetMethod("CreateCustomerFrom", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)
                               .Invoke(null, new object[] { ds.Tables["customers"].Rows[0] }) as Customer;
                                Pos.SetCustomerRemote(customer, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
                }
        }


        /// <summary>
        /// Starts a new bundle on the register and remembers its ID for GetBundle.
        /// </summary>
        public int AddBundle()
        {
            currentBundle = Pos.NewBundle();
            return currentBundle;
        }

        /// <summary>
        /// Creates the first bundle lazily; after that it returns the last bundle made by
        /// AddBundle.
        /// </summary>
        public int GetBundle()
        {
            if (currentBundle == -1)
            {
                AddBundle();
            }
            return currentBundle;
        }

        /// <summary>
        /// Adds one unit of the catalog product with ID 995 into the given bundle, priced at the
        /// deposit amount and using the catalog's description, types, tax code, minimum price and
        /// cost. Errors from the register lookup itself reach the caller. A null product fails
        /// inside the try and goes to the workspace handler, as do AddProduct errors. EndUpdate
        /// always follows BeginUpdate.
        /// </summary>
        public void AddDeposit(decimal deposit, int bundleId)
        {
            ValnoLia.Client.Modules.BillPayment.Product prod = LookupProduct(995);
            
            try
            {
                Pos.BeginUpdate();

                Pos.AddProduct(prod.ProductID,
                                bundleId,
                                prod.Description,
                                1,
                                deposit,
                                prod.InventoryType,
                                prod.SystemCategory,
                                prod.TaxCode,
                                null, null,
                                prod.MinPrice,
                                prod.ProductCost);
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Pos.EndUpdate();
            }
        }

        /// <summary>
        /// Looks up by product ID, registers the catalog ProductDescription as a variable and
        /// returns a script copy pointing at it. AddProduct2 and its sibling methods later fetch
        /// that object back by indexId.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product LookupProduct(int productId)
        {
            ProductDescription prod = Pos.LookupProduct(productId);
            if (prod == null)
                return null;
            ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
            product.indexId = AddVariable(prod);
            AssingProductProperties(product, prod);
            return product;
        }

        /// <summary>
        /// Same as LookupProduct, but looks the product up by SKU.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product LookupProductSKU(string productSKU)
        {
            ProductDescription prod = Pos.LookupProduct(productSKU);
            if (prod == null)
                return null;
            ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
            product.indexId = AddVariable(prod);
            AssingProductProperties(product, prod);
            return product;
        }

        /// <summary>
        /// Same as LookupProductSKU, but uses the register's first-match SKU lookup.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product LookupFirstProductSKU(string productSKU)
        {
            ProductDescription prod = Pos.LookupFirstProduct(productSKU);
            if (prod == null)
                return null;
            ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
            product.indexId = AddVariable(prod);
            AssingProductProperties(product, prod);
            return product;
        }

        /// <summary>
        /// Rewrites the taxes of the sale item at index. Every tax code on it is kept but given
        /// rate val and value 0. The item's Tax becomes val, with tax counted as included, and the
        /// description becomes the short description plus desc. ExtServiceinfo is rebuilt from the
        /// provider code, SKU and provider flags, with a note listing the codes. Items without a
        /// tax list are left alone. The receipt customer's IsNotTax is set to false. Nothing
        /// happens when there is no receipt.
        /// </summary>
        public void UpdateTax(int index, string desc, decimal val)
        {
            Receipt receipt = Pos.GetReceipt();

            if (receipt != null)
            {
                receipt.Customer.IsNotTax = false;
                for (int i = 0; i < receipt.SaleItems.Count; i++)
                {
                    if (receipt.SaleItems[i].TaxList != null && i == index)
                    {
                        string comment = "";
                        List<int> tuplist = new List<int>(receipt.SaleItems[i].TaxList.Count());
                        tuplist.AddRange(receipt.SaleItems[i].TaxList.Select(t => t.Item1));

                        var newList = new Tuple<int, decimal, decimal>[tuplist.Count];

                        SaleItem SalItem = receipt.SaleItems[i];
                        comment += "Tax codes: ";
                        // For example, tax codes 3 and 7 with val 0 give tuples (3, 0, 0) and (7,
                        // 0, 0) and a note that begins Tax codes: 3 7.
                        for (int j = 0; j < tuplist.Count; j++)
                        {
                            comment += tuplist[j] + " ";
                            newList[j] = Tuple.Create(tuplist[j], val, 0.0M);
                        }
                        comment += " were changed to 0 by DALBELIA";

                        SalItem.TaxList = newList;
                        SalItem.Tax = (double)val;
                        SalItem.IsTaxInclude = true;
                        receipt.SaleItems[i] = SalItem;
                        receipt.SaleItems[i].Description = receipt.SaleItems[i].ProductDescription.ShortDescription + desc;
                        receipt.SaleItems[i].ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, receipt.SaleItems[i].ProductDescription.SKU, currentProvider.Flags, comment);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the tax list of the first sale item with the given product ID using XML shaped
        /// as TaxList/Tax elements, each with TaxID, TaxValue and TaxPercent children. The item's
        /// Tax becomes the sum of the percents; for example, 6.25 and 1.5 give 7.75. Later items
        /// with the same product ID are not changed.
        /// </summary>
        public void UpdateTaxByProductID(int prodID, string taxList)
        {
            Receipt receipt = Pos.GetReceipt();

            if (receipt != null)
            {
                receipt.Customer.IsNotTax = false;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the XML are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(taxList);
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/TaxList/Tax");
                
                for (int i = 0; i < receipt.SaleItems.Count; i++)
                {
                    if (receipt.SaleItems[i].TaxList != null && receipt.SaleItems[i].ProductID == prodID)
                    {
                        var newList = new Tuple<int, decimal, decimal>[nodeList.Count];
                        SaleItem SalItem = receipt.SaleItems[i];
                        decimal totalPercent = 0M;
                        for (int j = 0; j < nodeList.Count ; j++)
                        {
                            XmlNode node = nodeList[j];
                            // TaxID must be an integer or Convert throws. An unparsable value or
                            // percent becomes 0, because TryParse leaves 0 on failure and its
                            // result is ignored.
                            int taxID = Convert.ToInt32(node.SelectSingleNode("TaxID").InnerText);
                            decimal taxValue;
                            decimal.TryParse(node.SelectSingleNode("TaxValue").InnerText, out taxValue);
                            decimal taxPercent;
                            decimal.TryParse(node.SelectSingleNode("TaxPercent").InnerText, out taxPercent);

                            newList[j] = Tuple.Create(taxID, taxPercent, taxValue);
                            totalPercent += taxPercent;
                        }

                        // The product description and the sale item both receive the same new
                        // array.
                        SalItem.ProductDescription.TaxList = SalItem.TaxList = newList;
                        SalItem.Tax = Convert.ToDouble(totalPercent);
                        SalItem.IsTaxInclude = true;
                        receipt.SaleItems[i] = SalItem;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the register's search criteria from the switches: the user's default store,
        /// stock-only, the configured cost method, the register customer's ID, and a system
        /// category unless it is -1. Exactly one match is expected: none returns null, and more
        /// than one throws. Unlike the Lookup methods, the match is not added to the variable list.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product SearchProduct(string lookup, bool currentStore, bool stockOnly, bool setCostMethod, bool setCustomer, int systemCategory)
        {
            System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
            hashTable.Add("LookupString", lookup);
            if (currentStore)
            {
                hashTable.Add("StoreID", ApplicationClient.Instance.UserDefaultStore);
            }
            if (stockOnly)
            {
                hashTable.Add("IsOnlyInStokItem", true);
            }
            if (setCostMethod)
            {
                hashTable.Add("CostEvaluationMethod", (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"));
            }
            if (setCustomer && Pos != null && Pos.Customer != null)
            {
                hashTable.Add("CustomerId", Pos.Customer.CustomerID);
            }
            if (systemCategory != -1)
            {
                hashTable.Add("SystemCategory", systemCategory);
            }
            System.Collections.ArrayList foundProducts = Pos.LookupProduct(hashTable);
            if (foundProducts.Count == 0) return null;
            if (foundProducts.Count > 1) throw new Exception("Too many products found.");
            ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
            AssingProductProperties(product, (ProductDescription)foundProducts[0]);
            return product;
        }

        public void AddProduct(string sProduct)
        {
            AddProduct2(sProduct, false);
        }       

        /// <summary>
        /// Takes a serialized script product whose indexId came from a Lookup call and writes its
        /// editable fields back onto the stored ProductDescription. It then composes ExtServiceinfo
        /// from the provider code, SKU and flags and makes the product the register's current sale
        /// item. Finally, it locks or unlocks the grid row's price, discount, quantity, description
        /// and reason-code cells from the product's readonly flags.
        /// </summary>
        public void AddProduct2(string sProduct, bool isCheckSystemCategoryDisabled)
        {
            ValnoLia.Client.Modules.BillPayment.Product product = ValnoLia.Client.Modules.BillPayment.Product.DeSerialize(sProduct);
            // An indexId that does not point at a ProductDescription gives null here.
            ProductDescription prod = GetVariable(product.indexId) as ProductDescription;
            AssingProductProperties(prod, product);
            ServiceProductFlags wsFlags = currentProvider.Flags;
            // Flags start from the provider's and gain NotVoidable for a non-voidable product and
            // ProcessItemOnClient for one processed on the client.
            if (!product.IsVoidable)
            {
                wsFlags |= ServiceProductFlags.NotVoidable;
            }
            if (product.ProcessOnClientSide)
            {
                wsFlags |= ServiceProductFlags.ProcessItemOnClient;
            }
            // At this point prod.ExtServiceinfo holds the value just copied from the script
            // product, and it is passed in as the extra part.
            prod.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, prod.SKU, wsFlags, prod.ExtServiceinfo);
            SaleItem saleItem = prod;
            saleItem.BundleID = prod.BundleID;
            saleItem.BundleIDInternal = prod.BundleID;
            saleItem.LookUp = Convert.ToString(prod.ProductID);
            saleItem.Quantity = prod.Quantity;
            // The longer overload gets false, false, -1 and the caller's check flag; the other two
            // Add methods use the short overload.
            Pos.SetCurrentSaleItem(saleItem, false, false, -1, isCheckSystemCategoryDisabled);

            UltraGrid grid = PosGrid;
            // The row for the added item is taken to be the second-to-last row of the grid.
            UltraGridRow gridRow = grid.Rows[grid.Rows.Count - 2];
            gridRow.Cells["UnitPrice"].Activation = product.IsSalePriceReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Discount"].Activation = product.IsDiscountReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Quantity"].Activation = product.IsQuantityReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Description"].Activation = product.IsShortDescriptionReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["ReasonCode"].Activation = product.IsReasonCodeReadonly ? Activation.Disabled : Activation.AllowEdit;
            // LookUp is filled with the product ID text only when the register left the cell
            // empty.
            if (string.IsNullOrEmpty(gridRow.Cells["LookUp"].Text))
            {
                gridRow.Cells["LookUp"].Value = saleItem.LookUp;
            }
        }

        /// <summary>
        /// Parses the item's ExtServiceinfo when it has one and replaces only the flags with those
        /// parsed from sFlags, keeping the service code, item info and extra text when it composes
        /// the value again. With no existing value, the service code is the current provider's and
        /// the other parts are empty.
        /// </summary>
        public void SetServiceFlags(int index, string sFlags)
        {
            Receipt receipt = Pos.GetReceipt();
            string serviceCode = currentProvider.Code;
            string serviceItemInfo = "";
            ServiceProductFlags wsFlags = (ServiceProductFlags)0;
            string extServiceinfo = "";
            ProductDescription prod = receipt.SaleItems[index].ProductDescription;
            if (!string.IsNullOrEmpty(prod.ExtServiceinfo))
            {
                wscommon.Utils.ParseExtServiceinfo(prod.ExtServiceinfo, out serviceCode, out serviceItemInfo, out wsFlags, out extServiceinfo);
            }
            wsFlags = wscommon.Utils.ParseServiceProductFlags(sFlags);
            prod.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(serviceCode, serviceItemInfo, wsFlags, extServiceinfo);
        }

        /// <summary>
        /// Formats the current provider's flags as text through wscommon.Utils.
        /// </summary>
        public string GetProviderFlags()
        {
            return wscommon.Utils.ComposeProductFlags(currentProvider.Flags);
        }

        /// <summary>
        /// Same as AddProduct2, except that the flags and service code come from another provider,
        /// fetched by code for this register's CRRN, and the reason-code cell is left as it is.
        /// GetServiceProvider throws for an unknown code, and that exception reaches the caller.
        /// </summary>
        public void AddProductWithProvider(string sProduct, string serviceCode)
        {
            ValnoLia.Client.Modules.BillPayment.Product product = ValnoLia.Client.Modules.BillPayment.Product.DeSerialize(sProduct);
            ProductDescription prod = GetVariable(product.indexId) as ProductDescription;
            AssingProductProperties(prod, product);
            ServiceProvider curProvider = GetServiceProvider(serviceCode, Config.CRRN);
            if (curProvider == null)
            {
                ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", serviceCode));
                return;
            }
            ServiceProductFlags wsFlags = curProvider.Flags;
            if (!product.IsVoidable)
            {
                wsFlags |= ServiceProductFlags.NotVoidable;
            }
            if (product.ProcessOnClientSide)
            {
                wsFlags |= ServiceProductFlags.ProcessItemOnClient;
            }
            prod.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(serviceCode, prod.SKU, wsFlags, prod.ExtServiceinfo);
            SaleItem saleItem = prod;
            saleItem.BundleID = prod.BundleID;
            saleItem.BundleIDInternal = prod.BundleID;
            saleItem.LookUp = Convert.ToString(prod.ProductID);
            saleItem.Quantity = prod.Quantity;
            Pos.SetCurrentSaleItem(saleItem);

            UltraGrid grid = PosGrid;
            UltraGridRow gridRow = grid.Rows[grid.Rows.Count - 2];
            gridRow.Cells["UnitPrice"].Activation = product.IsSalePriceReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Discount"].Activation = product.IsDiscountReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Quantity"].Activation = product.IsQuantityReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Description"].Activation = product.IsShortDescriptionReadonly ? Activation.Disabled : Activation.AllowEdit;
            if (string.IsNullOrEmpty(gridRow.Cells["LookUp"].Text))
            {
                gridRow.Cells["LookUp"].Value = saleItem.LookUp;
            }
        }

        /// <summary>
        /// Like AddProduct2, but the flags are parsed from the given text instead of being built
        /// from the provider and product; the reason-code cell is left as it is.
        /// </summary>
        public void AddProductWithFlags(string sProduct, string flags)
        {
            ValnoLia.Client.Modules.BillPayment.Product product = ValnoLia.Client.Modules.BillPayment.Product.DeSerialize(sProduct);
            ProductDescription prod = GetVariable(product.indexId) as ProductDescription;
            AssingProductProperties(prod, product);
            prod.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, prod.SKU, wscommon.Utils.ParseServiceProductFlags(flags), prod.ExtServiceinfo);
            SaleItem saleItem = prod;
            saleItem.BundleID = prod.BundleID;
            saleItem.BundleIDInternal = prod.BundleID;
            saleItem.LookUp = Convert.ToString(prod.ProductID);
            saleItem.Quantity = prod.Quantity;
            Pos.SetCurrentSaleItem(saleItem);

            UltraGrid grid = PosGrid;
            UltraGridRow gridRow = grid.Rows[grid.Rows.Count - 2];
            gridRow.Cells["UnitPrice"].Activation = product.IsSalePriceReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Discount"].Activation = product.IsDiscountReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Quantity"].Activation = product.IsQuantityReadonly ? Activation.Disabled : Activation.AllowEdit;
            gridRow.Cells["Description"].Activation = product.IsShortDescriptionReadonly ? Activation.Disabled : Activation.AllowEdit;
            if (string.IsNullOrEmpty(gridRow.Cells["LookUp"].Text))
            {
                gridRow.Cells["LookUp"].Value = saleItem.LookUp;
            }
        }

        /// <summary>
        /// Returns script copies of the catalog description of every sale item, skipping items
        /// without one; the array is empty when the register has no products. These copies are not
        /// registered as variables.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product[] GetCashRegisterItems()
        {
            List<ValnoLia.Client.Modules.BillPayment.Product> prods = new List<ValnoLia.Client.Modules.BillPayment.Product>();
            if (!Pos.AreAnyProducts())
                return prods.ToArray();
            foreach (SaleItem si in Pos.GetReceipt().SaleItems)
            {
                if (si.ProductDescription != null)
                {
                    ProductDescription prod = si.ProductDescription;
                    ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
                    AssingProductProperties(product, prod);
                    prods.Add(product);
                }
            }
            return prods.ToArray();
        }

        /// <summary>
        /// One less than the receipt's sale item count, and 0 when there is no receipt or no items;
        /// for example, 4 items give 3.
        /// </summary>
        public int GetCashRegisterItemsCount()
        {
            Receipt receipt = Pos.GetReceipt();
            if (receipt == null)
            {
                return 0;
            }
            if (receipt.SaleItems.Count == 0)
            {
                return 0;
            }
            return receipt.SaleItems.Count - 1;
        }

        /// <summary>
        /// Copies the catalog fields, then writes the sale item's own quantity, discount, price,
        /// description, extended price, type and bundle over them. Returns null for an item without
        /// a description. An out-of-range index or no receipt shows an error box and returns null.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product GetCashRegisterItem(int index)
        {
            Receipt receipt = Pos.GetReceipt();

            try
            {
                 ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
                ProductDescription prod = receipt.SaleItems[index].ProductDescription;
                if (prod == null) return null;
                AssingProductProperties(product, prod);
                AssignSaleItemProperties(product, receipt.SaleItems[index]);
                return product;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as GetCashRegisterItem, but also returns null for items that have no tax list or a
        /// quantity of zero or less.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Product GetCashRegisterItemWithTax(int index)
        {
            Receipt receipt = Pos.GetReceipt();

            try
            {
                ValnoLia.Client.Modules.BillPayment.Product product = new ValnoLia.Client.Modules.BillPayment.Product();
                ProductDescription prod = receipt.SaleItems[index].ProductDescription;
                if (prod == null || receipt.SaleItems[index].TaxList == null || receipt.SaleItems[index].Quantity <= 0) return null;
                AssingProductProperties(product, prod);
                AssignSaleItemProperties(product, receipt.SaleItems[index]);
                return product;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Items are separated by ^ and the last piece is always dropped, so the list is expected
        /// to end with ^. Each piece needs exactly three |-separated parts, or its slot stays null;
        /// for example, a|b|c^d|e|f^ gives two entries. Returns the dialog's selected plan on OK,
        /// otherwise -1.
        /// </summary>
        public int SelectServicePlan(string items)
        {
            string[] arr = items.Split('^');
            object[] itemsArr = new object[arr.Length - 1];
            for (int i = 0; i < arr.Length - 1; i++)
            {
                string[] parts = arr[i].Split('|');
                if (parts.Length == 3)
                {
                    itemsArr[i] = parts;
                }
            }
            ValnoLia.Client.Modules.BillPayment.ServicePlanChoosing choosing = new ValnoLia.Client.Modules.BillPayment.ServicePlanChoosing(itemsArr);
            if (choosing.ShowDialog() == DialogResult.OK)
                return (choosing.SelectedServicePlan);
            return -1;
        }


        /// <summary>
        /// ProductType becomes 2 for ACT items, 3 for EPN items and 1 for anything else; BundleID
        /// is taken from BundleIDInternal.
        /// </summary>
        public void AssignSaleItemProperties(ValnoLia.Client.Modules.BillPayment.Product prod, SaleItem item)
        {
            prod.Quantity = item.Quantity;
            prod.Discount = item.Discount;
            prod.SalePrice = item.UnitPrice;
            prod.Description = item.Description;
            prod.ExtendedPrice = item.ExtendedPrice;
            prod.ProductType = 1;
            if (item.ProductType == "ACT")
            {
                prod.ProductType = 2;
            }
            if (item.ProductType == "EPN")
            {
                prod.ProductType = 3;
            }
            prod.BundleID = item.BundleIDInternal;
        }

        /// <summary>
        /// Writes back only the fields script may change. Serial is kept when the script value is
        /// empty or whitespace.
        /// </summary>
        public void AssingProductProperties(ProductDescription prod, ValnoLia.Client.Modules.BillPayment.Product product)
        {
            prod.BundleID = product.BundleID;
            prod.Discount = product.Discount;
            prod.ExtServiceinfo = product.ExtServiceinfo;
            prod.MaxPrice = product.MaxPrice;
            prod.MinPrice = product.MinPrice;
            prod.ProductCost = product.ProductCost;
            prod.ProductID = product.ProductID;
            prod.Quantity = product.Quantity; 
            prod.SalePrice = product.SalePrice;
            if(!(String.IsNullOrWhiteSpace(product.Serial)))
                prod.Serial = product.Serial;
            prod.ShortDescription = product.ShortDescription;
            prod.SKU = product.SKU;
        }

        /// <summary>
        /// Copies catalog data into the script product. StdDiscount repeats Discount,
        /// QuantityInStock repeats Quantity, and UnitPrice and StdPrice repeat SalePrice.
        /// </summary>
        public void AssingProductProperties(ValnoLia.Client.Modules.BillPayment.Product prod, ProductDescription product)
        {
            prod.Active = product.Active;
            prod.BundleID = product.BundleID;
            prod.CarrierName = product.CarrierName;
            prod.ContractTerms = product.ContractTerms;
            prod.CellPhoneNumber = product.CellPhoneNumber;
            prod.Discount = product.Discount;
            prod.StdDiscount = product.Discount;
            prod.ESN = product.ESN;
            prod.ExtServiceinfo = product.ExtServiceinfo;
            prod.GuidID = product.GuidID.ToString();
            prod.GuidLinkedID = product.GuidLinkedID.ToString();
            prod.InventoryType = (int)product.InventoryType;
            prod.MaxPrice = product.MaxPrice;
            prod.MinPrice = product.MinPrice;
            prod.PhoneModel = product.PhoneModel;
            prod.ProductCost = product.ProductCost;
            prod.ProductID = product.ProductID;
            prod.Quantity = product.Quantity; 
            prod.QuantityInStock = product.Quantity; 
            prod.RealMinPrice = product.RealMinPrice;
            prod.RealSalePrice = product.RealSalePrice;
            prod.SalePrice = product.SalePrice;
            prod.UnitPrice = product.SalePrice;
            prod.StdPrice = product.SalePrice;

            prod.Serial = product.Serial;
            prod.Serial2 = product.Serial2;
            prod.Serial3 = product.Serial3;
            prod.Serial4 = product.Serial4;
            prod.Serviceinfo = product.Serviceinfo;
            prod.ServicePlanName = product.ServicePlanName;
            prod.ShortDescription = product.ShortDescription;
            prod.SIM = product.SIM;
            prod.SKU = product.SKU;
            prod.SystemCategory = product.SystemCategory;
            prod.TaxCode = product.TaxCode;
            prod.UPC = product.UPC;
        }

        /// <summary>
        /// Looks up the user's default store in the Locations dictionary. The result is null when
        /// the entry is absent or not a LocationItem, and callers read loc.ID without checking.
        /// </summary>
        public LocationItem GetCurrentLocation()
        {
            return DictionarySource.LookupDictionaryObject("Locations", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as LocationItem;
        }

        /// <summary>
        /// Copies the address and contact fields into the script-facing Location.
        /// </summary>
        public ValnoLia.Client.Modules.BillPayment.Location GetLocation()
        {
            LocationItem loc = GetCurrentLocation();
            ValnoLia.Client.Modules.BillPayment.Location newLoc = new ValnoLia.Client.Modules.BillPayment.Location();
            newLoc.ID = loc.ID;
            newLoc.Address1 = loc.Address1;
            newLoc.Address2 = loc.Address2;
            newLoc.City = loc.City;
            newLoc.DisplayName = loc.DisplayName;
            newLoc.ExportMainName = loc.ExportMainName;
            newLoc.LocationName = loc.LocationName;
            newLoc.PrimaryFax = loc.PrimaryFax;
            newLoc.PrimaryPhone = loc.PrimaryPhone;
            newLoc.State = loc.State;
            newLoc.Zip = loc.Zip;
            return newLoc;
        }

        #endregion

        public string CurrentUserName
        {
            get
            {
                return GetCurrentUserName();
            }
        }

        #region Downloading files

        /// <summary>
        /// Downloads synchronously on the calling thread and decodes the bytes as UTF-8 whatever
        /// charset the server declares.
        /// </summary>
        private string DownloadTextFile(string url)
        {
            System.Net.WebClient wc= new System.Net.WebClient();
            byte[] data = wc.DownloadData(url);
            return System.Text.Encoding.UTF8.GetString(data);
        }

        private bool IsScriptExternal(string script)
        {
            return script.StartsWith("http://") || script.StartsWith("https://");
        }

        /// <summary>
        /// A URL becomes a script tag with src; anything else is inlined as script text.
        /// </summary>
        private void InjectScript(string script)
        {
            if (IsScriptExternal(script))
                InjectExternalScript(script);
            else 
                InjectScriptText(script);
        }

        /// <summary>
        /// Appends a script tag with the URL as src to the document head, so the browser fetches
        /// the file itself. Does nothing without a document.
        /// </summary>
        private void InjectExternalScript(string url)
        {
            Trace("InjectExternalScript:" + url);
            if (browser.Document == null) return;
            HtmlElement head = browser.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptEl = browser.Document.CreateElement("script");
            if (scriptEl != null)
            {
                scriptEl.SetAttribute("type", "text/javascript");
                scriptEl.SetAttribute("src", url);
                IHTMLScriptElement element = (IHTMLScriptElement)scriptEl.DomElement;
                head.AppendChild(scriptEl);
            }
        }

        /// <summary>
        /// Puts the text into a new script element through the mshtml interface and appends it to
        /// the head.
        /// </summary>
        private void InjectScriptText(string scriptText)
        {
            if (browser.Document != null)
            {
                HtmlElement head = browser.Document.GetElementsByTagName("head")[0];
                HtmlElement scriptEl = browser.Document.CreateElement("script");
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
        /// Same as InjectScriptText for CSS, setting the style sheet's cssText through mshtml.
        /// </summary>
        private void InjectStyleText(string styleText)
        {
            if (browser.Document != null)
            {
                HtmlElement head = browser.Document.GetElementsByTagName("head")[0];
                HtmlElement stylesheetEl = browser.Document.CreateElement("style");
                if (stylesheetEl != null)
                {
                    stylesheetEl.SetAttribute("type", "text/css");
                    IHTMLStyleElement element = (IHTMLStyleElement)stylesheetEl.DomElement;
                    element.styleSheet.cssText = styleText;
                    head.AppendChild(stylesheetEl);
                }
            }
        }

        #endregion

        #region Browser Functions
        /// <summary>
        /// When the wizard provider's APIJavaScript value is a URL, its content is downloaded
        /// first, so the API script is always injected inline, never as a src tag.
        /// </summary>
        private void InjectAPIJavaScript()
        {
            string scriptText = WizardAPIProvider.properties["APIJavaScript"];
            if (IsScriptExternal(scriptText))
                scriptText = DownloadTextFile(scriptText);
            InjectScript(scriptText);
        }


        /// <summary>
        /// Text that starts with &lt;html or &lt;!doctype, in any case, is treated as page content:
        /// it goes through the provider's ProcessScriptContent and is loaded as DocumentText.
        /// Anything else is navigated to as a URL.
        /// </summary>
        private void Navigate(string url)
        {
            if (url.StartsWith("<html", StringComparison.InvariantCultureIgnoreCase) ||
                url.StartsWith("<!doctype", StringComparison.InvariantCultureIgnoreCase))
            {
                string content = url;
                currentProvider.ProcessScriptContent(ref content);
                browser.DocumentText = content;
            }
            else
            {
                browser.Navigate(url);
            }
            browser_CanGoForwardChanged(null, null);
            browser_CanGoBackChanged(null, null);
        }

        /// <summary>
        /// POSTs the data encoded as UTF-8 with a form-urlencoded Content-Type header.
        /// </summary>
        private void NavigateWithPost(string url, string PostData)
        {
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            byte[] postData = encoding.GetBytes(PostData);
            string headers = "Content-Type: application/x-www-form-urlencoded" + Environment.NewLine;
            browser.Navigate(url, "", postData, headers);
        }

        /// <summary>
        /// Uses the first page rule that matches the provider's start URL. If that rule has post
        /// data, the data goes through ProcessScriptContent and is POSTed; otherwise the URL, or
        /// inline HTML, is loaded through Navigate.
        /// </summary>
        public void NavigateToProvider()
        {
            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(currentProvider.NavigateUrl);
            if (pages != null && pages.Length > 0 && pages[0].HasPostData)
            {
                string data = pages[0].PostData;
                currentProvider.ProcessScriptContent(ref data);
                NavigateWithPost(currentProvider.NavigateUrl, data);
            }
            else
            {
                Navigate(currentProvider.NavigateUrl);
            }
        }

        /// <summary>
        /// Output is kept only while the tools panel is visible; otherwise the messages are
        /// dropped.
        /// </summary>
        public void Trace(string s)
        {
            if (pnTools.Visible)
            {
                edTrace.AppendText(s + Environment.NewLine);
            }
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool IsDebugVersion()
        {
            return false;
        }

        #endregion

        #region External calls

        /// <summary>
        /// Showing the panel also turns on Trace output and makes IsDebugMode true.
        /// </summary>
        public void ShowToolsPanel(bool v)
        {
            pnTools.Visible = v;
        }

        #endregion

        #region UI event handlers
        /// <summary>
        /// Double-clicking the panel toggles it, which also toggles tracing.
        /// </summary>
        private void pnTools_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            pnTools.Visible = !pnTools.Visible;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Navigates straight to the typed URL, bypassing Navigate's inline-HTML handling.
        /// </summary>
        private void btGo_Click(object sender, EventArgs e)
        {
            browser.Navigate(this.edNavUrl.Text);
        }


        private void btPropertiesEditor_Click(object sender, EventArgs e)
        {
        }

        private void btExecuteJS_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Every 500 ms the browser's busy state drives the indicator picture.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            SetProcessIndicator(browser.IsBusy);
        }

        private void RepairModuleForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        #region Cache Management function

        /// <summary>
        /// File names are separated by |; for example, a.js|b.css gives two entries. They are
        /// handed to the cache manager with the flag set to true.
        /// </summary>
        public void DownloadFile(String fileNames)
        {
            string[] files = fileNames.Split('|');
            cacheManager.DownloadFiles(files, true);
        }

        #endregion

        #region Interface methods
        /// <summary>
        /// Sets the minimum size, then sets the size to the given width and the larger of the given
        /// height and the register form's height; for example, width 800, height 600 and a register
        /// form 700 high give 800 by 700. Reads Pos, so it may fetch a register.
        /// </summary>
        public void SetMinFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width, height);
            int formHeight = Pos.GetForm().Height;
            formHeight = (formHeight > height) ? Pos.GetForm().Height : height;
            this.Size = new System.Drawing.Size(width, formHeight);
        }
        #endregion

        /// <summary>
        /// WinINet option call. With option 42 (END_BROWSER_SESSION) and no buffer it flushes
        /// session cookies and credentials held by WinINet, which the embedded browser uses.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        /// <summary>
        /// Runs the provider's logout steps for main windows only. KillSession ends the WinINet
        /// session and loads about:blank. Javascript calls WS_Logoff and pumps messages for about
        /// half a second so the page script can run. The browser is stopped after either step, even
        /// on error, and timer1 is disabled at the end whether or not the form is a popup.
        /// </summary>
        private void Logoff()
        {
            if (!IsPopupWindow)
            {
                try
                {
                    if ((currentProvider.LogoutMethod & LogoutMethod.KillSession) == LogoutMethod.KillSession)
                    {
                        InternetSetOption(System.IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, System.IntPtr.Zero, 0);
                        Navigate("about:blank");
                    }
                    if ((currentProvider.LogoutMethod & LogoutMethod.Javascript) == LogoutMethod.Javascript)
                    {
                        try
                        {
                            // Set before the script runs, so that a timer1 tick raised inside
                            // DoEvents disables the timer instead of calling page script.
                            logoffInProcess = true;
                            if (browser.Document != null)
                            {
                                browser.Document.InvokeScript("WS_Logoff");
                            }
                            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                            stopwatch.Start();
                            // wait for code to finish executing
                            while (stopwatch.ElapsedMilliseconds < 500) // we will wait for about 1/2 second
                            {
                                Application.DoEvents();
                                Application.DoEvents();
                                Application.DoEvents();
                            }
                            stopwatch.Stop();
                        }
                        catch (Exception ex)
                        {
                            Trace(string.Format("Error occured, message={0}", ex.Message));
                        }
                        finally
                        {
                            logoffInProcess = false;
                        }
                    }
                }
                finally
                {
                    browser.Stop();
                }
            }
            timer1.Enabled = false;
        }

        /// <summary>
        /// Serializes the user name, the communication manager's encrypted password, the OLR
        /// identity and the current store into a JSON object string for page script.
        /// </summary>
        public string GetCredentials()
        {
            UserCredentials userCred = new UserCredentials()
            {
                UserName = ApplicationClient.Instance.cltCommunicationManager.UserName,
                Password = ApplicationClient.Instance.cltCommunicationManager.UserPasswordEncrypted,
                OLRIdentity = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                LoggedStore = ApplicationClient.GetCurrentStoreIdentity()
            };
            DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(UserCredentials));
            using (var ms = new System.IO.MemoryStream())
            {
                js.WriteObject(ms, userCred);
                System.IO.StreamReader sr = new System.IO.StreamReader(ms);
                // The stream is rewound after writing; without this, ReadToEnd would start at the
                // end and return an empty string.
                ms.Position = 0;
                string creds = sr.ReadToEnd();
                sr.Dispose();
                return creds;
            }
        }

        #region Toolbar functions

        /// <summary>
        /// MainBar holds every button of this form's toolbar.
        /// </summary>
        public void SetToolBarVisible(bool value)
        {
            tbMainToolbar.Toolbars["MainBar"].Visible = value;
        }

        /// <summary>
        /// Tools are keyed by the ToolbarButton member name, such as GoBack; a name with no tool
        /// gives null, and the two callers below then throw.
        /// </summary>
        private ButtonTool GetToolBarButton(ToolbarButton button)
        {
            return tbMainToolbar.Toolbars["MainBar"].Tools[button.ToString()] as ButtonTool;
        }

        public void SetButtonVisible(ToolbarButton button, bool value)
        {
            ButtonTool btn = GetToolBarButton(button);
            btn.SharedProps.Visible = value;
        }

        public void SetButtonEnable(ToolbarButton button, bool value)
        {
            ButtonTool btn = GetToolBarButton(button);
            btn.SharedProps.Enabled = value;
        }

        /// <summary>
        /// Navigation keys map straight to browser calls. Custom buttons run the script function
        /// whose name SetupCustomButton stored in Tag, when one is set and a document is loaded.
        /// </summary>
        private void tbMainToolbar_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == ToolbarButton.GoBack.ToString())
            {
                browser.GoBack();
            }
            if (e.Tool.Key == ToolbarButton.GoForward.ToString())
            {
                browser.GoForward();
            }
            if (e.Tool.Key == ToolbarButton.Refresh.ToString())
            {
                browser.Refresh();
            }
            if (e.Tool.Key == ToolbarButton.Stop.ToString())
            {
                browser.Stop();
            }
            if (e.Tool.Key.StartsWith("btCustomButton"))
            {
                string handler = e.Tool.Tag as string;
                if (!string.IsNullOrEmpty(handler) && browser.Document != null)
                    browser.Document.InvokeScript(handler);
            }
        }

        #endregion

        #region Central proccessing functions

        /// <summary>
        /// Exposes the form to script, applies the provider's script-error setting and turns off
        /// the browser's context menu. Main windows step back once and pump messages before the
        /// extended browser events below are attached, and then navigate to the provider. Popups do
        /// neither and keep whatever the opener's new-window request loads into them.
        /// </summary>
        private void RepairModuleForm_Load(object sender, EventArgs e)
        {
            browser.ObjectForScripting = this;
            browser.ScriptErrorsSuppressed = currentProvider.ScriptErrorsSuppressed;
            browser.IsWebBrowserContextMenuEnabled = false;
            if (!IsPopupWindow)
            {
                browser.GoBack();
                Application.DoEvents();
                Application.DoEvents();
            }
            browser.StartNewWindow += browser_StartNewWindow;
            browser.Quit += browser_Quit;
            browser.CanGoBackChanged += browser_CanGoBackChanged;
            browser.CanGoForwardChanged += browser_CanGoForwardChanged;
            browser.StartWindowSetHeight += browser_StartWindowSetHeight;
            browser.StartWindowSetWidth += browser_StartWindowSetWidth;
            browser.DownloadComplete +=new EventHandler(browser_DownloadComplete);
            if (!IsPopupWindow)
            {
                NavigateToProvider();
            }
        }

        /// <summary>
        /// Refuses to close while a register is cached, restoring and activating the register
        /// instead. Otherwise it asks for confirmation when the MDI parent is closing, or when the
        /// user closes a form whose Tag is null; No cancels. Tag then records whether the close
        /// came from the MDI parent, so a later user close on a form tagged true skips the
        /// question.
        /// </summary>
        private void RepairModuleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (pos != null)
            {
                MessageBox.Show("You can't close Repair until Cash Register remains open and a work order is not saved.",
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                var cashRegisterForm = (CashRegisterForm)Pos;
                if (cashRegisterForm.WindowState == FormWindowState.Minimized)
                {
                    cashRegisterForm.WindowState = FormWindowState.Normal;
                }
                pos.ActivateDocument();
                e.Cancel = true;
                return;
            }
            if (CloseReason.MdiFormClosing == e.CloseReason || (Tag == null && CloseReason.UserClosing == e.CloseReason))
            {
                DialogResult dlgResult = MessageBox.Show("Are you sure you want to exit?",
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNo);
                if (dlgResult != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (pos != null)
            {
                Pos.DocumentFinishWork -= Pos_DocumentFinishWork;
                Pos.TransactionCompleted -= Pos_TransactionCompleted;
                pos = null;
            }
            if (CloseReason.MdiFormClosing == e.CloseReason)
            {
                Tag = true;
            }
            else
            {
                Tag = null;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Tells the page through WS_OnBrowserClosing while its document is still loaded, then runs
        /// Logoff.
        /// </summary>
        private void RepairModuleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != browser.Document)
            {
                browser.Document.InvokeScript("WS_OnBrowserClosing");
            }
            Logoff();
        }

        /// <summary>
        /// A page's request to set its window width resizes this form instead.
        /// </summary>
        private void browser_StartWindowSetWidth(object sender, BrowserExtendedEventArgs e)
        {
            this.Width = e.Value;
        }

        /// <summary>
        /// A page's request to set its window height resizes this form instead.
        /// </summary>
        private void browser_StartWindowSetHeight(object sender, BrowserExtendedEventArgs e)
        {
            this.Height = e.Value;
        }

        private void browser_CanGoForwardChanged(object sender, EventArgs e)
        {
        }

        private void browser_CanGoBackChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens page popups in a new popup RepairModuleForm. The new form shares this form's
        /// provider and cached register, and its browser's automation object is handed back as the
        /// new window, so the popup content loads there. The new form's constructor fetches the
        /// repair provider again before that provider is replaced with this one.
        /// </summary>
        private void browser_StartNewWindow(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            Trace(string.Format("StartNewWindow, url={0}, frame={1}", e.Url, e.Frame));
            RepairModuleForm newForm = new RepairModuleForm();
            newForm.IsPopupWindow = true;
            newForm.parentWizardForm = this;
            newForm.popupUrl = e.Url.ToString();
            newForm.currentProvider = currentProvider;
            newForm.pos = pos;
            Application.DoEvents();
            e.AutomationObject = newForm.browser.Application;
            newForm.browser.axIWebBrowser2.RegisterAsBrowser = true;
            // Every completed document in the popup is handled by browser_DocumentCompleted2 on
            // this opener form.
            newForm.browser.DocumentCompleted += browser_DocumentCompleted2;
            newForm.Focus();
            newForm.Visible = true;
        }

        /// <summary>
        /// Only when the provider defines the overridedefaultopener property is the popup's
        /// window.opener pointed at this form's page; any error doing so is ignored.
        /// </summary>
        private void browser_DocumentCompleted2(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (!currentProvider.properties.ContainsKey("overridedefaultopener"))
            {
                return;
            }
            try
            {
                WebBrowser childBrowser = (WebBrowser)sender;
                SetOpener(browser, childBrowser);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads each HtmlWindow's underlying IHTMLWindow2 from the non-public htmlWindow2 field by
        /// reflection and sets the popup's opener to the opener's window. Does nothing if either
        /// document or the popup window is absent.
        /// </summary>
        private void SetOpener(WebBrowser opener, WebBrowser popup)
        {
            if (popup.Document != null)
            {
                HtmlWindow popupWindow = popup.Document.Window;
                if (opener.Document != null)
                {
                    HtmlWindow openerWindow = opener.Document.Window;
                    if (popupWindow != null)
                    {
                        System.Reflection.FieldInfo charElementFieldInfo = popupWindow.GetType().GetField("htmlWindow2",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        IHTMLWindow2 popupIHTMLWindow2 = (IHTMLWindow2)charElementFieldInfo.GetValue(popupWindow);
                        IHTMLWindow2 openerIHTMLWindow2 = (IHTMLWindow2)charElementFieldInfo.GetValue(openerWindow);
                        popupIHTMLWindow2.window.opener = openerIHTMLWindow2.window.self;
                    }
                }
            }
        }

        /// <summary>
        /// The browser's Quit event closes this form.
        /// </summary>
        private void browser_Quit(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// Applies the page rules that match the URL before the browser leaves the current page. A
        /// blocked rule cancels the navigation at once, and rules with a size resize the form, the
        /// last sized rule winning.
        /// </summary>
        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            Trace(string.Format("Navigating, url={0}, frame={1}", e.Url, e.TargetFrameName));
            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(e.Url.ToString());
            if (pages == null) return;
            foreach (ServiceProviderPage page in pages)
            {
                if (page.Blocked)
                {
                    e.Cancel = true;
                    return;
                }
                if (page.HasSize)
                {
                    this.Width = page.Size.Width;
                    this.Height = page.Size.Height;
                }
            }
        }

        /// <summary>
        /// After each navigation the shared API script is injected first. Then, for every rule that
        /// matches the URL, its CSS and its processed script are injected, downloading any given as
        /// URLs first.
        /// </summary>
        private void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            Trace(string.Format("Navigated, url={0}", e.Url));
            InjectAPIJavaScript();
            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(e.Url.ToString());
            if (pages == null)
            {
                return;
            }

            foreach (ServiceProviderPage page in pages)
            {
                if (page.HasCSS)
                {
                    string css = page.CSS;
                    if (IsScriptExternal(css))
                        css = DownloadTextFile(css);
                    InjectStyleText(css);
                }
                if (page.HasJavaScript)
                {    
                    string js = page.JavaScript;
                    if (IsScriptExternal(js))
                        js = DownloadTextFile(js);
                    currentProvider.ProcessScriptContent(ref js);
                    InjectScript(js);
             
                }
            }
        }

        /// <summary>
        /// Repeats the Navigated steps for the browser's current URL each time a download
        /// completes, so a page that raises both events receives the scripts twice.
        /// </summary>
        private void browser_DownloadComplete(object sender, EventArgs e)
        {
            Trace(string.Format("Navigated, url={0}", browser.Url));
            InjectAPIJavaScript();
            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(browser.Url.ToString());
            if (pages == null)
            {
                return;
            }

            foreach (ServiceProviderPage page in pages)
            {
                if (page.HasCSS)
                {
                    string css = page.CSS;
                    if (IsScriptExternal(css))
                        css = DownloadTextFile(css);
                    InjectStyleText(css);
                }
                if (page.HasJavaScript)
                {
                    string js = page.JavaScript;
                    if (IsScriptExternal(js))
                        js = DownloadTextFile(js);
                    currentProvider.ProcessScriptContent(ref js);
                    InjectScript(js);
                }
            }
        }

        /// <summary>
        /// Sets timer1's polling period in milliseconds; the designer default is 1000.
        /// </summary>
        public void SetTimerInterval(int interval)
        {
            timer1.Interval = interval;
        }

        /// <summary>
        /// Polls the page. Once WS_IsPageScriptReady returns a true value, the timer stops and
        /// WS_ExecutePageScript runs once. The timer also stops itself during logoff, and it stops
        /// and then throws if the browser has been disposed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (browser.IsDisposed)
            {
                timer1.Enabled = false;
                throw new Exception("RepairModuleForm.timer1_Tick: Some forms controls are disposed.");
            }
            if (logoffInProcess == true)
            {
                timer1.Enabled = false;
                return;
            }

            if (
                (browser.Document != null)  &&
                Convert.ToBoolean(browser.Document.InvokeScript("WS_IsPageScriptReady"))
                )
            {
                timer1.Enabled = false;
                browser.Document.InvokeScript("WS_ExecutePageScript");
            }
        }
        #endregion


        #region Designer

        /// <summary>
        /// When disposing, disposes the designer components such as the timers and the toolbar
        /// manager, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private ExtendedWebBrowser browser;
        private System.Windows.Forms.Panel pnTools;
        private System.Windows.Forms.TextBox edNavUrl;
        private System.Windows.Forms.Button btGo;
        private System.Windows.Forms.CheckBox chHandleSchripts;
        private System.Windows.Forms.RichTextBox edTrace;
        private System.Windows.Forms.Button btPropertiesEditor;
        private System.Windows.Forms.Button btExecuteJS;
        private System.Windows.Forms.TextBox edJS;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMainToolbar;
		private System.Windows.Forms.Panel ModalForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer2;
      
		/// <summary>
		/// Designer layout. The tools panel, with URL, script console and trace tabs, starts
		/// hidden, and custom buttons 1 to 5 start hidden. timer2 runs every 500 ms from the start,
		/// while timer1 is set to 1000 ms but not enabled here. Only the Navigated and Navigating
		/// browser events are wired here; the rest are attached in the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
		    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateActivation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RSA");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("btNavigate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Debug");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Busy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton5");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Logo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateActivation");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Busy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Debug");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddPreCash");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RSA");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton5");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("btNavigate");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairModuleForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnTools = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btPropertiesEditor = new System.Windows.Forms.Button();
            this.btGo = new System.Windows.Forms.Button();
            this.edNavUrl = new System.Windows.Forms.TextBox();
            this.chHandleSchripts = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.edJS = new System.Windows.Forms.TextBox();
            this.btExecuteJS = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.edTrace = new System.Windows.Forms.RichTextBox();
            this.ModalForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.browser = new ExtendedWebBrowser();
            this._ModalForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ModalForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ModalForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ModalForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnTools.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.ModalForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMainToolbar)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnTools
            // 
            this.pnTools.Controls.Add(this.tabControl1);
            this.pnTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTools.Location = new System.Drawing.Point(0, 0);
            this.pnTools.Name = "pnTools";
            this.pnTools.Size = new System.Drawing.Size(712, 187);
            this.pnTools.TabIndex = 1;
            this.pnTools.Visible = false;
            this.pnTools.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnTools_MouseDoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(712, 187);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btPropertiesEditor);
            this.tabPage1.Controls.Add(this.btGo);
            this.tabPage1.Controls.Add(this.edNavUrl);
            this.tabPage1.Controls.Add(this.chHandleSchripts);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(704, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Common";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::WirelessClient.Properties.Resources.web;
            this.pictureBox1.Location = new System.Drawing.Point(455, 58);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Url:";
            // 
            // btPropertiesEditor
            // 
            this.btPropertiesEditor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btPropertiesEditor.Location = new System.Drawing.Point(140, 32);
            this.btPropertiesEditor.Name = "btPropertiesEditor";
            this.btPropertiesEditor.Size = new System.Drawing.Size(75, 23);
            this.btPropertiesEditor.TabIndex = 4;
            this.btPropertiesEditor.Text = "Properties";
            this.btPropertiesEditor.UseVisualStyleBackColor = true;
            this.btPropertiesEditor.Click += new System.EventHandler(this.btPropertiesEditor_Click);
            // 
            // btGo
            // 
            this.btGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btGo.Location = new System.Drawing.Point(649, 3);
            this.btGo.Name = "btGo";
            this.btGo.Size = new System.Drawing.Size(49, 23);
            this.btGo.TabIndex = 0;
            this.btGo.Text = "Go";
            this.btGo.UseVisualStyleBackColor = true;
            this.btGo.Click += new System.EventHandler(this.btGo_Click);
            // 
            // edNavUrl
            // 
            this.edNavUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edNavUrl.Location = new System.Drawing.Point(30, 6);
            this.edNavUrl.Name = "edNavUrl";
            this.edNavUrl.Size = new System.Drawing.Size(613, 20);
            this.edNavUrl.TabIndex = 1;
            // 
            // chHandleSchripts
            // 
            this.chHandleSchripts.AutoSize = true;
            this.chHandleSchripts.Checked = true;
            this.chHandleSchripts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chHandleSchripts.Location = new System.Drawing.Point(30, 32);
            this.chHandleSchripts.Name = "chHandleSchripts";
            this.chHandleSchripts.Size = new System.Drawing.Size(95, 17);
            this.chHandleSchripts.TabIndex = 2;
            this.chHandleSchripts.Text = "Handle Scripts";
            this.chHandleSchripts.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.edJS);
            this.tabPage2.Controls.Add(this.btExecuteJS);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(704, 161);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "JavaScript Console";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // edJS
            // 
            this.edJS.AcceptsReturn = true;
            this.edJS.AcceptsTab = true;
            this.edJS.AllowDrop = true;
            this.edJS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edJS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.edJS.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edJS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.edJS.Location = new System.Drawing.Point(6, 6);
            this.edJS.Multiline = true;
            this.edJS.Name = "edJS";
            this.edJS.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edJS.Size = new System.Drawing.Size(642, 149);
            this.edJS.TabIndex = 5;
            // 
            // btExecuteJS
            // 
            this.btExecuteJS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btExecuteJS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btExecuteJS.Location = new System.Drawing.Point(654, 6);
            this.btExecuteJS.Name = "btExecuteJS";
            this.btExecuteJS.Size = new System.Drawing.Size(44, 23);
            this.btExecuteJS.TabIndex = 6;
            this.btExecuteJS.Text = "Run";
            this.btExecuteJS.UseVisualStyleBackColor = true;
            this.btExecuteJS.Click += new System.EventHandler(this.btExecuteJS_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.edTrace);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(704, 161);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Trace";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // edTrace
            // 
            this.edTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edTrace.Location = new System.Drawing.Point(0, 0);
            this.edTrace.Name = "edTrace";
            this.edTrace.Size = new System.Drawing.Size(704, 161);
            this.edTrace.TabIndex = 3;
            this.edTrace.Text = "";
            // 
            // ModalForm_Fill_Panel
            // 
            this.ModalForm_Fill_Panel.Controls.Add(this.browser);
            this.ModalForm_Fill_Panel.Controls.Add(this.pnTools);
            this.ModalForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ModalForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModalForm_Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.ModalForm_Fill_Panel.Name = "ModalForm_Fill_Panel";
            this.ModalForm_Fill_Panel.Size = new System.Drawing.Size(712, 485);
            this.ModalForm_Fill_Panel.TabIndex = 0;
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 187);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(712, 298);
            this.browser.TabIndex = 0;
            this.browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.browser_Navigated);
            this.browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.browser_Navigating);
            // 
            // _ModalForm_Toolbars_Dock_Area_Left
            // 
            this._ModalForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ModalForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._ModalForm_Toolbars_Dock_Area_Left.Name = "_ModalForm_Toolbars_Dock_Area_Left";
            this._ModalForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 485);
            this._ModalForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMainToolbar;
            // 
            // tbMainToolbar
            // 
            this.tbMainToolbar.DesignerFlags = 1;
            this.tbMainToolbar.DockWithinContainer = this;
            this.tbMainToolbar.DockWithinContainerBaseType = typeof(MelreVex.Wireless.Client.Common.Forms.ModalForm);
            this.tbMainToolbar.ShowFullMenusDelay = 500;
            MainBar.DockedColumn = 0;
            MainBar.DockedRow = 0;
            MainBar.FloatingSize = new System.Drawing.Size(621, 26);
            controlContainerTool1.ControlName = "pictureBox1";
            controlContainerTool1.InstanceProps.Width = 26;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            controlContainerTool2.InstanceProps.Width = 75;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            MainBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            controlContainerTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            controlContainerTool2,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            MainBar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            MainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            MainBar.Text = "MainBar";
            this.tbMainToolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainBar});
            buttonTool14.SharedPropsInternal.Caption = "Back";
            buttonTool14.SharedPropsInternal.ToolTipText = "Navigate back";
            buttonTool15.SharedPropsInternal.Caption = "Forward";
            buttonTool15.SharedPropsInternal.ToolTipText = "Navigate forward";
            buttonTool16.SharedPropsInternal.Caption = "Refresh";
            buttonTool16.SharedPropsInternal.ToolTipText = "Refresh content";
            controlContainerTool3.SharedPropsInternal.MaxWidth = 82;
            controlContainerTool3.SharedPropsInternal.Width = 82;
            buttonTool17.SharedPropsInternal.Caption = "Stop";
            buttonTool17.SharedPropsInternal.ToolTipText = "Stop loading site";
            buttonTool18.SharedPropsInternal.Caption = "AutoFill";
            buttonTool18.SharedPropsInternal.ToolTipText = "Fill the fields on the current page with the loaded customer info";
            buttonTool18.SharedPropsInternal.Visible = false;
            buttonTool19.SharedPropsInternal.Caption = "Download Activation";
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            buttonTool19.SharedPropsInternal.ToolTipText = "Created a new activation based on the activation info on the current page";
            buttonTool19.SharedPropsInternal.Visible = false;
            controlContainerTool4.SharedPropsInternal.Width = 75;
            buttonTool20.SharedPropsInternal.Caption = "Debug";
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF12;
            buttonTool20.SharedPropsInternal.Visible = false;
            buttonTool21.SharedPropsInternal.Caption = "PreCash";
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool22.SharedPropsInternal.Caption = "RSA AT&&T Autofill";
            buttonTool22.SharedPropsInternal.Visible = false;
            buttonTool23.SharedPropsInternal.Caption = "Custom Button 1";
            buttonTool23.SharedPropsInternal.Visible = false;
            buttonTool24.SharedPropsInternal.Caption = "Custom Button 2";
            buttonTool24.SharedPropsInternal.Visible = false;
            buttonTool25.SharedPropsInternal.Caption = "Custom Button 3";
            buttonTool25.SharedPropsInternal.Visible = false;
            buttonTool26.SharedPropsInternal.Caption = "Custom Button 4";
            buttonTool26.SharedPropsInternal.Visible = false;
            buttonTool27.SharedPropsInternal.Caption = "Custom Button 5";
            buttonTool27.SharedPropsInternal.Visible = false;
            controlContainerTool5.ControlName = "pictureBox1";
            controlContainerTool5.SharedPropsInternal.Width = 26;
            this.tbMainToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15,
            buttonTool16,
            controlContainerTool3,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            controlContainerTool4,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            controlContainerTool5});
            this.tbMainToolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMainToolbar_ToolClick);
            // 
            // _ModalForm_Toolbars_Dock_Area_Right
            // 
            this._ModalForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ModalForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(712, 27);
            this._ModalForm_Toolbars_Dock_Area_Right.Name = "_ModalForm_Toolbars_Dock_Area_Right";
            this._ModalForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 485);
            this._ModalForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMainToolbar;
            // 
            // _ModalForm_Toolbars_Dock_Area_Top
            // 
            this._ModalForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ModalForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ModalForm_Toolbars_Dock_Area_Top.Name = "_ModalForm_Toolbars_Dock_Area_Top";
            this._ModalForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(712, 27);
            this._ModalForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMainToolbar;
            // 
            // _ModalForm_Toolbars_Dock_Area_Bottom
            // 
            this._ModalForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ModalForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 512);
            this._ModalForm_Toolbars_Dock_Area_Bottom.Name = "_ModalForm_Toolbars_Dock_Area_Bottom";
            this._ModalForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(712, 0);
            this._ModalForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMainToolbar;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // RepairModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ModalForm_Fill_Panel);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RepairModuleForm";
            this.ShowInTaskbar = false;
            this.Text = "RepairModuleForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RepairModuleForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RepairModuleForm_FormClosed);
            this.Load += new System.EventHandler(this.RepairModuleForm_Load);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.RepairModuleForm_PreviewKeyDown);
            this.pnTools.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ModalForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMainToolbar)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion 


    }
}
