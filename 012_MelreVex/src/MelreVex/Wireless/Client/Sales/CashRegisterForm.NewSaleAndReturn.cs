/*
 * Starts a new sale, a return from a chosen receipt, a return without a receipt, and an FRU
 * exchange, and handles the toolbar actions for payments, refunds, trade-ins, card authorization
 * and cash drops. NewReturn opens a receipt chooser and looks up the receipt's customer with a
 * server request whose response goes to SetCustomer. It then rebuilds each chosen product as a
 * ProductDescription and SaleItem, adds it through SetCurrentSaleItem, and regroups master and
 * linked items by serial into fresh bundles. NewFRU calls NewSale, adds the new product and an
 * optional service charge as sale lines, then adds the returned product in return mode and zeroes
 * pricing on those rows. Several helpers in other assemblies are reached by reflection from type
 * and member names, and shared form flags such as IsFRU, IsReturnInProcess,
 * ReturnHasItemFromReceipt and the includeTax checkbox are reset as each flow starts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Automation;
using System.Windows.Forms;
using System.Windows.Interop;
using DaldeNo.Api;
using ValnoLia.Client.BillPayment;
using ValnoLia.Client.Branding;
using ValnoLia.Client.JalneLor;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.Modules;
using ValnoLia.Client.Opos;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Common;
using ValnoLia.Documents;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Components.Document.Sale;
using ValnoLia.Service.Contract;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using SimpleInjector.Lifestyles;
using wireless.contract;
using wireless.configuration.uip;
using WirelessClient;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using WirelessClient.Properties;
using CashRegisterForm = MelreVex.Wireless.Client.Sales.CashRegisterForm;
using CustomerReceiptChooserSchema = ValnoLia.Documents.Contract.Sale.CustomerReceiptChooserSchema;
using ModalForm = MelreVex.Wireless.Client.Common.Forms.ModalForm;
using EventArgs = System.EventArgs;
using Timer = System.Windows.Forms.Timer;
using ValnoLia.Documents.UI.Components.Document;
using wscommon;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        #region IJalneLor

        /// <summary>
        /// Sets the customer found in the response to CashRegisterForm.
        /// </summary>
        public void SetCustomer(ResponseMessage rm)
        {
            // Any failure is swallowed here, so the current customer simply stays unchanged:
            // unreadable XML, a missing table or row, a non-numeric count, or a type or method
            // that reflection can't find.
            try
            {
                DataSet ds = new DataSet();
                // The response data is XML read into a DataSet. When a second table exists, its
                // first cell holds the match count. Otherwise the count stays "0" and no customer
                // is set.
                ds.ReadXml(new StringReader(rm.Data));
                var count = "0";
                if (ds.Tables.Count > 1)
                {
                    // Only the first column of the first row is read. For example, "1" passes the
                    // check below and "0" ends the method.
                    count = ds.Tables[1].Rows[0].ItemArray[0].ToString();
                }

                if (int.Parse(count) > 0)
                {
                    // The Customer is built by invoking the public static CreateCustomerFrom on a
                    // type resolved by name at run time, passing the first row of the "customers"
                    // table. If the type can't be resolved, the null result throws and the catch
                    // above absorbs it.
                    Customer customer =
                    Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary").GetMethod(
                        "CreateCustomerFrom", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { ds.Tables["customers"].Rows[0] }) as Customer;

                    SetCustomer(customer, true);
                }
            }
            catch
            {
            }
        }

        #endregion

        internal void ButtonEsnExchange_Pressed(object sender, EventArgs e)
        {
            // The accounts manager form is created through TaskManager from its type and assembly
            // name. It is then given a reference to this register by setting its public
            // ParentCashRegister field through reflection, because the field is not reachable
            // through the Form type.
            Form f =
                TaskManager.Instance.CreateForm("WirelessClient.Manage.Accounts.AccountsManager", "ClientLibrary") as
                Form;
            f.GetType().GetField("ParentCashRegister").SetValue(f, this);
        }

        internal void ButtonFRU_Pressed(object sender, EventArgs e)
        {
            NewFRU();
        }

        internal void ShowPayment_Clicked(object sender, EventArgs e)
        {
            // A payment needs a chosen customer. Without one, only a localized message is shown
            // and ShowPayment is not reached.
            if (Customer == null)
            {
                System.Windows.Forms.MessageBox.Show(
                    GetLocalizedString("YouNeedToChooseACustomerToMakeAPaymentWords"),
                    WorkspaceCore.MessageBoxCaption);
            }
            else
            {
                // _islocaltender is set only when the form itself raised the event, not a toolbar
                // or another sender. This method sets it but never clears it.
                if (sender == this)
                {
                    _islocaltender = true;
                }

                ShowPayment();
            }
        }

        internal void ShowRefund_Clicked(object sender, EventArgs e)
        {
            // A refund follows the same rule as a payment: without a customer, only the message is
            // shown.
            if (Customer == null)
            {
                System.Windows.Forms.MessageBox.Show(
                    GetLocalizedString("YouNeedToChooseACustomerToMakeARefundWords"),
                    WorkspaceCore.MessageBoxCaption);
            }
            else
            {
                if (sender == this)
                {
                    _islocaltender = true;
                }

                ShowRefund();
            }
        }

        internal void btnTradeIn_Click(object sender, EventArgs e)
        {
            NewTradeIn();
        }

        internal void btnCardAuthorizat_Click(object sender, EventArgs e)
        {
            CheckPendingPayment((true));
        }

        private void DropMoney()
        {
            // The drop is skipped silently when the miDropCash tool is disabled or the register is
            // not open, so the drawer does not open in either case.
            if (!this.toolBarManager.Tools["miDropCash"].SharedProps.Enabled)
            {
                return;
            }

            if (!this.IsCashRegisterOpen)
            {
                return;
            }

            // ReturnHasItemFromReceipt is saved before the drop and restored after CheckCashState,
            // so a cash drop leaves that flag as it was.
            var oldhasitem = this.ReturnHasItemFromReceipt;

            // The drawer opens before the drop dialog is shown modally over the main application
            // form. The using block disposes the dialog once it closes.
            QUAVIRA.OPOS.CashDrawerHelper.OpenDrawer();

            using (Form dlg = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.Drop))
            {
                dlg.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            }

            this.CheckCashState();

            this.ReturnHasItemFromReceipt = oldhasitem;
        }

        private SaleItem GetSaleItemForSerial(string Serial)
        {
            // Linear search through the current receipt in order. The first item whose Serial
            // equals the given serial is returned, or null when none matches.
            foreach (SaleItem item in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item.Serial.Equals(Serial))
                {
                    return item;
                }
            }

            return null;
        }

        private void NewFRU()
        {            
            try
            {
                // FRU requires at least one entry in the grid's ReturnReasonFRU value list. When
                // the list is empty, a message is shown and the method returns before anything
                // changes.
                var list = dgSaleItems.DisplayLayout.ValueLists["ReturnReasonFRU"].ValueListItems;
                if (list.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(
                        base.GetLocalizedString("YourSystemIsNotFullyConfiguredForFRUProcessWords"), 
                        WorkspaceCore.MessageBoxCaption);
                    return;
                }

                // The FRU product choice comes from a static ChooseFRUProducts method invoked by
                // reflection. A null result ends the flow with the register untouched.
                object resultTradeIn = Type.GetType("ValnoLia.Client.TradeIn.Facade, ValnoLia.Client.TradeIn").GetMethod("ChooseFRUProducts").Invoke(null, null);
                if (resultTradeIn == null)
                {
                    return;
                }

                // ProductNew, ProductReturn and AccountDate are read by reflection. ProductNew may
                // be null, and that case decides between return and exchange below.
                ProductDescription pdNew = resultTradeIn.GetType().GetProperty("ProductNew").GetValue(resultTradeIn, null) as ProductDescription;
                ProductDescription pdReturn = resultTradeIn.GetType().GetProperty("ProductReturn").GetValue(resultTradeIn, null) as ProductDescription;
                DateTime accountDate = (DateTime)resultTradeIn.GetType().GetProperty("AccountDate").GetValue(resultTradeIn, null);

                // NewSale clears IsFRU and IsFRUProcessing, so both flags must be set after it,
                // not before.
                this.NewSale();
                this.IsFRU = true;
                this.IsFRUProcessing = true;

                // The new product and any service charge are added while in AddReceiptItem mode,
                // so they become sale lines. The mode switches to DoReturn before the returned
                // product is added.
                this.Mode = CashRegisterModeType.AddReceiptItem;
                if (pdNew != null)
                {
                    this.SetCurrentSaleItem(pdNew, true, false);
                }
                // Add the FRU service charge when the account is older than the configured number of days
                int Days = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.FRUDays");
                int? serviceChargeId = null;
                // Example: with Sales.FRUDays = 30 and an account date 45 days ago, the 45-day gap
                // exceeds 30. The product under Sales.FRUServiceChargeID is then added if its ID
                // is positive and its description resolves. serviceChargeId stays null only when
                // the account is not old enough. A configured ID of zero or less leaves it
                // non-null even though no charge line is added.
                if (DateTime.Today - accountDate > TimeSpan.FromDays(Days))
                {
                    serviceChargeId = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.FRUServiceChargeID");
                    if (serviceChargeId > 0)
                    {
                        ProductDescription pdService = this.GetProductDescription(serviceChargeId.Value);
                        if (pdService != null)
                        {
                            this.SetCurrentSaleItem(pdService, true, false);
                        }
                    }
                }

                this.Mode = CashRegisterModeType.DoReturn;

                // IsIgnoreLinkedInSetSaleItem is forced true only while the returned product is
                // added, then restored to its previous value.
                bool curIgnoreLinkedSIMProducts = IsIgnoreLinkedInSetSaleItem;
                IsIgnoreLinkedInSetSaleItem = true;
                this.SetCurrentSaleItem(pdReturn, true, false);
                IsIgnoreLinkedInSetSaleItem = curIgnoreLinkedSIMProducts;

                // Only when there is no new product and serviceChargeId is null does the register
                // stay in plain return mode. Any other combination makes it an exchange and sets
                // IsProductExchange.
                if (serviceChargeId == null && pdNew == null)
                {
                    this.Mode = CashRegisterModeType.DoReturn;
                }
                else
                {
                    this.Mode = CashRegisterModeType.DoExchange;
                    IsProductExchange = true;
                }

                // One new Guid is stamped as FruBundle on every grid row whose ProductID is
                // positive, tying all lines of this FRU together.
                Guid FruBundle = Guid.NewGuid();

                foreach (UltraGridRow row in this.dgSaleItems.Rows)
                {
                    SaleItem si = (SaleItem)row.ListObject;
                    if (si.ProductID > 0)
                    {
                        si.FruBundle = FruBundle;
                        // The service charge row keeps its price but its quantity is locked. Every
                        // other product row has tax, min price, discount, rebate, unit price and
                        // cost set to zero and those cells locked. A failure on one row is ignored
                        // and the loop continues.
                        if (serviceChargeId != null && (si.ProductID == serviceChargeId))
                        {
                            row.Cells["Quantity"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                        if ((serviceChargeId != null && (si.ProductID != serviceChargeId))
                            || serviceChargeId == null)
                        {
                            try
                            {
                                si.Tax = 0.0;
                                si.ProductDescription.MinPrice = 0;
                                si.Discount = 0;
                                si.EquipmentRebate = 0;
                                si.UnitPrice = 0;
                                si.ProductCost = 0;
                                row.Cells["Tax"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                row.Cells["Discount"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                row.Cells["UnitPrice"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                row.Cells["ProductCost"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                if (this.dgSaleItems.Rows.Count > 0)
                {
                    // The row before last gets the FRU reason list and defaultReasonIDFRU as its
                    // reason code. The last grid row is then deleted without a confirmation
                    // prompt.
                    this.dgSaleItems.Rows[this.dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].ValueList = this.dgSaleItems.DisplayLayout.ValueLists["ReturnReasonFRU"];
                    this.dgSaleItems.Rows[this.dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].Value = this.defaultReasonIDFRU;
                }

                this.dgSaleItems.Rows[this.dgSaleItems.Rows.Count - 1].Delete(false);

                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();
                this.dgSaleItems.Invalidate(true);
                }
            catch (Exception)
            {
                // Any exception clears IsFRU and is rethrown. The finally block clears
                // IsFRUProcessing on every path, including the early returns above.
                this.IsFRU = false;
                throw;
            }
            finally
            {
                IsFRUProcessing = false;
            }
        }

        private void NewReturn()
        {
            // Starts from a non-FRU state, clears and locks the pole display, and drops the
            // last-added and activation phone trackers. Without Access permission on the return
            // button, the display is unlocked and the method returns.
            this.IsFRU = false;
            this.IsFRUProcessing = false;
            poleDisplay.ClearTable();
            poleDisplay.Lock();
            _lastaddedsaleietem = _sellingactivationphone = _returnactivationphone = null;
            if (WirelessClient.ApplicationClient.ItemPermission(signatureReturnButton) != Accessible.Access)
            {
                poleDisplay.UnLock();
                return;
            }

            // The includeTax Enabled and Checked values are saved and restored in the finally
            // block around resetting the three flags, so those resets leave the checkbox as it
            // was.
            bool includeTaxEnabled = ((Control)this.includeTax).Enabled;
            bool includeTaxChecked = this.includeTax.Checked;

            try
            {
                this.IsTaxAllReadyIncluded = false;
                this.IsProductExchange = false;
                this.ReturnHasItemFromReceipt = false;
            }
            finally
            {
                ((Control)this.includeTax).Enabled = includeTaxEnabled;
                this.includeTax.Checked = includeTaxChecked;
            }

            try
            {
                // IsReturnInProcess stays true for the whole flow and is cleared in the outer
                // finally, even when the chooser or item loading throws.
                this.IsReturnInProcess = true;

                ((ICashRegister)this).BeginUpdate();

                // The chooser opens with the pending _receiptNum, _productID and _bundleID. Its
                // result becomes the register's CustomerReceipt, and _receiptNum is then cleared
                // so a later return doesn't reuse it.
                CustomerReceiptChooserDocument doc =
                new CustomerReceiptChooserComponent().Open(
                    this,
                    this._receiptNum,
                    this._productID,
                    this._bundleID);

                ((ICashRegister)this).CustomerReceipt = doc;

                _receiptNum = string.Empty;

                // Skipped if the form was disposed while the chooser was open.
                if (!IsDisposed)
                {
                    var allowReturnNoReceipt = Convert.ToBoolean(
                            (object)MelreVex.Wireless.Client.Config.GetConfigurationParameter(
                            "Sales.AllowReturnNoReceipt"));

                    // && binds tighter than ||, so return mode opens when a receipt was chosen, or
                    // when none was and Sales.AllowReturnNoReceipt is true. With a null doc and
                    // the setting false, the register is not opened here.
                    if (allowReturnNoReceipt && doc == null
                        || doc != null)
                    {
                        Open(CashRegisterModeType.DoReturn);
                        SetPreviusObserverStateEmpty();
                        Application.DoEvents();
                        includeTax.Enabled = true;
                        includeTax.Checked = false;
                        this.CheckCashState();
                    }
                }

                if (doc != null)
                {
                    // The grid stays hidden while the receipt lines are loaded and is shown again
                    // in the finally block.
                    this.dgSaleItems.Visible = false;
                    // find customer information and set
                    if (doc.SelectedInvoice.CustomerID > 0)
                    {
                        // Looks up the invoice's customer with spFindCustomer by CUSTOMER_ID and
                        // the current store, asking for a "customers" table. Only a response
                        // accepted by messaging.TryResponse is restored and passed to
                        // SetCustomer(ResponseMessage).
                        RequestMessage rm = new RequestMessage("sp_execute", "spFindCustomer");
                        rm.addParameter("FieldName", "CUSTOMER_ID");
                        rm.addParameter("FieldValue", (long)doc.SelectedInvoice.CustomerID);
                        rm.addParameter("ActiveStoreID", (long)ApplicationClient.GetCurrentStoreIdentity());
                        rm.addReturnTable("customers");

                        string respond = TransportFacade.CallSendToServer(rm.ToString(), null);

                        if (messaging.TryResponse(respond))
                        {
                            ResponseMessage response = ResponseMessage.RestoreObject(respond);
                            SetCustomer(response);
                        }
                    }

                    // by ExternalID of receipt if any
                    this.BaseCardTransactionIdForReturn = doc.SelectedInvoice.ExternalID;
                    // The original invoice's ExternalID and OrderID become the base card
                    // transaction for this return.
                    this.BaseCardTransactionOrderIDForReturn = doc.SelectedInvoice.OrderID;

                    poleDisplay.UnLock();

                    // Each selected receipt product becomes one return line. With
                    // SalesPolicy.IsCustomerReturnByZero true, ProductCost is zeroed on the schema
                    // row itself before it is copied into the description and item.
                    foreach (CustomerReceiptChooserSchema.ProductsRow product in doc.SelectedProducts)
                    {
                            // If Config.GetConfigurationParameter("SalesPolicy.IsCustomerReturnByZero") == true then 
                            // Client allow customer to return products for zero sum 
                            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("SalesPolicy.IsCustomerReturnByZero"))
                            {
                                // return price set to zero
                                product.ProductCost = 0;
                            }

                            // A failure on one product skips only that product. The catch resets
                            // _skipCheckDublicates and calls EndInternalUpdate so the next product
                            // starts clean.
                            try
                            {
                                // Null columns are replaced with defaults: empty string for UPC
                                // and Active, -1 for SystemCategory, and Undefined for
                                // InventoryType. Quantity is passed as 1.
                                ProductDescription pd = new ProductDescription(
                                    product.ProductID,
                                    product.IsUPCNull() ? string.Empty : product.UPC,
                                    product.Description,
                                    product.RetailSalePrice,
                                    product.IsActiveNull() ? string.Empty : product.Active,
                                    product.IsSystemCategoryNull() ? -1 : product.SystemCategory,
                                    product.Serial,
                                    product.StoreID,
                                    product.Tax,
                                    1,
                                    (InventoryType)(product.IsInventoryTypeNull() ? (int)InventoryType.Undefined : product.InventoryType),
                                    product.MinSalePrice,
                                    product.RetailSalePrice,
                                    product.TaxCode,
                                    product.ProductCost);

                                pd.ExtServiceinfo = product.IsExternalServiceInfoNull() ? "" : product.ExternalServiceInfo;

                                pd.CarrierName = product.CarrierName;
                                pd.ServicePlanName = product.ServicePlanName;
                                pd.ActivationTypeName = product.activationTypeName;
                                pd.BundleID = product.BundleID;
                                pd.PhoneModel = product.PhoneModel;
                                pd.ESN = product.ESN;
                                pd.SIM = product.SIM;
                                pd.CellPhoneNumber = product.CellPhoneNumber;
                                pd.IsProfit = product.IsProfitProduct;
                                string term = string.Empty;
                                // Terms are shown in years only when longer than 12 months and
                                // divisible by 12. For example, 24 gives "2 Years", while 12 and
                                // 18 give "12 Months" and "18 Months", using localized words.
                                if (product.contractTerms > 12 && product.contractTerms % 12 == 0)
                                {
                                    term = string.Format("{0} {1}",
                                                         product.contractTerms/12,
                                                         GetLocalizedString("YearsWord"));
                                }
                                else
                                {                                    
                                term = string.Concat(Convert.ToString(product.contractTerms)," ",GetLocalizedString("MonthsWord"));
                                }
                                pd.ContractTerms = term;


                                // for linked products
                                if (!product.IsLinkedSimNull())
                                {
                                    // Linked SIM and master product links are copied onto the
                                    // description here and onto the sale item below. Ids are
                                    // copied only when not null, and serials become null when
                                    // missing.
                                    pd.LinkedSIMProductId = product.LinkedSim;
                                }
                                pd.LinkedSIMSerial = product.IsLinkedSimSerialNull() ? null : product.LinkedSimSerial; 
                                if (!product.IsLinkedSimNull())
                                {
                                    pd.LinkedSIM = product.LinkedSim;
                                }
                                if (!product.IsMasterProductIDNull())
                                {
                                    pd.MasterProductID = product.MasterProductID;
                                }
                                pd.MasterProductSerial = product.IsMasterProductSerialNull() ? null : product.MasterProductSerial;
                                
                                SaleItem si = new SaleItem();

                                // Taxes are matched to the receipt line by LineItemID. Each amount
                                // is split across the Products rows sharing this ProductID. For
                                // example, TaxAmount 3.00 with three such rows gives 1.00 per tax
                                // entry. Distinct then drops identical tuples.
                                var taxesPerProduct = doc.Taxes
                                .Where(x => x.LineItemID == product.ID)
                                .ToList();

                                var sameProducts = ((CustomerReceiptChooserSchema)doc).Products
                                .Where(x => x.ProductID == product.ProductID)
                                .ToList();

                                if (taxesPerProduct != null)
                                {
                                    si.TaxList = taxesPerProduct
                                        .Select(x =>
                                            new Tuple<int, decimal, decimal>(
                                                x.TaxID,
                                                (decimal)x.TaxValue,
                                                x.TaxAmount / sameProducts.Count
                                                )
                                            )
                                        .Distinct()
                                        .ToArray();

                                    // CapTaxList is cleared, and the description shares the same
                                    // TaxList array as the sale item.
                                    si.CapTaxList = null;

                                    pd.TaxList = si.TaxList;
                                }

                                pd.IsFinanced = product.IsFinancing;
                                // Every item gets the whole receipt Products table, not just its
                                // own row.
                                si.ReceiptProducts = doc.Tables["Products"];
                                si.Description = product.Description;
                                si.Discount = (decimal)product.Discount;
                                si.CouponDiscount = product.CouponDiscount;
                                
                                si.ExtendedPrice = product.ExtendedPrice; 
                                si.IsCompleted = true;
                                // Tax counts as included unless the original invoice was marked
                                // IsNotTax.
                                si.IsTaxInclude = !doc.SelectedInvoice.IsNotTax;
                                if (!product.IsLinkedSimNull())
                                {
                                    si.LinkedSIM = product.LinkedSim;
                                }
                                si.LinkedSIMSerial = product.IsLinkedSimSerialNull() ? null : product.LinkedSimSerial;
                                si.LinkSimFreeReceive = product.LinkSimFreeReceive;
                                si.LinkSimFreeSell = product.LinkSimFreeSell;
                                si.LookUp = product.ProductID.ToString();
                                if (!product.IsMasterProductIDNull())
                                {
                                    si.MasterProductID = product.MasterProductID;
                                }
                                si.MasterProductSerial = product.IsMasterProductSerialNull() ? null : product.MasterProductSerial;
                                si.ProductCost = product.ProductCost;
                                si.ProductDescription = pd;
                                si.ProductID = product.ProductID;
                                si.ProductType = product.ProductType;
                                si.Quantity = product.Quantity;
                                // Receipt returns start with the default reason code rather than
                                // the FRU reason.
                                si.ReasonCode = this.defaultReasonID;
                                si.Serial = product.Serial;
                                si.SuggestItemMasterProductID = null;
                                si.Tax = product.Tax;
                                si.TransactionID = product.TransactionID;
                                si.UnitPrice = product.UnitPrice;
                                si.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)(int)product.valueMethodOfTaxCalculation;
                                si.valueTaxOption = product.valueTaxOption;
                                si.WithSuggestItems = false;
                                si.RealID = product.ID;
                                si.BundleID = product.BundleID;
                                // BundleIDInternal copies the receipt BundleID only when the
                                // chooser asks for a bundled return.
                                if (doc.CreateBundledReturn)
                                {
                                    si.BundleIDInternal = si.BundleID;
                                }
                                // When IsActivatedPhoneReturn is positive, the stored tax value is
                                // forced negative. For example, 5.5 becomes -5.5, while -5.5 stays
                                // -5.5.
                                si.IsActivatedPhoneReturn = IsActivatedPhoneReturn(product.IsAllowedTaxChange);
                                if (si.IsActivatedPhoneReturn > 0)
                                {
                                    si.ActivatedReturnPhoneTaxValue = product.TaxValue > 0 ? -product.TaxValue : product.TaxValue;
                                }
                                // _skipCheckDublicates is true only around SetCurrentSaleItem and
                                // is reset afterward, or in the catch on failure.
                                _skipCheckDublicates = true;

                    // For financed products, a program found by product and bundle whose
                    // TaxCollector is "Dealer (based on MSRP)" fetches the activated phone retail
                    // price for the current store and sets the static TaxCalculator option
                    // FinancingDealerMSRP. When no program is found but the receipt names one, it
                    // is looked up by name and registered as active for this product and bundle.
                    if (pd.IsFinanced == true)
                    {
                        //  override tax calculation when Financed flag returned true for returned products
                        FinancingProgram fp = FinManager.SearchProgram(pd.ProductID, si.BundleID, (string)null);
                        if (fp != null)
                        {
                            if (fp.TaxCollector == "Dealer (based on MSRP)")
                            {
                                si.ActivatedPhoneRetailPrice = this.GetActivatedPhoneRetailPrice(si.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                                TaxCalculator._options.FinancingDealerMSRP = true;
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(product.FinancingProgramName))
                            {
                                fp = FinManager.SearchProgramByName(product.FinancingProgramName);
                                FinManager.AddActiveProgram(pd.ProductID, si.BundleID, fp);
                            }
                        }
                    }

                    // The financed amount is negated for the return. For example, 300 becomes
                    // -300.
                    si.FinancedAmount = product.FinancedAmount * -1;
                    si.IsCarrierCompensated = product.IsCompensated;


                                this.SetCurrentSaleItem(si, false, false, -1, true);
                                Application.DoEvents();
                                _skipCheckDublicates = false;

                                // When the returned item names a master serial, both the master
                                // item and this item are looked up by serial in the receipt. If
                                // both exist, they get fresh bundle numbers. BundleID and
                                // SI_BundleID are assigned only to rows with positive quantity,
                                // while BundleIDInternal is assigned to both.
                                if (si.MasterProductSerial != null && Convert.ToString(si.MasterProductSerial).Length > 0)
                                {
                                    SaleItem mpsi = this.GetSaleItemForSerial(si.MasterProductSerial);
                                    SaleItem lsi = this.GetSaleItemForSerial(si.Serial);
                                    if (mpsi != null && lsi != null)
                                    {
                                        int nextBundle = GetNextBundle();
                                        int nextBundleInternal = GetNextBundleInternal();
                                        Guid siNextBundleInternal = GetNextSIBundleInternal();
                                        if (mpsi.Quantity > 0)
                                        {
                                            mpsi.BundleID = nextBundle;
                                        }

                                        if (lsi.Quantity > 0)
                                        {
                                            lsi.BundleID = nextBundle;
                                        }
                                        mpsi.BundleIDInternal = nextBundleInternal;
                                        lsi.BundleIDInternal = nextBundleInternal;

                                        if (mpsi.Quantity > 0)
                                        {
                                            mpsi.SI_BundleID = siNextBundleInternal;
                                        }

                                        if (lsi.Quantity > 0)
                                        {
                                            lsi.SI_BundleID = siNextBundleInternal;
                                        }
                                    }
                                }
                                // Each grid step is followed by Application.DoEvents so pending
                                // grid events are processed before the next product is added.
                                BeginEditNewLine();
                                Application.DoEvents();
                                EndInternalUpdate();
                                Application.DoEvents();

                            }
                            catch  
                            {
                                _skipCheckDublicates = false;
                                EndInternalUpdate();
                            }
                    }

                    SetPreviusObserverStateEmpty();
                    // Widening and then narrowing the Description column by one leaves its width
                    // unchanged while touching the layout before EndUpdate.
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width += 1;
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width -= 1;
                    dgSaleItems.EndUpdate();
                    // With rows present, the grid scrolls to the last row and enters edit mode.
                    if (dgSaleItems.DisplayLayout.Rows.Count > 0)
                    {
                        dgSaleItems.DisplayLayout.RowScrollRegions[0].Scroll(RowScrollAction.End);
                        Application.DoEvents();
                        dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                        Application.DoEvents();
                    }

                    // After all additions, SaleItemID is renumbered 0, 1, 2 and so on in receipt
                    // order, replacing whatever ids items had while being added.
                    int index = 0;
                    //renumber index saleitem 
                    foreach (SaleItem CurrentItem in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        CurrentItem.SaleItemID = index++;
                    }

                    RefreshTotals();
                    this.CheckCashState();
                }               
                else
                {
                    // With no receipt, the grid is hidden here and made visible again in the
                    // finally block.
                    this.dgSaleItems.Visible = false;
                    Application.DoEvents();
                }

                if (doc != null)
                {
                    // lock the discount of the first row when the receipt has discounts
                    if (doc.SelectedProducts.Any(pr => pr.IsExistsDiscounts))
                    {
                        // If any selected product carries discounts, only the first grid row's
                        // Discount cell is locked.
                        var fistRow = this.dgSaleItems.Rows.FirstOrDefault();
                        var cell = fistRow.Cells["Discount"];
                        cell.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                }
            }
            finally
            {
                // Runs on every path: the return flag is cleared, the pole display unlocked, and
                // the grid shown.
                this.IsReturnInProcess = false;
                poleDisplay.UnLock();

                this.dgSaleItems.Visible = true;
                if (!base.IsDisposed
                    && this.dgSaleItems != null
                    && this.dgSaleItems.DisplayLayout != null)
                {
                    this.dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();

                    // An empty grid, or a single row with an empty Lookup, counts as no items.
                    // Without Sales.AllowReturnNoReceipt the register reopens in sale mode. With
                    // it, ReturnHasItemFromReceipt is set true.
                    if (this.dgSaleItems.Rows.Count == 0
                        || ((this.dgSaleItems.Rows.Count == 1)
                            && (Convert.ToString(this.dgSaleItems.Rows[0].Cells["Lookup"].Value).Length == 0)))
                    {
                        if (!Convert.ToBoolean((object)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.AllowReturnNoReceipt")))
                        {
                            this.ReturnHasItemFromReceipt = false;

                            this.Open(CashRegisterModeType.AddReceiptItem);
                        }
                        else
                        {
                            this.ReturnHasItemFromReceipt = true;
                        }
                    }

                    // With no rows at all, includeTax is re-enabled and unchecked.
                    if (this.dgSaleItems.Rows.Count == 0)
                    {
                        ((Control)this.includeTax).Enabled = true;
                        this.includeTax.Checked = false;
                    }

                    this.CheckCashState();

                    ((ICashRegister)this).EndUpdate();

                    // The customer field is locked once there are rows and a customer, so the
                    // return stays tied to that customer.
                    if (dgSaleItems.Rows.Count > 0 && Customer != null)
                    {
                        CustomerPanel.Slip.etb_Customer.Enabled = false;
                    }
                }
            }

            if (!base.IsDisposed)
            {
                // This overrides the value set in the finally block: true only with more than one
                // row. For example, 2 rows give true and 1 row gives false.
                this.ReturnHasItemFromReceipt = this.dgSaleItems.Rows.Count > 1;
                this.CheckCashState();

                Application.DoEvents();
                this.dgSaleItems.Focus();

                // The pole display is cleared at the end, after all lines were added while it was
                // unlocked.
                poleDisplay.ClearTable();
            }
        }

        // Return of items simply, when the user doesn't have a receipt want to do a return...
        private void NewReturnSimply()
        {
            // open return...
            this.Open(CashRegisterModeType.DoReturn);
            // Unlike NewReturn, no receipt chooser or permission check is used. Return mode opens
            // directly with an unchecked, enabled includeTax and no CustomerReceipt.
            SetPreviusObserverStateEmpty();
            Application.DoEvents();
            includeTax.Enabled = true;
            includeTax.Checked = false;
            this.ReturnHasItemFromReceipt = false;
            ((ICashRegister)this).CustomerReceipt = null;
        }

        private void NewSale()
        {
            // Leaving FRU state here means NewFRU must set its flags after calling this method.
            this.IsFRU = false;
            this.IsFRUProcessing = false;
            poleDisplay.ClearTable();

            // Select the first referral when no customer is chosen
            if (Customer == null && CustomerPanel.Slip.cbxReferrals.Items.Count > 0)
            {
                // The first referral is preselected only when no customer is chosen and the list
                // is not empty.
                CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
            }
            // Opens the register in sale mode before the per-sale state is reset, and
            // FirstProductAddedTime starts empty until a product is added.
            this.Open(CashRegisterModeType.AddReceiptItem);

            this.FirstProductAddedTime = null;

            this.IsTaxAllReadyIncluded = false;
            this.IsProductExchange = false;
            this.ReturnHasItemFromReceipt = false;
            ((Control)this.includeTax).Enabled = true;
            this.includeTax.Checked = false;
            // Clears the last-added item and both activation phone trackers, matching NewReturn.
            _lastaddedsaleietem = _sellingactivationphone = _returnactivationphone = null;
        }
    }
}
