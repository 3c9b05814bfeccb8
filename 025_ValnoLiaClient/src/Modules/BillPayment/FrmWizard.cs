/*
 * Hosts a partner bill-payment wizard at the point of sale and gives the wizard page read and
 * write access to the cash register's receipt. Each entry point looks up a configured service
 * provider by code and lazily fills the shared static WizardAPIProvider. It refuses to open when
 * the receipt already holds a product whose service forbids rollback and the new provider forbids
 * it too. Otherwise it builds either this form or a Chromium-based wizard form, sizes it from the
 * provider and shows it modally or through the parent's DoModal. The receipt helpers parse
 * '^'-separated product instruction data and XML extended service info, report errors through
 * ShowError and return null or partial results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Windows.Forms;
using System.Web;
using System.Threading;
using System.Drawing;

using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client.Common.Forms;
using System.Xml.Linq;
using ValnoLia.Client.BillPayment.ChromiumWizard;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Core;
using CefSharp;
using CefSharp.WinForms;

namespace ValnoLia.Client.Modules.BillPayment
{
	/// <summary>
	/// This class provides partner code access to POS(Cash Register)
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public partial class FrmWizard : ModalForm, IDisposable
	{
		[System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
		private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
		private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
		public const string ServiceID_BillPayment = "65855177-41EB-4685-B304-7E8DFF5C019D";

		#region BillPayment implementation

		/// <summary>
		/// Code of the provider loaded into WizardAPIProvider with an empty terminal id;
		/// GetBillPaymentServices skips it even though it carries the BILLPAYMENT_ prefix.
		/// </summary>
		public const string WizardProviderID = "BILLPAYMENT_WIZARD";
		private const string ElevateMarketingCode = "ELEVATE_MARKETING";

		private ProductDefinition oldProductDescription;

		private TransactionDefinition transactionDefenition;

        /// <summary>
        /// Callback to handle a successful Exchange Action  
        /// </summary>
        private string exchangeCallback;

        /// <summary>
        /// Callback to handle an error from Exchange Action
        /// </summary>
        private string exchangeErrorCallback;

        /// <summary>
        /// Callback to retry the new Exchange Line Creation.
        /// </summary>
        private string newDeviceExchange;

        public ChromiumWebBrowser ChromiumWebBrowser { get; protected internal set; }
		/// <summary>
		/// Set only when the provider asks for Chromium; GetWizardForm then displays this form
		/// instead of the FrmWizard itself.
		/// </summary>
		public ChromiumWizard ChromiumWizard { get; private set; }

		/// <summary>
		/// Passing a null owner shows the box without tying it to a particular window, so it works
		/// before any wizard form exists.
		/// </summary>
		private static void ShowMessageInternal(string message)
		{
			MessageBox.Show(null, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public string StartUrl { get; private set; }
		public bool IsChromium { get; private set; }
		public ModalForm Parent { get; private set; }

		private bool m_isAskedForClose = false;

		private ExtendedWebBrowser2.ExtendedWebBrowser webBrowser1;
		private System.Windows.Forms.Timer timer1;
		private Panel pnTools;
		private TextBox edNavUrl;
		private Button btGo;
		private CheckBox chHandleSchripts;
		private RichTextBox edTrace;
		private Button btPropertiesEditor;
		private Button btExecuteJS;
		private TextBox edJS;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Label label1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private System.Windows.Forms.Timer timer2;

		private static HttpRuntime _httpRuntime;


		private string originalStoreId { get; set; }
		private string originalDeviceSerial { get; set; }

		/// <summary>
		/// The form that is actually sized and shown: the Chromium wizard when IsChromium is set,
		/// otherwise this form.
		/// </summary>
		public ModalForm WizardForm => GetWizardForm(this);

        /// <summary>
        /// Releases the legacy embedded browser first, then goes through the cast to reach the base
        /// Component.Dispose, so the form's own teardown runs without re-entering this method.
        /// </summary>
        public void Dispose()
        {
            webBrowser1.Dispose();
            webBrowser1 = null;
            ((System.ComponentModel.Component)this).Dispose();
        }
        static void Show(ModalForm wizardForm, ExecuteWizardOptions options = null)
		{
			// Defaults by position: not hidden, not pseudo-modal, shown immediately, dev tools on,
			// no parent.
			options ??= new ExecuteWizardOptions(false, false, true, true, null);
			var chromiumWizard = TryExtractChromiumWizard(wizardForm);
			if (chromiumWizard is not null && options.ShowDevTools)
			{
				new Thread(() =>
				{
					Thread.Sleep(1000);
				}).Start();
			}
			if (options.IsHidden)
			{
				// A hidden wizard is still shown, only placed off screen, so its page keeps
				// loading and running.
				wizardForm.MakeOffscreen();
			}
			if (options.IsPseudoModal)
			{
				// Pseudo-modal wizards go through the parent's DoModal. Otherwise a real modal
				// dialog is owned by the parent. Only the pseudo-modal one joins the parent's MDI
				// parent: an MDI child can't be shown as a modal dialog.
				wizardForm.MdiParent = options.Parent.MdiParent;
				options.Parent.DoModal(wizardForm);
			}
			else
			{
				// A real modal dialog owned by options.Parent; a null parent shows it without an
				// explicit owner.
				wizardForm.ShowDialog(options.Parent);
			}
		}

		/// <summary>
		/// Shows whichever form WizardForm resolves to, so a wizard created with ShowImmediately
		/// false can be shown later with this call.
		/// </summary>
		public void Show(ExecuteWizardOptions options) => Show(WizardForm, options);

		/// <summary>
		/// This one is danger method. Use with care. It creates FrmWizard with visible sets to false.
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="serviceCode"></param>
		/// <param name="terminalId"></param>
		/// <param name="url"></param>
		/// <param name="options"></param>
		/// <typeparam name="TCashRegister"></typeparam>
		/// <returns></returns>
		public static FrmWizard ExecuteWizard<TCashRegister>(TCashRegister pos, string serviceCode, string terminalId, string url = default, ExecuteWizardOptions options = null) 
			where TCashRegister : ICashRegister
		{
			// The wizard API provider is looked up once per process and kept in the static field
			// for later calls.
			if (WizardAPIProvider == null) WizardAPIProvider = GetServiceProvider(WizardProviderID, string.Empty);

			ServiceProvider provider = GetServiceProvider(serviceCode, terminalId);
			if (provider == null)
			{
				ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", serviceCode));
				return null;
			}

			// The receipt scan runs only when the new provider itself forbids rollback. Any
			// existing item whose parsed flags lack RollbackAllowed then blocks the wizard.
			// Example: one item flagged without RollbackAllowed plus a provider with
			// IsRollbackAllowed false shows the message and returns null. Items with no
			// description or empty ext info are skipped.
			if (pos.AreAnyProducts() && !provider.IsRollbackAllowed)
			{
				Receipt r = pos.GetReceipt();
				foreach (SaleItem s in r.SaleItems)
				{
					ProductDescription pd = s.ProductDescription;
					if (pd == null || pd.ExtServiceinfo.Length == 0) continue;
					wscommon.ServiceProductFlags flags;
					string _1, _2, _3;
					wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out _1, out _2, out flags, out _3);
					if ((flags & wscommon.ServiceProductFlags.RollbackAllowed) == 0)
					{
						ShowMessageInternal("You cannot add more than one product from this service provider in the same transaction, since this service does not support transaction rollback.");
						return null;
					}
				}
			}

			// A non-blank url is written into the provider object, so StartUrl below picks it up
			// in place of the configured address.
			if (!string.IsNullOrWhiteSpace(url))
			{
				provider.NavigateUrl = url;
			}

			if (options == null)
			{
				options = new ExecuteWizardOptions(isHidden: false, isPseudoModal: false, showImmediately: true, showDevTools: true, parent: null);
			}

			// The object initializer uses ??= on options.Parent, so the fallback form from pos is
			// also stored back into options and becomes the owner when Show runs below. It is null
			// when GetForm does not return a ModalForm.
			var wizard = new FrmWizard(provider.IsMainToolbarVisible)
			{
				StartUrl = provider.NavigateUrl,
				pos = pos,
				CashRegisterName = terminalId,
				currentProvider = provider,
				Text = provider.Caption,
				IsChromium = CheckChromium(provider),
				Parent = options.Parent ??= pos.GetForm() as ModalForm
			};

			if (wizard.IsChromium)
			{
				// The Chromium wizard receives the url argument as given rather than StartUrl.
				var chromiumWeb = new ChromiumWizard(wizard, provider, url);
				wizard.ChromiumWizard = chromiumWeb;
			}
			else
			{
				wizard.ChromiumWebBrowser = null;
				wizard.ChromiumWizard = null;
			}

			// Width and height come from the provider and go onto the form that will be displayed,
			// not necessarily this one.
			var tempWizardForm = GetWizardForm(wizard);
			tempWizardForm.Width = wizard.currentProvider.WizardWidth;
			tempWizardForm.Height = wizard.currentProvider.WizardHeight;
			// With ShowImmediately false the caller receives a fully configured but unshown wizard
			// and must call Show(options) on it later.
			if (options.ShowImmediately == false)
				return wizard;
			Show(tempWizardForm, options);
			return wizard;
		}

		[Obsolete("Use variant with ExecuteWizardOptions")]
		public static bool ExecuteWizard(ModalForm parent, string navigateUrl, string browserType, string caption = "", bool isModal = true)
		{
			// Lower-casing makes the browser-type match case-insensitive; a null browserType
			// throws here.
			browserType = browserType.ToLower();
			if (WizardAPIProvider == null) WizardAPIProvider = GetServiceProvider(WizardProviderID, string.Empty);

			// The provider lookup uses this fixed code and Config.CRRN whatever navigateUrl is.
			// The provider only has to exist and supplies StartUrl; the page shown comes from
			// navigateUrl.
			string checkCode = "BILLPAYMENT_QUOTE";

			ServiceProvider provider = GetServiceProvider(checkCode, Config.CRRN);
			if (provider == null)
			{
				ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", checkCode));
				return false;
			}

			FrmWizard wizard = new FrmWizard(false);
			wizard.Width = 1000;
			wizard.Height = 800;
			wizard.Text = caption;
			wizard.currentProvider = provider;
			wizard.StartUrl = provider.NavigateUrl;

			// Matching is by substring in this order, so a type containing both "chromium" and
			// "embedded" takes the Chromium branch.
			if( browserType.Contains("chromium") )
			{
				wizard.ChromiumWizard = new ChromiumWizard(wizard, navigateUrl)
				{ 
					Width = wizard.Width,
					Height = wizard.Height,
					MdiParent = parent
				};

				if (isModal)
				{
					// The modal Chromium dialog is owned by the application main form rather than
					// by parent.
					wizard.ChromiumWizard.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
				}
				else
				{
					wizard.ChromiumWizard.Show();
				}
				return true;
			}
			else if( browserType.Contains("embedded") )
			{
				wizard.ChromiumWebBrowser = null;
				wizard.MdiParent = parent.MdiParent;
				// The embedded browser runs pseudo-modally inside the parent's MDI frame.
				parent.DoModal(wizard);
				return true;
			}
			else if (browserType.Contains("external"))
			{
				// The external choice opens navigateUrl with the operating system's default
				// handler and creates no wizard window.
				System.Diagnostics.Process.Start(navigateUrl);
				return true;
			}
			else
			{
				// An unrecognised type still returns true after the message.
				ShowMessageInternal("Browser type wasn't recognized");
				return true;
			}
		}

		/// <summary>
		/// True only when the provider's properties hold "IsChromium" with the value "Y" in any
		/// letter case; a null provider or property table gives false.
		/// </summary>
		static bool CheckChromium(ServiceProvider serviceProvider)
		{
			if (serviceProvider == null || serviceProvider.properties == null)
				return false;
			return serviceProvider.properties.ContainsKey("IsChromium") && serviceProvider.properties["IsChromium"].Equals("Y", StringComparison.InvariantCultureIgnoreCase);
		}
		
		static ModalForm GetWizardForm(FrmWizard frmWizard)
		{
			return frmWizard.IsChromium ? frmWizard.ChromiumWizard : frmWizard;
		}

		/// <summary>
		/// ChromiumWizard is tested first. A plain FrmWizard yields its ChromiumWizard field, which
		/// is null when it is not Chromium-based.
		/// </summary>
		static ChromiumWizard TryExtractChromiumWizard(ModalForm wizardForm)
		{
			return wizardForm switch
			{
				ChromiumWizard chromiumWizard => chromiumWizard,
				FrmWizard frmWizard => frmWizard.ChromiumWizard,
				_ => null
			};
		}

		/// <summary>
		/// Among the entry points shown, only the obsolete tender-based ExecuteWizard, and only
		/// when it is given a parent form, stores a transaction id. In every other case this
		/// throws.
		/// </summary>
		public int GetTransactionId()
		{
			if (_transactionId != null)
				return (int)_transactionId;
			else
				throw new InvalidOperationException("This operation can be applied only for MarketingService");
		}

		public string GetBoost_MDNsElegibilityObj()
		{
			return boost_MDNsElegibilityObj;
		}

		public void SetBoost_MDNsElegibilityObj(string value)
		{
			boost_MDNsElegibilityObj = value;
		}

		/// <summary>
		/// Returns the first sale item of type "ACT" as a Product, with CellPhoneNumber taken from
		/// field 21 of the '^'-split ProductInstructionsData. If that first ACT item has no
		/// description, the result is null and later items are not examined. Too few fields raises
		/// an exception, which is shown and gives null.
		/// </summary>
		public Product GetActivationProduct()
		{
			Receipt r = pos.GetReceipt();
			Product p;
			try
			{
				foreach (SaleItem s in r.SaleItems)
				{
					p = new Product();

					if (s.ProductType == "ACT")
					{
						ProductDescription pd = s.ProductDescription;
						if (pd == null) return null;

						AssingProductProperties(p, pd);
						AssignSaleItemProperties(p, s);

						string[] ProductData = pd.ProductInstructionsData.Split('^');
						p.CellPhoneNumber = ProductData[21];

						return p;
					}
				}
				return null;
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);

				return null;
			}
		}

		/// <summary>
		/// Each ACT item adds '|' plus field 16 of its instruction data. Plans "A" and "B" give
		/// "|A|B", and an empty string means none. On an error the ids gathered so far are
		/// returned.
		/// </summary>
		public string GetPlanIDsFromCart()
		{
			string ret = "";

			Receipt r = pos.GetReceipt();
			try
			{
				foreach (SaleItem s in r.SaleItems)
				{
					Product p = new Product();

					if (s.ProductType == "ACT")
					{
						ProductDescription pd = s.ProductDescription;
						if (pd == null) continue;

						ret = ret + "|" + pd.ProductInstructionsData.Split('^')[16];
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				return ret;
			}
		}

		/// <summary>
		/// FamilyPlanIDs is split on '|', so "|A|B" from GetPlanIDsFromCart gives "", "A" and "B".
		/// For an ACT item whose field 16 is in that list, fields 34, 38, 42 and so on are compared
		/// with PlanOptionCode. Example: 40 fields means indexes 34 and 38 are checked. A null
		/// FamilyPlanIDs ends in the catch and returns false.
		/// </summary>
		public bool IsPlanOptionInCart(string PlanOptionCode, string FamilyPlanIDs)
		{
			Receipt r = pos.GetReceipt();

			try
			{
				List<string> idList = FamilyPlanIDs.Split('|').ToList<string>();

				if ((idList != null) && (idList.Count > 0))
				{
					foreach (SaleItem s in r.SaleItems)
					{
						Product p = new Product();

						if (s.ProductType == "ACT")
						{
							ProductDescription pd = s.ProductDescription;
							if (pd == null) continue;

							string[] SKUData = pd.ProductInstructionsData.Split('^');

							if ((SKUData.Length > 16) && idList.Contains(SKUData[16]))
							{
								for (int i = 34; i < SKUData.Length; i += 4)
								{
									if (SKUData[i] == PlanOptionCode) return true;
								}
							}
						}
					}
				}
				return false;
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Lists ProductIDs of items whose SystemCategory is 1, each followed by a comma, as in
		/// "12,34,". Unlike GetPlanIDsFromCart, an error returns null.
		/// </summary>
		public string GetPhonesIds()
		{
			Receipt r = pos.GetReceipt();
			string ret = "";

			try
			{
				foreach (SaleItem s in r.SaleItems)
				{
					Product p = new Product();

					ProductDescription pd = s.ProductDescription;
					if (pd == null) continue;

					if (pd.SystemCategory == 1)
					{
						ret = ret + pd.ProductID.ToString() + ",";
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Returns the first item in the given bundle whose description has SystemCategory 1, or
		/// null when the bundle has none.
		/// </summary>
		public Product GetActivatedPhone(int bundleID)
		{
			Receipt r = pos.GetReceipt();
			try
			{
				foreach (SaleItem s in r.SaleItems)
				{
					Product p = new Product();

					if (s.BundleID == bundleID)
					{
						ProductDescription pd = s.ProductDescription;
						if (pd == null)
							continue;

						if (pd.SystemCategory == 1)
						{
							AssingProductProperties(p, pd);
							AssignSaleItemProperties(p, s);

							return p;
						}
					}
				}
				return null;
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Only the first SKU match is converted. Null means either no match or a failed lookup.
		/// </summary>
		public Product GetFirstProductBySKU(string sku)
		{
			var saleItems = GetSaleItemsBySKU(sku);
			if (saleItems != null)
			{
				foreach (var saleItem in saleItems)
				{
					var result = new Product();
					var pd = saleItem.ProductDescription;
					AssingProductProperties(result, pd);
					AssignSaleItemProperties(result, saleItem);

					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the trailing payload part of the first match's ext service info. A parse failure
		/// is not caught here and reaches the caller.
		/// </summary>
		public string GetProductExtServiceInfoBySKU(string sku)
		{
			var saleItems = GetSaleItemsBySKU(sku);
			if (saleItems != null)
			{
				foreach (var saleItem in saleItems)
				{
					string serviceCode, url, extinfo;
					wscommon.ServiceProductFlags flags;
					wscommon.Utils.ParseExtServiceinfo(saleItem.ProductDescription.ExtServiceinfo, out serviceCode, out url, out flags, out extinfo);
					return extinfo;
				}
			}
			return null;
		}

		/// <summary>
		/// Exact SKU match, skipping items without a description. Gives an empty array when nothing
		/// matches and null after a reported error, so callers test for null.
		/// </summary>
		private SaleItem[] GetSaleItemsBySKU(string sku)
		{
			var result = new List<SaleItem>();
			Receipt r = pos.GetReceipt();

			try
			{
				foreach (SaleItem s in r.SaleItems)
				{
					Product p = new Product();

					if (s.ProductDescription == null) continue;

					if (s.ProductDescription.SKU == sku)
					{
						result.Add(s);
					}
				}
				return result.ToArray();
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				return null;
			}
		}

		public void UpdateAppleCareProductExtServiceInfo(string sku, string ExtServiceInfo, string IMEI, string Serial)
		{
			var saleItems = pos.GetReceipt().SaleItems;

			if (saleItems.Count == 0)
				return;

			// Walking from the end means the most recently added matching item is updated when
			// several share a SKU, IMEI and serial.
			for (var i = saleItems.Count - 1; i >= 0; i--)
			{
				var item = saleItems[i];
				if (item == null)
					continue;
				
				var pd = item.ProductDescription;
				if (pd == null)
					continue;
					
				if (pd.SKU == sku)
				{
					// Parse the extinfo to get underline saleitem information like Device IMEI & Serial Number
					string serviceCode, url, extinfo;
					wscommon.ServiceProductFlags flags;
					wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out serviceCode, out url, out flags, out extinfo);

					XDocument doc = null;
					try
					{
						// The payload must be XML with IMEI and DeviceSerialNumber under the root.
						// Missing elements or bad XML throw and are swallowed, so that item is
						// skipped.
						doc = XDocument.Load(new StringReader(extinfo));
						string imei = doc.Root.Element("IMEI").Value;
						string aserial = doc.Root.Element("DeviceSerialNumber").Value;
						if (imei == IMEI && aserial == Serial)
						{
							// Update the product extinfo with new ServicePlanInfo xml
							pd.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, item.BundleIDInternal.ToString(), currentProvider.Flags, ExtServiceInfo);

							return;
						}
					}
					catch (Exception) { }
				}
			}

			return;
		}

		/// <summary>
		/// Joins the IMEI of every SKU match with a trailing '|', as in "111|222|". Items whose
		/// payload cannot be parsed are left out, and no match gives an empty string.
		/// </summary>
		public string GetAppleCareProductsIMEIs(string sku)
		{
			string result = "";

			var saleItems = GetSaleItemsBySKU(sku);
			if (saleItems != null)
			{
				foreach (var saleItem in saleItems)
				{
					// Parse the extinfo to get underline saleitem information like Device IMEI & Serial Number
					var pd = saleItem.ProductDescription;
					string serviceCode, url, extinfo;
					wscommon.ServiceProductFlags flags;
					wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out serviceCode, out url, out flags, out extinfo);

					XDocument doc = null;
					try
					{
						doc = XDocument.Load(new StringReader(extinfo));
						string imei = doc.Root.Element("IMEI").Value;
						result += imei + "|";
					}
					catch (Exception) { }
				}
			}

			return result;
		}

		public void NewSaleSlip()
		{
			// Only works when a tender was supplied, which among the entry points shown only the
			// obsolete tender-based ExecuteWizard sets. The tender's slip is then replaced by a
			// new one from the register.
			if (tender != null)
				tender.SaleSlip = pos.NewSaleSlip();
		}

		public bool GoToService(string serviceCode)
		{
			// The previous code is recorded before validation, so it changes even when the switch
			// fails below.
			pervServiceCode = CurrentServiceCode;

			if (WizardAPIProvider == null) WizardAPIProvider = GetServiceProvider(WizardProviderID, string.Empty);

			ServiceProvider provider = GetServiceProvider(serviceCode, CashRegisterName);
			if (provider == null)
			{
				ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", serviceCode));
				return false;
			}

			// The same rollback rule as ExecuteWizard, except that the provider is looked up with
			// this wizard's CashRegisterName.
			if (pos.AreAnyProducts() && !provider.IsRollbackAllowed)
			{
				Receipt r = pos.GetReceipt();
				foreach (SaleItem s in r.SaleItems)
				{
					ProductDescription pd = s.ProductDescription;
					if (pd == null || pd.ExtServiceinfo.Length == 0) continue;
					wscommon.ServiceProductFlags flags;
					string _1, _2, _3;
					wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out _1, out _2, out flags, out _3);
					if ((flags & wscommon.ServiceProductFlags.RollbackAllowed) == 0)
					{
						ShowMessageInternal("You cannot add more than one product from this service provider in the same transaction, since this service does not support transaction rollback.");
						return false;
					}
				}
			}

			currentProvider = provider;

			// Resizes and retitles this form, not a Chromium wizard, then reruns the load handler
			// so the new provider's page is loaded.
			this.Width = currentProvider.WizardWidth;
			this.Height = currentProvider.WizardHeight;
			this.Text = currentProvider.Caption;

			FrmWizard_Load(null, null);

			return true;
		}

		/// <summary>
		/// Checks whether the receipt holds a product that does not allow rollback
		/// </summary>
		/// <returns></returns>
		public bool IsNotRollbackAllowedProductExists()
		{
			string serviceCode, serviceInfo, tag;
			wscommon.ServiceProductFlags flags;

			if (pos.AreAnyProducts())
			{
				Receipt r = pos.GetReceipt();
				foreach (SaleItem s in r.SaleItems)
				{
					ProductDescription pd = s.ProductDescription;
					if (pd == null || string.IsNullOrWhiteSpace(pd.ExtServiceinfo)) continue;
					try
					{
						wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out serviceCode, out tag, out flags, out serviceInfo);
						if ((flags & wscommon.ServiceProductFlags.RollbackAllowed) == 0)
						{
							return true;
						}
					}
					catch
					{

					}
				}
			}
			return false;
		}

        /// <summary>
        /// Check the command to know it is BillPayment command or not
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns>returns true if it is a BillPayment commands. Else returns false.</returns>
        public static bool IsBillPaymentCommand(string commandText)
        {
            // A case-sensitive prefix test; a null command throws, and the wizard's own provider
            // code also passes.
            return commandText.StartsWith("BILLPAYMENT_");
        }

		/// <summary>
		/// The provider is looked up with Config.CRRN. With frmParent the wizard is a real modal
		/// dialog and keeps transactionId for GetTransactionId. Without one, tender must be a
		/// ModalForm, which hosts the wizard through DoModal inside its MDI parent.
		/// </summary>
		[Obsolete("Use variant with ExecuteWizardOptions")]
		public static bool ExecuteWizard(ICashRegister pos, string serviceCode, ICashRegisterTender tender, string corrErrorMessage, System.Windows.Forms.Form frmParent = null, int? transactionId = default)
		{
			if (WizardAPIProvider == null) WizardAPIProvider = GetServiceProvider(WizardProviderID, string.Empty);

			ServiceProvider provider = GetServiceProvider(serviceCode, Config.CRRN);
			if (provider == null)
			{
				ShowMessageInternal(string.Format("Service provider with code [{0}] not found.", serviceCode));
				return false;
			}

			if (pos.AreAnyProducts() && !provider.IsRollbackAllowed)
			{
				Receipt r = pos.GetReceipt();
				foreach (SaleItem s in r.SaleItems)
				{
					ProductDescription pd = s.ProductDescription;
					if (pd == null || pd.ExtServiceinfo.Length == 0) continue;
					wscommon.ServiceProductFlags flags;
					string _1, _2, _3;
					wscommon.Utils.ParseExtServiceinfo(pd.ExtServiceinfo, out _1, out _2, out flags, out _3);
					if ((flags & wscommon.ServiceProductFlags.RollbackAllowed) == 0)
					{
						ShowMessageInternal("You cannot add more than one product from this service provider in the same transaction, since this service does not support transaction rollback.");
						return false;
					}
				}
			}

			FrmWizard wizard = new FrmWizard();
			wizard.pos = pos;
			wizard.tender = tender;
			wizard.CashRegisterName = Config.CRRN;
			wizard.currentProvider = provider;
			wizard.StartUrl = provider.NavigateUrl;

			wizard.Width = wizard.currentProvider.WizardWidth;
			wizard.Height = wizard.currentProvider.WizardHeight;
			wizard.Text = wizard.currentProvider.Caption;
			wizard.correctableError = corrErrorMessage;
			if (frmParent != null)
			{
				wizard._transactionId = transactionId;
				wizard.ShowDialog(frmParent);
			}
			else
			{
				ModalForm m_frmParent = tender as ModalForm;
				wizard.MdiParent = m_frmParent.MdiParent;
				m_frmParent.DoModal(wizard);
			}

			return true;
		}	

#endregion

#region IExternalServicesProvider Members

		/// <summary>
		/// Builds one provider for every external service row whose code starts with
		/// "BILLPAYMENT_", except the wizard API row. For each one, every property row is scanned
		/// and the matching ones are copied in. BuildResources runs only after all properties are
		/// attached.
		/// </summary>
		public static ServiceProvider[] GetBillPaymentServices()
		{
			List<ServiceProvider> res = new List<ServiceProvider>();

			foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow externalService in WirelessClient.ApplicationClient.dataset.ww_ExternalServices.Rows)
			{
				if (!externalService.Code.StartsWith("BILLPAYMENT_") || externalService.Code == WizardProviderID)
				{
					continue;
				}

				ServiceProvider sp = new ServiceProvider();
				sp.Code = externalService.Code;
				sp.Caption = externalService.Title;
				// "Y" in either case counts as installed or active; any other value is false.
				sp.IsInstalled = externalService.Installed.ToUpper() == "Y";
				sp.IsActive = externalService.Active.ToUpper() == "Y";
				sp.ShowInPOS = externalService.ShowInPOS;
				// ShowInAdd is read only when the column is not null, since reading a null typed
				// column would throw.
				if (!externalService.IsShowInAddNull())
				{
					sp.ShowInAdd = externalService.ShowInAdd;
				}

				if (!externalService.IsServiceIconNull())
				{
					// The stored bytes are tried first as a bitmap and then as an icon; if both
					// fail the provider keeps no icon from them.
					try
					{
						System.IO.MemoryStream stream = new System.IO.MemoryStream(externalService.ServiceIcon);
						sp.icon = new Bitmap(stream);
					}
					catch (Exception ex)
					{
						try
						{
							System.IO.MemoryStream stream = new System.IO.MemoryStream(externalService.ServiceIcon);
							Icon icon = new Icon(stream);
							sp.icon = icon.ToBitmap();
						}
						catch (Exception ex2)
						{
						}
					}
				}

				foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicePropertiesRow externalServiceProperty in WirelessClient.ApplicationClient.dataset.ww_ExternalServiceProperties.Rows)
				{
					if (externalServiceProperty.ServiceCode != sp.Code)
					{
						continue;
					}

					sp.properties.Add(externalServiceProperty.PropertyName, externalServiceProperty.PropertyValue);

					// Property names are compared in lower case, so "Signature" and "SIGNATURE"
					// both set Signature.
					if (externalServiceProperty.PropertyName.ToLower() == "signature")
					{
						sp.Signature = externalServiceProperty.PropertyValue;
					}

					if (externalServiceProperty.PropertyName.ToLower() == "imagename")
					{
						// An imagename property replaces any icon taken from the ServiceIcon bytes
						// above.
						sp.icon = ImageHelper.GetImage16(externalServiceProperty.PropertyValue).ToBitmap();
					}
                    // Gather rollback flag
                    if (externalServiceProperty.PropertyName.ToLower() == "isrollbackallowed" &&
                        externalServiceProperty.PropertyValue.ToLower() == "y")
                    {
                        sp.Flags |= wscommon.ServiceProductFlags.RollbackAllowed;
                    }
                }

				sp.BuildResources();

				res.Add(sp);
			}

			return res.ToArray();
		}

#endregion

		#region Helper methods

		/// <summary>
		/// Uses the same bitmap-then-icon fallback as the icon loading in GetBillPaymentServices;
		/// null means neither format could be read.
		/// </summary>
		public static System.Drawing.Bitmap CreateBitmap(byte[] data)
		{
			// 1. Try creating a bitmap first
			try
			{
				System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
				return new System.Drawing.Bitmap(stream);
			}
			catch (Exception ex)
			{
				// 2. Turn it into an icon and convert it to bitmap
				try
				{
					System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
					System.Drawing.Icon icon = new System.Drawing.Icon(stream);
					return icon.ToBitmap();
				}
				catch (Exception ex2)
				{
				}
			}

			// 3. nothing worked, return null
			return null;
		}

		public static LocationItem GetCurrentLocation()
		{
			// Looks up the default store of the current permission manager in the "Locations"
			// dictionary. The result is null when the entry is missing or is not a LocationItem.
			var location = DictionarySource.LookupDictionaryObject("Locations", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as LocationItem;
			return location;
		}

		static string GetCurrentUserName()
		{
			return WirelessClient.ApplicationClient.Instance.UserName;
		}

#endregion
	}
}
