/*
 * Runs a browser-hosted service provider wizard inside the point-of-sale client. Page script calls
 * the form's public methods through the browser's scripting object, and the form answers with
 * location, activation, plan and carrier-account data. An activation request arrives as serialized
 * text. It is mapped into a credit-check activation and shown on a separate activation screen, and
 * the caller waits in a message-pumping loop until that screen completes or closes. Completion
 * then stamps extended service info onto the matching sale line and locks grid cells. Navigation
 * events inject per-URL provider CSS and script, popups open as further wizard forms sharing the
 * provider and sale, and closing runs the provider's logoff steps.
 */
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;

using ValnoLia.JalneLor.Contract;

using ExtendedWebBrowser2;

using System;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;


using wscommon;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Client.Branding;
using ValnoLia.Client.BillPayment.Metro;
using Newtonsoft.Json;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.Modules.BillPayment
{
    public partial class FrmWizard : ModalForm, IDisposable
    {
        /// <summary>
        /// Copy product description properties to the Product instance
        /// </summary>
        /// <param name="prod"></param>
        /// <param name="product"></param>
		public static void AssingProductProperties(Product prod, MelreVex.Wireless.Business.Sales.ProductDescription product)
        {
            // Field-by-field copy with a few derived values. QuantityInStock takes Quantity,
            // UnitPrice and StdPrice both take SalePrice, and StdDiscount takes Discount, so the
            // product starts with its standard price equal to the sale price. The two GUIDs are
            // stored as strings and InventoryType as its integer value.
            prod.IsFinanced = product.IsFinanced;
            prod.Active = product.Active;
            prod.BundleID = product.BundleID;
            prod.CarrierName = product.CarrierName;
            prod.ContractTerms = product.ContractTerms;
            prod.CellPhoneNumber = product.CellPhoneNumber;
            prod.Discount = product.Discount;
            prod.Discounts = product.Discounts;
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
            prod.StdDiscount = product.Discount;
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
        /// Creates Location class instance to be used by service provider
        /// </summary>
        /// <returns>Instance of Location class</returns>
        public Location GetLocation()
        {
            // Builds a detached copy of the current location so the object handed to the provider
            // holds plain values rather than the client's LocationItem.
            LocationItem location = GetCurrentLocation();
            Location l = new Location();
            l.ID = location.ID;
            l.Address1 = location.Address1;
            l.Address2 = location.Address2;
            l.City = location.City;
            l.DisplayName = location.DisplayName;
            l.ExportMainName = location.ExportMainName;
            l.LocationName = location.LocationName;
            l.PrimaryFax = location.PrimaryFax;
            l.PrimaryPhone = location.PrimaryPhone;
            l.State = location.State;
            l.Zip = location.Zip;
            return l;
        }

        /// <summary>
        /// Creates Activation object, which later will be returned to IntegrationArg and so to Service Provider
        /// </summary>
        /// <returns></returns>
        public Activation CreateActivation()
        {
            // The index returned by AddVariable is kept on the object itself in indexId, so later
            // calls can refer back to this registered activation.
            Activation a = new Activation();
            a.indexId = AddVariable(a);
            return a;
        }


		/// <summary>
        /// Requests the plan data for the specified plan code and plan option codes from the server.
        /// </summary>
        /// <param name="plancode"></param>
        /// <param name="planoptions"></param>
        internal DataSet FillInPlanes(string plancode, string[] planoptions)
        {
            // The server service is resolved by interface type; because of the 'as' cast, a
            // service that does not implement IServiceInterface leaves scim null.
            IServiceInterface scim = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
            return scim.FillInPlanes(plancode, planoptions);
        }

        /// <summary>
        /// Implements processing for Activation (activateScreen JavaScript API function)
        /// </summary>
        /// <param name="sActivation"></param>
        public void AddActivation(string sActivation)
        {
            // Clears any extended service info left from an earlier activation and keeps the
            // request in currentActivation. TryUpdateReadOnlyCells reads its read-only flags when
            // the screen completes.
            Activation activation = Activation.DeSerialize(sActivation);

            Activation_ExtServiceInfo = "";
            currentActivation = activation;

            // Maps the provider's activation onto the credit-check activation type that the
            // activation screen consumes. The ESN value is used for both IMEI and ESN.
            ValnoLia.Client.CreditChecks.Activation act = new ValnoLia.Client.CreditChecks.Activation();
            act.RefuseReason = activation.RefuseReason;
            act.ActivatedEmail = activation.ActivatedEmail;
            act.IsFinanced = activation.IsFinanced;
            act.QUAVONIXId = activation.QUAVONIXId;
            act.CarrierID = activation.CarrierID;
            act.PlanCode = activation.ServicePlanCode;
            act.PlanDescription = activation.ServicePlanDescription;
            act.MonthlyFee = activation.MonthlyFee;
            act.ContractTerm = activation.ContractTerm;
            act.Deposit = activation.Deposit;
            act.PaidOutDeposit = activation.PaidOutDeposit;
            act.IMEI = activation.ESN;
            act.ESN = activation.ESN;
            act.SIM = activation.SIM;
            act.AccountNumber = activation.AccountNumber;
            DateTime actDate;
            // Unparseable or null date text falls back to the current local time instead of
            // throwing; for example "2/30" fails TryParse and yields DateTime.Now.
            act.ActivationDate = DateTime.TryParse(activation.ActivationDate, out actDate) ?
                DateTime.Parse(activation.ActivationDate) : DateTime.Now;
            act.MobileNumber = activation.Mobilephone;

            // The customer wrapper is created only when the sale already has a customer; otherwise
            // act.Customer keeps its default.
            if (pos.Customer != null)
                act.Customer = new ValnoLia.Client.CreditChecks.Customer(pos.Customer);

            act.IsUseFirstContractTerm = true;

            // Any negative CartBundleId, such as -1, means no cart bundle, so the default on act
            // is kept.
            if (activation.CartBundleId > -1)
            {
                act.CartBundleId = activation.CartBundleId;
            }

            act.ExtServiceInfo = activation.ExtServiceinfo;

            ValnoLia.Client.CreditChecks.ActivationProcessingData processingData = new ValnoLia.Client.CreditChecks.ActivationProcessingData();
            // Marks the run as integration-driven and records which provider started it, so the
            // activation screen can tell provider requests apart from manual activations.
            processingData.IsIntegration = true;
            processingData.ServiceCode = currentProvider.Code;

            processingData.DefaultTabIndex = activation.DefaultTabIndex;
            processingData.CloseActivationScreen = activation.CloseActivationScreen;
            processingData.ActivationScreenMessage = activation.ActivationScreenMessage;
            processingData.WarnIfESNNotInStock = activation.WarnIfESNNotInStock;
            processingData.WarnIfSIMNotInStock = activation.WarnIfSIMNotInStock;
            processingData.StopProcessIfStockPhoneNotInStock = activation.StopProcessIfStockPhoneNotInStock;

            // Each provider property is optional. EditActivationData is an access right checked
            // for the current user, MaskForActivationData is passed through as text, and
            // LogFaultSearch is on only for exactly "Y".
            if (currentProvider.properties.ContainsKey("EditActivationData"))
                processingData.EditActivationData = IsAccessAllowed(currentProvider.properties["EditActivationData"]);

            if (currentProvider.properties.ContainsKey("MaskForActivationData"))
                processingData.MaskForActivationData = currentProvider.properties["MaskForActivationData"];

            if (currentProvider.properties.ContainsKey("LogFaultSearch"))
                processingData.LogFaultSearch = currentProvider.properties["LogFaultSearch"] == "Y";

            act.ProcessingData = processingData;

            // Server-side reconciliation fills ContractTypeID, PlanID and plan options on the
            // provider activation, which are then copied across. Activation_ExtServiceInfo becomes
            // non-empty only in this branch or the client-side one, and
            // UpdateActivationExtServiceInfo does its work only when it is non-empty.
            if (activation.ReconcileOnServerSide)
            {
                ServicePlanHelper.ReconcileServicePlanOnServerSide(activation, CurrentServiceCode);
                Activation_ExtServiceInfo = activation.ExtServiceinfo;

                act.ContractTypeID = activation.ContractTypeID;

                act.PlanID = activation.PlanID;

                foreach (var activationPlanOption in activation.PlanOptions)
                {
                    ValnoLia.Client.CreditChecks.PlanOption option = new ValnoLia.Client.CreditChecks.PlanOption(
                        activationPlanOption.ID
                        , activationPlanOption.Code
                        , activationPlanOption.Description
                        , activationPlanOption.MonthlyFee);
                    act.PlanOptions.Add(option);
                }
            }

            // Client-side reconciliation copies ContractTypeID and plan options but not PlanID.
            // Both flags are checked independently, so both branches run when both are set, each
            // appending the activation's plan options to act.PlanOptions.
            if (activation.ReconcileOnClientSide)
            {
                ServicePlanHelper.ReconcileServicePlanOnClientSide(activation, CurrentServiceCode);
                Activation_ExtServiceInfo = activation.ExtServiceinfo;

                act.ContractTypeID = activation.ContractTypeID;

                foreach (var activationPlanOption in activation.PlanOptions)
                {
                    ValnoLia.Client.CreditChecks.PlanOption option = new ValnoLia.Client.CreditChecks.PlanOption(
                        activationPlanOption.ID
                        , activationPlanOption.Code
                        , activationPlanOption.Description
                        , activationPlanOption.MonthlyFee);
                    act.PlanOptions.Add(option);
                }
            }

            // The flag and error code are reset before the screen opens. Three paths set the flag
            // to true: the completion handler (code 0), the close handler (code 1), or a failure
            // inside CallActivationScreen (code 1).
            ActivationScreenClosed = false;
            lastOperationErrorCode = 0;

            CallActivationScreen(act);
            // The method is called from page script and must not return until the activation
            // screen finishes. Pumping messages keeps the screen and browser responsive while the
            // calling script stays blocked.
            while (!ActivationScreenClosed)
            {
                System.Threading.Thread.Sleep(0);
                Application.DoEvents();
            }
        }

        private void Component_ActivationClosed(object sender, EventArgs e)
        {
            // Closing the activation screen counts as an unsuccessful operation. If completion
            // already set code 0, a later close overwrites it with 1.
            lastOperationErrorCode = 1;
            ActivationScreenClosed = true;
        }

        private void UpdateActivationExtServiceInfo(MelreVex.Wireless.Client.Products.ActivationCompletedEventArgs e)
        {
            // Marks success first so the waiting loop in AddActivation can exit even if the grid
            // update below returns early or throws.
            ActivationScreenClosed = true;
            lastOperationErrorCode = 0;

            try
            {
                // Without reconciled extended service info there is nothing to attach. The finally
                // block still clears the per-activation state.
                if (string.IsNullOrEmpty(Activation_ExtServiceInfo))
                {
                    return;
                }

                if (e.ActivationRow == null)
                {
                    return;
                }

                // Plain unboxing casts: a DBNull or differently typed column value throws
                // InvalidCastException, which propagates after the finally block runs.
                int eProductID = (int)e.ActivationRow["ProductID"];
                string eDescription = (string)e.ActivationRow["Description"];
                decimal eUnitPrice = (decimal)e.ActivationRow["UnitPrice"];

                Infragistics.Win.UltraWinGrid.UltraGrid grid = PosGrid;

                // The second-to-last grid row is taken as the accessory line; a grid with fewer
                // than two rows makes this index out of range.
                var accessoryLine = grid.Rows[grid.Rows.Count - 2]; // accessory line
                TryUpdateReadOnlyCells(accessoryLine);

                TryUpdatePhoneRow(e.PhoneRow, grid);

                SaleItemCollection saleItems = pos.GetReceipt().SaleItems;

                if (saleItems.Count == 0)
                {
                    return;
                }

                // Walks the receipt from the newest item backwards so the most recently added
                // matching line is chosen. For example, two identical lines with empty
                // ExtServiceinfo resolve to the later one, and only one line is stamped because of
                // the break.
                for (int ii = saleItems.Count - 1; ii >= 0; ii--)
                {
                    var saleItem = saleItems[ii];
                    if (saleItem == null)
                    {
                        continue;
                    }
                    var productDescription = saleItem.ProductDescription;
                    if (productDescription == null)
                        continue;

                    // active line do not have data set so we need touse this ugly data population
                    if (string.IsNullOrEmpty(productDescription.ExtServiceinfo) &&
                        saleItem.ProductID == eProductID &&
                        saleItem.Description == eDescription &&
                        saleItem.UnitPrice == eUnitPrice
                        )
                    {
                        // Combines the provider code, the item's internal bundle id, the provider
                        // flags and the reconciled info into the line's extended service info; a
                        // line with non-empty ExtServiceinfo never reaches this point.
                        productDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(currentProvider.Code, saleItem.BundleIDInternal.ToString(), currentProvider.Flags, Activation_ExtServiceInfo);
                        break;
                    }
                }
            }
            finally
            {
                // Always clears the per-activation state, on success, early return or exception,
                // so the next AddActivation starts fresh.
                currentActivation = null;
                Activation_ExtServiceInfo = "";
            }
        }

        private void TryUpdatePhoneRow(DataRow ePhoneRow, Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            if (ePhoneRow == null)
            {
                return;
            }

            // Only rows with a non-blank Serial cell are candidates. The phone row matches when
            // its Serial or Serial2 equals the grid serial, and only the first such row is
            // updated.
            var cells = grid.Rows.Where(row => !string.IsNullOrWhiteSpace((string)row.Cells["Serial"].Value));
            var phoneLine = cells.FirstOrDefault(row => (string)row.Cells["Serial"].Value == (string)ePhoneRow["Serial"] || 
                                                        (string)row.Cells["Serial"].Value == (string)ePhoneRow["Serial2"]);

            if (phoneLine == null)
            {
                return;
            }

            TryUpdateReadOnlyCells(phoneLine);
        }

        private void TryUpdateReadOnlyCells(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            // Each of the four cells is disabled when the provider marked the matching field
            // read-only and editable otherwise. This needs currentActivation to be set, which
            // holds only between AddActivation and the finally block of
            // UpdateActivationExtServiceInfo.
            row.Cells["UnitPrice"].Activation = currentActivation.IsSalePriceReadonly ? Infragistics.Win.UltraWinGrid.Activation.Disabled : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            row.Cells["Discount"].Activation = currentActivation.IsDiscountReadonly ? Infragistics.Win.UltraWinGrid.Activation.Disabled : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            row.Cells["Quantity"].Activation = currentActivation.IsQuantityReadonly ? Infragistics.Win.UltraWinGrid.Activation.Disabled : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            row.Cells["Description"].Activation = currentActivation.IsShortDescriptionReadonly ? Infragistics.Win.UltraWinGrid.Activation.Disabled : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        }

        private void Screen_ActivationCompleted(object sender, MelreVex.Wireless.Client.Products.ActivationCompletedEventArgs e)
        {
            UpdateActivationExtServiceInfo(e);
        }

        /// <summary>
        /// Calls activation screen with the specified activation values
        /// </summary>
        /// <param name="activation"></param>
        public void CallActivationScreen(ValnoLia.Client.CreditChecks.Activation activation)
        {
            try
            {
                // The activation screen is created by type and library name and receives the
                // current sale. If the created object is not an IActivation, act is null and the
                // next call throws into the catch below.
                MelreVex.Wireless.Client.Products.IActivation act = TaskManager.Instance.CreateFormInstance("WirelessClient.Manage.Accounts.ActivationScreen", "ClientLibrary",
                    new object[] { pos }) as MelreVex.Wireless.Client.Products.IActivation;

                // Loading comes before customer initialization and the activation data. The
                // completion and close handlers are attached before the data is pushed in, so the
                // waiting loop in AddActivation can learn how the screen ended.
                act.LoadScreen(act, new EventArgs());
                Application.DoEvents();

                act.Initialize(pos.Customer);

                act.ActivationCompleted += Screen_ActivationCompleted;

                (act as Form).FormClosed += Component_ActivationClosed;

                act.InitializeActivationData(activation);

                Application.DoEvents();
            }
            catch (Exception)
            {
                // Any failure is reported the same way as a closed screen: error code 1 and the
                // closed flag set, so AddActivation's wait loop ends at once.
                lastOperationErrorCode = 1;
                ActivationScreenClosed = true;
            }
        }

        public string CurrentUserName { get { return GetCurrentUserName(); } }

        public void SetToolBarVisible(bool value)
        {
            // Hides or shows the whole main toolbar, not individual buttons.
            tbMainToolbar.Toolbars["MainBar"].Visible = value;
        }

        private Infragistics.Win.UltraWinToolbars.ButtonTool GetToolBarButton(ToolbarButton button)
        {
            // Tool keys are the enum member names, so ToolbarButton.GoBack maps to the tool keyed
            // "GoBack". The 'as' cast yields null when that tool is not a ButtonTool.
            return tbMainToolbar.Toolbars["MainBar"].Tools[button.ToString()] as Infragistics.Win.UltraWinToolbars.ButtonTool;
        }

        public void SetButtonVisible(ToolbarButton button, bool value)
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = GetToolBarButton(button);
            // No null check here, so an enum value without a matching button tool throws
            // NullReferenceException.
            tool.SharedProps.Visible = value;
        }

        public void SetButtonEnable(ToolbarButton button, bool value)
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = GetToolBarButton(button);
            tool.SharedProps.Enabled = value;
        }

        private void tbMainToolbar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Built-in navigation keys are compared by enum name. The checks are independent ifs,
            // but a key matches at most one of them.
            if (e.Tool.Key == ToolbarButton.GoBack.ToString())
            {
                webBrowser1.GoBack();
            }
            if (e.Tool.Key == ToolbarButton.GoForward.ToString())
            {
                webBrowser1.GoForward();
            }
            if (e.Tool.Key == ToolbarButton.Refresh.ToString())
            {
                webBrowser1.Refresh();
            }
            if (e.Tool.Key == ToolbarButton.Stop.ToString())
            {
                webBrowser1.Stop();
            }
            // Custom buttons carry a page function name in Tag. It is invoked with no arguments,
            // and only when a name is set and a document is loaded.
            if (e.Tool.Key.StartsWith("btCustomButton"))
            {
                string script = e.Tool.Tag as string;
                if (!string.IsNullOrEmpty(script))
                    if (webBrowser1.Document != null)
                        webBrowser1.Document.InvokeScript(script);
            }
        }

        private void SetProcessIndicator(bool value)
        {
            // pictureBox1.Enabled doubles as the stored busy state, so the image is swapped only
            // when the state actually changes.
            if (value != pictureBox1.Enabled)
            {
                pictureBox1.Enabled = value;
                pictureBox1.Image = value ? Resources.process2 : Resources.web;
            }
        }

        private void FrmWizard_Load(object sender, EventArgs e)
        {
            // Exposing the form as the scripting object lets page script reach its public methods,
            // such as AddActivation, GetLocation and the Metro calls, through window.external.
            webBrowser1.ObjectForScripting = this;

            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(tbMainToolbar);
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.tbMainToolbar);

            // The navigate tool's large and small images are cleared after the shared toolbar
            // styling and image reconciliation have run.
            tbMainToolbar.Tools["btNavigate"].SharedProps.AppearancesLarge.Appearance.Image = null;
            tbMainToolbar.Tools["btNavigate"].SharedProps.AppearancesSmall.Appearance.Image = null;

            webBrowser1.ScriptErrorsSuppressed = currentProvider.ScriptErrorsSuppressed;

            // A main window steps back and pumps messages before the provider page is loaded at
            // the end of this method. A popup skips both, because its page comes from the window
            // that spawned it.
            if (!IsPopupWindow)
            {
                webBrowser1.GoBack();
                Application.DoEvents();
                Application.DoEvents();
            }
            else
            {
                if (!currentProvider.ShowToolbarOnPopups)
                    this.tbMainToolbar.Visible = false;
            }

            // The extended browser events are wired here, after the initial GoBack and message
            // pumping, for popup handling, window sizing and titles, and navigation-complete
            // notices.
            webBrowser1.StartNewWindow += new EventHandler<BrowserExtendedNavigatingEventArgs>(webBrowser1_StartNewWindow);
            webBrowser1.Quit += new EventHandler(webBrowser1_Quit);
            webBrowser1.CanGoBackChanged += new EventHandler(webBrowser1_CanGoBackChanged);
            webBrowser1.CanGoForwardChanged += new EventHandler(webBrowser1_CanGoForwardChanged);
            webBrowser1.StartWindowSetHeight += new EventHandler<BrowserExtendedEventArgs>(webBrowser1_StartWindowSetHeight);
            webBrowser1.StartWindowSetWidth += new EventHandler<BrowserExtendedEventArgs>(webBrowser1_StartWindowSetWidth);
            webBrowser1.StartWindowSetTitle += new EventHandler<BrowserExtendedEventArgs>(webBrowser1_StartWindowSetTitle);
            webBrowser1.StartNavigateComlete += new EventHandler<BrowserExtendedNavigatingEventArgs>(webBrowser1_StartNavigateComlete);
            webBrowser1.StartCommandStateChange += new EventHandler<BrowserExtendedNavigatingEventArgs>(webBrowser1_StartCommandStateChange);

            // The trace panel is visible only when the provider enables tracing, and Trace writes
            // only while the panel is visible.
            if (currentProvider.IsTraceOn)
                pnTools.Visible = true;

            if (!IsPopupWindow)
                NavigateToProvider();
        }

        private void webBrowser1_StartCommandStateChange(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            
        }

        private void webBrowser1_StartNavigateComlete(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            // A finished navigation turns the busy indicator off.
            SetProcessIndicator(false);
        }

        private void webBrowser1_StartWindowSetTitle(object sender, BrowserExtendedEventArgs e)
        {
            // Page script can drive the form's title, width and height through these extended
            // browser events.
            this.Text = e.SValue;
        }

        private void webBrowser1_StartWindowSetWidth(object sender, BrowserExtendedEventArgs e)
        {
            this.Width = e.Value;
        }

        private void webBrowser1_StartWindowSetHeight(object sender, BrowserExtendedEventArgs e)
        {
            this.Height = e.Value;
        }

        private void webBrowser1_CanGoForwardChanged(object sender, EventArgs e)
        {
            // The null check covers toolbars without this button; the button's enabled state
            // follows the browser's history availability.
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = GetToolBarButton(ToolbarButton.GoForward);
            if (tool != null) tool.SharedProps.Enabled = webBrowser1.CanGoForward;
        }

        private void webBrowser1_CanGoBackChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = GetToolBarButton(ToolbarButton.GoBack);
            if (tool != null) tool.SharedProps.Enabled = webBrowser1.CanGoBack;
        }

        private void webBrowser1_StartNewWindow(object sender, BrowserExtendedNavigatingEventArgs e)
        {
            Trace(string.Format("StartNewWindow, url={0}, frame={1}", e.Url, e.Frame));

            // The popup becomes a new wizard form that shares this form's provider and sale and
            // remembers this form as its parent wizard.
            FrmWizard frm = new FrmWizard();

            frm.IsPopupWindow = true;
            frm.parentWizardForm = this;
            frm.popupUrl = e.Url.ToString();
            frm.currentProvider = currentProvider;
            frm.pos = this.pos;

            Application.DoEvents();

            string flag = "DoNotSetAObjectForPopupJS";
            // Unless the provider sets DoNotSetAObjectForPopupJS to a value other than "N", the
            // popup browser's automation object is handed back so the new window opens inside that
            // form, and the form is shown. Otherwise the popup form is only prepared and not shown
            // here.
            if (!currentProvider.properties.ContainsKey(flag) || currentProvider.properties[flag] == "N")
            {
                e.AutomationObject = frm.webBrowser1.Application;
                frm.webBrowser1.axIWebBrowser2.RegisterAsBrowser = true;
                // The handler is this form's method attached to the popup's browser, so inside it
                // sender is the popup and this.webBrowser1 is the opener.
                frm.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted2);

                frm.Focus();
                frm.Visible = true;
            }
            else
            {
                frm.webBrowser1.axIWebBrowser2.RegisterAsBrowser = true;
                frm.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted2);
            }
        }

        private void webBrowser1_DocumentCompleted2(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Only the presence of the overridedefaultopener key matters, not its value; without
            // it the popup keeps the browser's default opener.
            if (!currentProvider.properties.ContainsKey("overridedefaultopener"))
                return;
            
            // set the new-windows' opener = to the browser that initiated it.

            try
            {
                System.Windows.Forms.WebBrowser shareWB = (System.Windows.Forms.WebBrowser)sender;
                // Any failure while linking the windows, including a failed cast of sender, is
                // swallowed so the popup still finishes loading.
                SetOpener(this.webBrowser1, shareWB);
            }
            catch 
            { 
            }
        }

        private void SetOpener(System.Windows.Forms.WebBrowser opener, System.Windows.Forms.WebBrowser popup)
        {
            if (popup.Document != null)
            {
                System.Windows.Forms.HtmlWindow hwPopup = popup.Document.Window;

                //this is only needed b/c the mshtml doesn't expose an opener property
                // It is needed to popup back to the opener.

                if (opener.Document != null)
                {
                    System.Windows.Forms.HtmlWindow hwOpener = opener.Document.Window;
                    if (hwPopup != null)
                    {
                        // Reads the non-public htmlWindow2 field of the managed HtmlWindow to
                        // reach the underlying mshtml window. The same FieldInfo serves both
                        // windows because both are HtmlWindow instances.
                        System.Reflection.FieldInfo fi = hwPopup.GetType().GetField("htmlWindow2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        mshtml.IHTMLWindow2 p = (mshtml.IHTMLWindow2)fi.GetValue(hwPopup);
                        mshtml.IHTMLWindow2 o = (mshtml.IHTMLWindow2)fi.GetValue(hwOpener);
                        p.window.opener = o.window.self;   //set the popup's opener to the main window
                    }
                }
            }
        }

        private void webBrowser1_Quit(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void FrmWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forms without an MDI parent, such as popups, close without any prompt.
            if (this.MdiParent == null)
                return;

            if (webBrowser1.Document == null)
            {
                // With no page loaded, the user confirms the exit directly; any answer other than
                // Yes cancels the close.
                DialogResult answ = MessageBox.Show("Are you sure you want to exit?", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNo);
                if (answ != DialogResult.Yes) e.Cancel = true;
            }
            else
            {
                if (currentProvider != null && currentProvider.Code == Providers.QToolDataProvider.Billpayment_Quote)
                {
                    // For the quote provider the exit question is asked only while
                    // m_isAskedForClose is false.
                    if (!m_isAskedForClose)
                    {
                        if (MessageBox.Show("Do you want to exit?", BrandingManager.BrandModel.ApplicationName + " Message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            // User clicked close button and wants not to close the form
                            e.Cancel = true;
                        }
                    }
                }
                else{
                    // The page decides through WS_OnBrowserClosing; a true result cancels the
                    // close, and a null result converts to false, so a page without that function
                    // can be closed.
                    bool cancel = webBrowser1.Document != null &&
                        Convert.ToBoolean(webBrowser1.Document.InvokeScript("WS_OnBrowserClosing"));
                    e.Cancel = cancel;    
                }
            }
        }

        private void Logoff()
        {
            // Logoff runs only for the main window while a wizard is recorded as open; the timer
            // is disabled in every case.
            if (!IsPopupWindow)
            {
                if (OpenedWizard != null)
                {
                    try
                    {

                        // LogoutMethod is a flag set and both steps may run. Ending the browser
                        // session drops session cookies and blanks the page before the Javascript
                        // step is tried.
                        if ((currentProvider.LogoutMethod & LogoutMethod.KillSession) == LogoutMethod.KillSession)
                        {
                            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
                            Navigate("about:blank");
                        }

                        if ((currentProvider.LogoutMethod & LogoutMethod.Javascript) == LogoutMethod.Javascript)
                        {
                            try
                            {
                                // Setting logoffInProcess makes the navigation handlers and the
                                // timer skip script injection while the page logs off.
                                logoffInProcess = true;
                                if (webBrowser1.Document != null)
                                    webBrowser1.Document.InvokeScript("WS_Logoff");

                                Stopwatch stopWatch = new Stopwatch();
                                stopWatch.Start();

                                // Pumps messages for about 500 ms so requests started by WS_Logoff
                                // can go out before the form tears down.
                                while (stopWatch.ElapsedMilliseconds < 500)
                                {
                                    Application.DoEvents();
                                    Application.DoEvents();
                                    Application.DoEvents();
                                }

                                stopWatch.Stop();
                            }
                            catch (Exception E)
                            {
                                Trace(string.Format("Error occured, message={0}", E.Message));
                            }
                            finally
                            {
                                logoffInProcess = false;
                            }
                        }
                    }
                    finally
                    {
                        // Clearing OpenedWizard and stopping the browser happen even if a logoff
                        // step throws.
                        OpenedWizard = null;
                        webBrowser1.Stop();
                    }
                }
            }

            timer1.Enabled = false;
        }

        private void FrmWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logoff();
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            Trace(string.Format("Navigating, url={0}, frame={1}", e.Url, e.TargetFrameName));

            // Script handling can be switched off with the checkbox, and it is also skipped while
            // logoff runs.
            if (!chHandleSchripts.Checked || logoffInProcess)
                return;

            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(e.Url.ToString());

            if (pages == null)
                return;

            foreach (ServiceProviderPage page in pages)
            {
                // The first blocked page cancels the navigation and ends the scan. Sized pages
                // resize the form, and when several match, the last size wins.
                if (page.Blocked)
                {
                    e.Cancel = true;
                    break;
                }

                if (page.HasSize)
                {
                    Width = page.Size.Width;
                    Height = page.Size.Height;
                }
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            Trace(string.Format("Navigated, url={0}", e.Url));

            if (!chHandleSchripts.Checked || logoffInProcess)
                return;

            // The API script is injected on every handled navigation except for the quote
            // provider, before any page-specific CSS or script.
            if (currentProvider.Code != Providers.QToolDataProvider.Billpayment_Quote)
            {
                InjectAPIJavaScript();
            }
            ServiceProviderPage[] pages = currentProvider.GetPagesByUrl(e.Url.ToString());

            if (pages == null)
                return;

            bool isInjectScript = false;
            foreach (ServiceProviderPage page in pages)
            {
                if (page.HasCSS)
                {
                    string css = page.CSS;
                    // CSS and script may be inline text or a reference to an external file;
                    // external ones are downloaded first.
                    if (IsScriptExternal(css))
                    {
                        css = DownloadTextFile(css);
                    }

                    InjectStyleText(css);
                }

                if (page.HasJavaScript)
                {
                    string js = page.JavaScript;
                    if (IsScriptExternal(js))
                    {
                        js = DownloadTextFile(js);
                    }

                    // The provider may rewrite the script text in place before it is injected.
                    currentProvider.ProcessScriptContent(ref js);
                    InjectScript(js);
                    isInjectScript = true;
                }
            }

            // Polling starts only when some page script was injected and a wizard is open, so the
            // timer can wait for the script to report it is ready.
            if (isInjectScript && OpenedWizard != null)
            {
                timer1.Enabled = true;
                Trace("timer1.Enabled = true;");
            }
        }

        public void SetTimerInterval(int interval)
        {
            // Sets how often the timer checks whether the page script is ready.
            timer1.Interval = interval;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A loaded page's title replaces the form caption.
            if (webBrowser1.Document != null)
                Text = webBrowser1.Document.Title;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disposed controls mean the form is gone; the timer is stopped before the exception
            // so it does not tick again.
            if (chHandleSchripts.IsDisposed || webBrowser1.IsDisposed)
            {
                timer1.Enabled = false;
                throw new Exception("FrmWizard.timer1_Tick: Some forms controls are disposed.");
            }

            if (!chHandleSchripts.Checked || logoffInProcess)
            {
                timer1.Enabled = false;
                return;
            }

            // Polls WS_IsPageScriptReady; once it returns true, the timer stops and
            // WS_ExecutePageScript runs exactly once.
            if (webBrowser1.Document != null &&
                Convert.ToBoolean(webBrowser1.Document.InvokeScript("WS_IsPageScriptReady")))
            {
                timer1.Enabled = false;
                webBrowser1.Document.InvokeScript("WS_ExecutePageScript");
            }
        }

        public string GetMetroPortInEdge(string json)
        {
            // Both Metro calls share one pattern: build the helper from the page's JSON, set
            // credentials, call, and return the response serialized as JSON.
            // MetroWebClientException copies its own error code, and any other exception reports
            // code 4 with its message on an otherwise default response.
            MetroApiResponse response = new MetroApiResponse();
            try
            {
                MetroEdgeUtilities edgeUtilities = new MetroEdgeUtilities(json);
                edgeUtilities.SetCredentials();
                response = edgeUtilities.SearchAccount();
                return JsonConvert.SerializeObject(response);
            }
            catch (MetroWebClientException webExc)
            {
                response.ResponseCode = webExc.ErrorCode;
                response.ErrorMessage = webExc.Message;
                return JsonConvert.SerializeObject(response);
            }
            catch (Exception exception)
            {
                response.ErrorMessage = exception.Message;
                response.ResponseCode = 4;
                return JsonConvert.SerializeObject(response);
            }
        }

        public string GetDeviceHistory(string json)
        {
            // Same JSON-in, JSON-out pattern as GetMetroPortInEdge, but for the device history
            // call.
            MetroApiResponse response = new MetroApiResponse();
            try
            {
                MetroEdgeUtilities edgeUtilities = new MetroEdgeUtilities(json);
                edgeUtilities.SetCredentials();
                response = edgeUtilities.GetDeviceHistoryCall();
                return JsonConvert.SerializeObject(response);
            }
            catch (MetroWebClientException webExc)
            {
                response.ResponseCode = webExc.ErrorCode;
                response.ErrorMessage = webExc.Message;
                return JsonConvert.SerializeObject(response);
            }
            catch (Exception exception)
            {
                response.ErrorMessage = exception.Message;
                response.ResponseCode = 4;
                return JsonConvert.SerializeObject(response);
            }
        }

        public string GetConfigurationParameter(string parameterName)
        {
            // A null configuration value becomes an empty string through Convert.ToString.
            return Convert.ToString(Config.GetConfigurationParameter(parameterName));
        }

        private void webBrowser1_VisibleChanged(object sender, EventArgs e)
        {

        }

        public void Trace(string s)
        {
            // Trace lines are kept only while the trace panel is shown; otherwise they are
            // dropped.
            if (pnTools.Visible)
                edTrace.AppendText(s + Environment.NewLine);
        }
    }
}
