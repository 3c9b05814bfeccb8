using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Common.Calculation;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.TradeIn;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Documents.SerialInventoryScanner;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Sales.EventArguments;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using ValnoLia.Client.Modules;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.CreditChecks.Contract;
using ValnoLia.Documents;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Components.Document.Sale;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Service.Contract;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using global::Service.Facade.Interfaces.Business.Entities.Sales;

namespace MelreVex.Wireless.Client.Sales {
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, ValnoLia.Client.JalneLor.IJalneLor, ICashRegisterFormPager {

        private void btnTender_Click(object sende, EventArgs e) {
            string regionOfProcessing = "";
            try {
                _isProductExchangeSave = null;
                if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F001") != wscommon.Accessible.YES) {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.txtNotAccessToTender), WorkspaceCore.MessageBoxCaption);
                    return;
                }
                decimal saleAmount = _totals.SaleAmount;
                if (cashRegisterTender != null && cashRegisterTender.SaleSlip != null && cashRegisterTender.SaleSlip.CardsAuthorized.Any()) {
                    decimal preAuthorizationAmount = GetPreAuthorizationAmount();
                    if (preAuthorizationAmount > saleAmount) {
                        if (MessageBox.Show("Pre-authorized amount is more than transaction total balance, if you do not add products the authorization will be reversed.", ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                            cashRegisterTender.PreventCloseOnReverse = true;
                            cashRegisterTender.AuthorizationVoidApproved += cashRegisterTender_AuthorizationVoidApproved;
                            cashRegisterTender.AuthorizationVoid(AuthorizationReversalOnWrongAmount);
                        } else {
                            if (e is SaleWithCouponEventArgs) {
                                ((SaleWithCouponEventArgs)e).IsPreAuthorizedAmountExceedsSaleAmount = true;
                            }
                            return;
                        }
                        cashRegisterTender.SetSaleAmount(saleAmount);
                    } else {
                        cashRegisterTender.SetSaleAmount(preAuthorizationAmount);
                    }
                }

                if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") != 0) {
                    if ((bool)Config.GetConfigurationParameter("Sales.ReferralRequired")) {
                        if (CustomerPanel.Slip.cbxReferrals.SelectedIndex <= 1 && Mode == CashRegisterModeType.Sale) {
                            MessageBox.Show(GetLocalizedString("ReferralIsRequiredWords"), WorkspaceCore.MessageBoxCaption);
                            System.Windows.Forms.Application.DoEvents();
                            this.ProcessTabKey(false);
                            CustomerPanel.Slip.cbxReferrals.Focus();
                            CustomerPanel.Slip.cbxReferrals.DroppedDown = true;
                            System.Windows.Forms.Application.DoEvents();
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(CustomerPanel.Slip.shipToInfo.ZipCode.Trim())) {
                        if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(CustomerPanel.Slip.shipToInfo.ZipCode)) {
                            WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] labels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.txtZipNotValid, labels[0].Caption),
                                ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    if (!string.IsNullOrEmpty(CustomerPanel.Slip.billToInfo.ZipCode.Trim())) {
                        if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(CustomerPanel.Slip.billToInfo.ZipCode)) {
                            WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] labels = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.txtBillZipNotValid, labels[0].Caption),
                                ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                MarkedProducts.Clear();

                if (_ForcedlyCashRegister.Length == 0) {
                    if (Mode == CashRegisterModeType.CustomerReturn || (Mode == CashRegisterModeType.ProductExchange && IsProductExchange)) {
                        var caac = new CustomerReturnActivationAttributesScreenComponent();
                        CustomerReturnActivationAttributesScreenDocument caad = null;
                        if (caac.NeedToShowScreen(cashRegisterProcessComponent.CurrentReceipt.SaleItems)) {
                            caad = caac.Open(cashRegisterProcessComponent.CurrentReceipt.SaleItems, this);
                            if (caad == null) {
                                return;
                            }

                            foreach (CustomerReturnActivationAttributesScreenDocumentSchema.ActivationsRow actRow in caad.Activations) {
                                foreach (SaleItem saleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems) {
                                    if (saleItem.SaleItemID == actRow.ItemID) {
                                        saleItem.ProductDescription.ActivationCancelDate = actRow.CancelDate;
                                        saleItem.ProductDescription.ActivationReasonNote = actRow.IsReasonNull() ? string.Empty : actRow.Reason;
                                        saleItem.ProductDescription.ActivationReasonCode = actRow.ReasonCancellationCode;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                bool tempProductExchange = this.IsProductExchange;
                CheckCashState();
                this.IsProductExchange = tempProductExchange;

                if (_totalInfo.Slip.btnTender.Enabled == false) {
                    if ((bool)Config.GetConfigurationParameter("Sales.NotAllowSellWithoutCustomer") && Customer == null) {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.txtNoCustomerAssignedToSale, Config.CRRN),
                                ResManager.GetString(ResourceMessage.sMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (_registerState == CashRegisterProcessComponent.RegisterStateType.Closed) {
                        WirelessClient.ApplicationClient.WriteToDebugLog("CASH_REGISTER_CASH_ALREADY_CLOSED! in btnTender_Click(); _totalInfo.Slip.btnTender.Enabled=" + _totalInfo.Slip.btnTender.Enabled.ToString() + "; _registerState=" + _registerState.ToString());
                        MessageBox.Show(ResManager.GetString(ResourceMessage.txtCashRegisterCashAlreadyClosed, Config.CRRN), ResManager.GetString(ResourceMessage.sMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                if (!ValidateSaleItems((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))) {
                    return;
                }

                RegisterSaleSlip saleSlip;
                if (cashRegisterTender != null && isTenderScreenCreated)
                    saleSlip = cashRegisterTender.SaleSlip;
                else {
                    cashRegisterTender = (ICashRegisterTender)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CashRegisterTender);
                    saleSlip = new RegisterSaleSlip(WirelessClient.ApplicationClient.Instance.UserName,
                        GetCurentModeTypeDescription());
                }
                cashRegisterTender.TenderClose += cashRegisterTender_TenderClose;
                cashRegisterTender.TenderCompleted += cashRegisterTender_TenderCompleted;
                cashRegisterTender.TransactionCompleted += cashRegisterTender_TransactionCompleted;
                cashRegisterTender.TenderOKPressed += cashRegisterTender_TenderOKPressed;
                cashRegisterTender.CRUCMClose += cashRegisterTender_CRUCMClose;
                saleSlip = ((ICashRegister)this).NewSaleSlip(saleSlip);
                if (!cashRegisterTender.Initialize(this, saleSlip, isTenderScreenCreated)) {
                    cashRegisterTender.TenderClose -= cashRegisterTender_TenderClose;
                    cashRegisterTender.TransactionCompleted -= cashRegisterTender_TransactionCompleted;
                    cashRegisterTender.TenderCompleted -= cashRegisterTender_TenderCompleted;
                    cashRegisterTender.TenderOKPressed -= cashRegisterTender_TenderOKPressed;
                    cashRegisterTender.CRUCMClose -= cashRegisterTender_CRUCMClose;
                    ((Form)cashRegisterTender).Close();
                    return;
                }
                isTenderCompleted = false;

                regionOfProcessing = "totals";
                if (_totals != null) {
                    regionOfProcessing = "resultAmount";
                    var resultAmount = _totals.SaleAmount >= 0 ? _totals.SaleAmount.ToString("C") : _totals.SaleAmount.ToString("N").Replace("-", "-$");
                    regionOfProcessing = "resultTax";
                    var resultTax = _totals.TaxAmount >= 0 ? _totals.TaxAmount.ToString("C") : _totals.TaxAmount.ToString("N").Replace("-", "-$");
                    regionOfProcessing = "poleDisplay";
                    poleDisplay.AddMessage(new[] { "Tax", resultTax });
                    poleDisplay.AddMessage(new[] { "Total", resultAmount });
                }
                regionOfProcessing = "_isProductExchangeSave";
                _isProductExchangeSave = IsProductExchange;
                regionOfProcessing = "CashRegisterTender " + isTenderScreenCreated.ToString();
                if (cashRegisterTender != null) {
                    cashRegisterTender.ShowForm();
                    if (cashRegisterTender != null) {
                        regionOfProcessing = "_totalInfo";
                        decimal preAuthorizedAmount = cashRegisterTender.SaleSlip.CardsAuthorized.Sum(x => x.CreditAmount);
                        _totalInfo.Slip.lb_AuthorizedAmount.Text = string.Format("{0}", preAuthorizedAmount.ToString("C"));
                    }
                }

            } catch (Exception ex) {
                var t = new Exception("Region of exception is " + regionOfProcessing + "Tender screenCreated=" + isTenderScreenCreated, ex);
                throw t;
            }

        }

        private decimal GetPreAuthorizationAmount() {
            if (cashRegisterTender != null && cashRegisterTender.SaleSlip != null && cashRegisterTender.SaleSlip.CardsAuthorized.Count == 1) {
                return cashRegisterTender.SaleSlip.CardsAuthorized[0].CreditAmount;
            }
            return 0;
        }

        void cashRegisterTender_TenderOKPressed(object sender, EventArgs e) {
            poleDisplay.AddMessage(new[] { string.Empty, string.Empty });
        }


        #region ICashRegister

        void global::MelreVex.Wireless.Documents.Sales.ICashRegister.BeginUpdate() {
            lock (so_lock) {
                if (IsDisposed || locked) {
                    return;
                }
                if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") != 0) {
                    Enabled = false;
                }
                locked = true;
            }
        }

        void global::MelreVex.Wireless.Documents.Sales.ICashRegister.EndUpdate() {
            lock (so_lock) {
                if (IsDisposed || !locked) {
                    return;
                }
                if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") != 0) {
                    Enabled = true;
                }
                locked = false;
                Focus();
                dgSaleItems.Focus();
                CheckTenderEnabled();
            }
        }

        #endregion

        #region Sale Items OPerations

        private SaleItem GetLastItem() {
            if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 0) {
                return null;
            }
            if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 1) {
                return null;
            }
            return cashRegisterProcessComponent.CurrentReceipt.SaleItems[cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count - 2];
        }

        private SaleItem GetRealSaleItem(SaleItem item) {
            if (item.ProductDescription == null) {
                return item;
            }
            foreach (SaleItem saleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems) {
                if (saleItem.ProductDescription.Equals(item.ProductDescription)) {
                    return saleItem;
                }
            }
            return item;
        }

        private bool ShowSuggestItem(SaleItem saleItem, bool withActivation) {
            _suggestedProcessed = false;
            int productID = saleItem.ProductID;
            bool IsContainSugItems = TransportFacade.GetProductManager().ServiceOperation<bool>(o => o.ContainsSuggestItems(productID, withActivation), null);
            if (IsContainSugItems) {
                saleItem.WithSuggestItems = true;

                var sif = TaskManager.Instance.CallSuggestItems();
                sif.SuggestItemsSelected += SuggestItemsForm_SuggestItemsSelected;
                sif.CancelSuggestItems += SuggestItemsForm_CancelSuggestItems;
                sif.Initialize(productID, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, withActivation, saleItem);
                sif.SetNotAllowedSerials(GetSerialsInProcess());
                Rectangle rc = ClientRectangle;
                rc = RectangleToScreen(rc);
                sif.SetParentFormRect(rc);
                if (sif.siCount != 0)
                    ((ModalForm)sif).ShowDialog(this);
                return (!sif.Canceled);
            }
            return true;
        }

        private void SuggestItemsForm_CancelSuggestItems(SaleItem saleItem) {
            try {
                if (saleItem.BundleIDInternal == 0) {
                    if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Contains(saleItem))
                        cashRegisterProcessComponent.CurrentReceipt.SaleItems.Remove(saleItem);
                } else {
                    int[] i = cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("BundleID", saleItem.BundleID);
                    if (i.Length != 0) {
                        ArrayList bundles = new ArrayList();
                        foreach (int j in i)
                            bundles.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[j]);
                        foreach (SaleItem item in bundles) {
                            if (item.ProductID > 0)
                                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Remove(item);
                        }
                    }
                }

                #region PRODUCT EXCHANGE PROCESS
                if (Mode == CashRegisterModeType.ProductExchange && IsProductExchange) {
                    Mode = CashRegisterModeType.CustomerReturn;
                    IsProductExchange = false;
                }
                #endregion
            } finally {
                _suggestedProcessed = true;
            }
        }

        private void SuggestItemsForm_SuggestItemsSelected(SuggestSaleItem[] items, SaleItem saleItem, bool withActivation) {
            try {
                bool isBundleCreated = false;
                int tempBundleId = saleItem.BundleID;
                Guid SI_BundleID = GetRealSaleItem(saleItem).SI_BundleID;
                List<SaleItem> lstAddItems = new List<SaleItem>();
                if (items.Length > 0 && saleItem.BundleID == 0) {
                    GetNextBundle();
                    tempBundleId = GetNextBundleInternal();
                }
                if (items.Length > 0) {
                    if (GetRealSaleItem(saleItem).SI_BundleID == Guid.Empty) {
                        SI_BundleID = GetNextSIBundleInternal();
                    }
                }
                bool financingProgram;
                FinancingProgram p = FinManager.SearchProgram(saleItem.ProductID, saleItem.BundleID);
                if (p == null) // service bundled with a product
                {
                    p = FinManager.SearchProgram(saleItem.ProductID, saleItem.BundleID, items);
                    if (p != null) {
                        p.IsSuggestedItemProgram = true;
                        financingProgram = true;
                    } else {
                        financingProgram = false;
                    }
                } else // the product have a program direct
                {
                    if (p.IsSuggestedItemProgram) {
                        financingProgram = true;
                    } else {
                        p = null;
                        financingProgram = false;
                    }
                }

                foreach (SuggestSaleItem item in items) {
                    MelreVex.Wireless.Service.ServiceMessage serviceMessage = new MelreVex.Wireless.Service.ServiceMessage();

                    MelreVex.Business.Ps_ProductsItem pItem =
                        new MelreVex.Business.Ps_ProductsItem(item.SuggestItemID, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
                    pItem.DocumentTypeID = 18;
                    pItem.CostEvaluationMethod = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
                    serviceMessage.AddQuery("Product", pItem);

                    MelreVex.Business.Ps_ProductsItem product =
                        ((MelreVex.Business.Ps_ProductsItem)((BusinessBase.FLCollection)TransportFacade.GetItems(serviceMessage).GetValue("Product"))[0]);

                    #region Get SuggestItem Price
                    product.RetailSalePrice = item.DefaultSalePrice;
                    #endregion

                    if (product.SystemCategory == 3) {

                        ProductDescription eph = GetEPinDescription(product.ID);
                        eph.MinPrice = item.MinPrice;
                        eph.SalePrice = item.DefaultSalePrice;
                        SaleItem xx = eph;
                        xx.Discount = item.SaleDiscount;
                        xx.ProductType = "EPN";
                        xx.IsCompleted = true;
                        xx.BundleID = 0;
                        xx.BundleIDInternal = tempBundleId;
                        xx.SI_BundleID = SI_BundleID;
                        xx.SuggestItemMasterProductID = saleItem.ProductID;
                        xx.AllowRemoveFromBundle = (item.Type != 0);
                        SetCurrentSaleItem(xx, true);
                        isBundleCreated = true;
                        lstAddItems.Add(GetLastItem());
                    } else {
                        ProductDescription x =
                            new ProductDescription(product.ID, product.UPC, product.ShortDescription, item.DefaultSalePrice, product.Active,
                                product.SystemCategory, string.Empty, product.StoreId, (double)product.TaxRate, 1,
                                (InventoryType)product.InventoryType, item.MinPrice, product.RetailSalePrice, (int)product.TaxCode, (decimal)product.CostOnDocument,
                                product.IsTaxable);

                        if (!string.IsNullOrEmpty(product.TaxIDs.Trim()) && !string.IsNullOrEmpty(product.TaxValues.Trim())) {
                            var taxIDs = product.TaxIDs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            var taxValues = product.TaxValues.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            x.TaxList = taxIDs.Select((t, i) => new Tuple<int, decimal, decimal>(int.Parse(t), decimal.Parse(taxValues[i]), 0)).ToArray();

                        }

                        ProductDescription pd = null;
                        if (product.InventoryType == (int)InventoryType.UnitControl) {
                            pd = GetProductDescriptionStock(item.SuggestItemID, item.Serial, true);
                            try {
                                pd.MinPrice = item.MinPrice;
                            } catch (Exception exp) {
                                WirelessClient.ApplicationClient.WriteExceptionToLog(exp);
                            }
                        } else {
                            if (product.InventoryType == (int)InventoryType.FIFO) {
                                x.MinPrice = item.MinPrice;
                            }
                        }
                        if (pd != null) {
                            ProductDescription xx = pd;
                            SaleItem si = xx;
                            if (xx.Discount > 0) {
                                si.ProductDescription.MinPrice = xx.MinPrice;
                                try {
                                    si.Discount = item.SaleDiscount;
                                } catch (ProductPriceInvalidValueException exc) {
                                    MessageBox.Show(this, exc.Message, ResManager.GetString(ResourceMessage.sMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            } else {
                                si.ProductDescription.MinPrice = pd.MinPrice;
                                try {
                                    si.Discount = item.SaleDiscount;
                                } catch (ProductPriceInvalidValueException exc) {
                                    MessageBox.Show(this, exc.Message, ResManager.GetString(ResourceMessage.sMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            si.BundleID = 0;
                            si.BundleIDInternal = tempBundleId;
                            si.SI_BundleID = SI_BundleID;
                            si.SuggestItemMasterProductID = saleItem.ProductID;
                            si.AllowRemoveFromBundle = (item.Type != 0);
                            BeginEditNewLine();
                            SetCurrentSaleItem(si, true, withActivation);
                            isBundleCreated = true;
                            lstAddItems.Add(GetLastItem());
                        } else {
                            SaleItem xx = x;
                            xx.ProductCost = (decimal)product.CostOnDocument;
                            try {
                                xx.Discount = item.SaleDiscount;
                            } catch (ProductPriceInvalidValueException exc) {
                                MessageBox.Show(this, exc.Message, ResManager.GetString(ResourceMessage.sMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            xx.BundleID = 0;
                            xx.BundleIDInternal = tempBundleId;
                            xx.SI_BundleID = SI_BundleID;
                            xx.SuggestItemMasterProductID = saleItem.ProductID;
                            xx.AllowRemoveFromBundle = (item.Type != 0);
                            BeginEditNewLine();
                            SetCurrentSaleItem(xx, true, withActivation);
                            isBundleCreated = true;
                            lstAddItems.Add(GetLastItem());
                        }
                    }
                }
                if (isBundleCreated) {
                    if (financingProgram) {
                        #region Asignar Programa de Financiamiento
                        foreach (SaleItem itemInBundle in cashRegisterProcessComponent.CurrentReceipt.SaleItems) {
                            if ((itemInBundle.BundleID == saleItem.BundleID) && (itemInBundle.ProductID == saleItem.ProductID)) {
                                if (!(itemInBundle.Description.Contains("MSRP") && itemInBundle.Description.Contains("Financed"))) {
                                    SetFinancingParams(itemInBundle, p);
                                    break;
                                }
                            }
                        }
                        #endregion
                        #region Crear Servicio con el valor del Financiamiento si existe en el programa
                        if (!string.IsNullOrEmpty(p.ServiceProduct)) {
                            int serviceFinancingId = Convert.ToInt32(p.ServiceProduct.Split(new[] { ';' })[0]);
                            SaleItem si = GetProductDescriptionStockDiscount(serviceFinancingId, null, true);
                            si.BundleID = 0;
                            si.BundleIDInternal = tempBundleId;
                            si.SI_BundleID = SI_BundleID;
                            si.AllowRemoveFromBundle = false;
                            BeginEditNewLine();
                            SetCurrentSaleItem(si, false, withActivation);
                        }
                        #endregion
                    }
                    saleItem.BundleIDInternal = tempBundleId;
                    saleItem.SI_BundleID = SI_BundleID;
                    foreach (SaleItem bundledItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems) {
                        if (bundledItem.BundleID > 0) {
                            if (bundledItem.BundleID == saleItem.BundleID) {
                                if (bundledItem.SI_BundleID == Guid.Empty) {
                                    bundledItem.SI_BundleID = SI_BundleID;
                                }
                            }
                        }
                    }
                }
                BeginEditNewLine();
                EndInternalUpdate();
                SetPreviusObserverStateEmpty();
            } finally {
                _suggestedProcessed = true;
            }
        }

        private void miSuggestItems_Click(object sender, EventArgs e) {
        }

        #endregion
    }
}
