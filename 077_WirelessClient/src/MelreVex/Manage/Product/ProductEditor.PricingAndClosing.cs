/*
 * Handles the product editor's linked SIM, store price checks, carrier service-plan grid,
 * suggested items, cost and COGS, tax flag and closing. Linking a SIM goes through a product
 * picker, an optional server-side unlink of existing SIM links, and then SetLinkedSIMControlInfo,
 * which binds the SIM box and the free-receive and free-sell checkboxes to CurrentProduct;
 * ResetLinkedSIMControlInfo removes those bindings and clears the fields. Store rows record the
 * last active store product in _lastActiveStoreProduct so that CheckStoreProductPrices can warn
 * about a half-filled price pair after the row changes, and CheckAllStoreProductPrices applies the
 * same rule to the whole NotAllStore list. Activating a carrier grid row loads service-plan
 * options into that plan row, and GetPlanPricingForSave later flattens them into
 * ProductServicePlan records. CloseForm and TryCloseForm decide whether to prompt, save or roll
 * back before closing, and Compose attaches an optional extension through MEF.
 */
using Business.Entities.Product;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Contract;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service.Facade;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Client.UIP;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelreVex.Data;
using Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using WirelessClient;
using WirelessClient.Manage.Products;
using DaldeNo.Api;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Service.Contract;
using System.Windows.Markup;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;
namespace MelreVex.Manage.Product
{
    /// <summary>
    /// Summary description for ProductEditor.
    /// </summary>
    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        /// <summary>
        /// Opens the product manager in select mode, filtered to the SIM card category. After OK,
        /// the picked item's SystemCategory must equal 2 before anything changes, so any other pick
        /// is ignored. If the product already has a linked SIM that the server reports as linked,
        /// the user chooses: Cancel aborts, Yes unlinks on the server first, and No keeps the
        /// server links but still replaces the SIM locally.
        /// </summary>
        private void sbxSimID_SelectButtonClickedEvent()
        {
            var productManager = new ProductManager(ApplicationClient.Instance);
            productManager.EnableSelect();
            productManager.Initialize(null);
            productManager.SetSystemCategory(ProductSystemCategories.SimCard_Value, false); //Select only Sim Card category
            if (productManager.ShowDialog(this) == DialogResult.OK && ((Ps_ProductsItem)productManager.SelectedItem).SystemCategory == 2) //Anything could happened...
            {
                // The DBNull test must come first because casting DBNull to int throws; && then
                // asks the server only when a SIM is set.
                if (CurrentProduct.LinkedSIM != DBNull.Value && TransportFacade.GetProductManager().ServiceOperation(o => o.IsCellLinkedWithSIMs(CurrentProduct.ID, (int)CurrentProduct.LinkedSIM)))
                {
                    string message = ResManager.GetString(ResourceMessage.SimsLinkedWithManySim);
                    switch (MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.Yes:
                            TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIMs(CurrentProduct.ID, (int)CurrentProduct.LinkedSIM));
                            break;
                    }
                }
                var productSIM = (Ps_ProductsItem)productManager.SelectedItem;
                this.sbxSimID.Value = productSIM.ID;
                this.sbxSimID.Text = productSIM.ID.ToString();
                // The ID is written to CurrentProduct before SetLinkedSIMControlInfo, which reads
                // LinkedSIM to fetch the description and rebind the controls.
                CurrentProduct.LinkedSIM = productSIM.ID;
                this.lbSimDescription.Text = productSIM.ShortDescription;
                SetLinkedSIMControlInfo();
            }
        }

        private void sbxSimID_ResetValueEvent()
        {
            ResetLinkedSIMControlInfo();
        }

        /// <summary>
        /// Runs before the SIM box is cleared. Cancel sets e.Cancel and returns, Yes falls through
        /// to the server unlink, and No returns without unlinking and without cancelling. With no
        /// linked SIM, or with a SIM the server does not report as linked, nothing is asked.
        /// </summary>
        private void sbxSimID_BeforeResetValueEvent(object sender, CancelEventArgs e)
        {
            if (CurrentProduct.LinkedSIM != DBNull.Value && TransportFacade.GetProductManager().ServiceOperation(o => o.IsCellLinkedWithSIMs(CurrentProduct.ID, (int)CurrentProduct.LinkedSIM)))
            {
                string message = ResManager.GetString(ResourceMessage.SimsLinkedWithManySim);

                switch (MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.Yes:
                        break;
                    default:
                        return;
                }
                TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIMs(CurrentProduct.ID, (int)CurrentProduct.LinkedSIM));
            }
        }

        /// <summary>
        /// Fills the SIM area from CurrentProduct.LinkedSIM. With a SIM set, it fetches the SIM's
        /// sale info for the user's DEFAULT_STORE to show its short description. It then rebinds
        /// the SIM box and both checkboxes to CurrentProduct, and turns DBNull free-receive and
        /// free-sell flags into true so the bound checkboxes start checked. With no SIM, both
        /// checkboxes become indeterminate and disabled.
        /// </summary>
        private void SetLinkedSIMControlInfo()
        {
            if (CurrentProduct.LinkedSIM != DBNull.Value)
            {
                StoreProductInfo storeProductInfo = TransportFacade.GetProductManager().ServiceOperation(o => o.GetProductSaleInfo((int)CurrentProduct.LinkedSIM, applicationClient.MyPermissionManager.DEFAULT_STORE));
                this.sbxSimID.Value = (int)CurrentProduct.LinkedSIM;
                this.sbxSimID.Text = CurrentProduct.LinkedSIM.ToString();
                this.lbSimDescription.Text = storeProductInfo.ShortDescription;

                // Each binding is cleared before it is added because Windows Forms throws when a
                // second binding is added to the same control property.
                sbxSimID.DataBindings.Clear();
                sbxSimID.DataBindings.Add("Value", CurrentProduct, "LinkedSIM");

                if (CurrentProduct.LinkSimFreeReceive == DBNull.Value)
                {
                    CurrentProduct.LinkSimFreeReceive = true;
                }
                cbxSimFreeReceive.CheckState = CheckState.Checked;
                cbxSimFreeReceive.DataBindings.Clear();
                cbxSimFreeReceive.DataBindings.Add("Checked", CurrentProduct, "LinkSimFreeReceive");
                cbxSimFreeReceive.Enabled = true;

                if (CurrentProduct.LinkSimFreeSell == DBNull.Value)
                {
                    CurrentProduct.LinkSimFreeSell = true;
                }
                cbxSimFreeSell.CheckState = CheckState.Checked;
                cbxSimFreeSell.DataBindings.Clear();
                cbxSimFreeSell.DataBindings.Add("Checked", CurrentProduct, "LinkSimFreeSell");
                cbxSimFreeSell.Enabled = true;
            }
            else
            {
                cbxSimFreeReceive.CheckState = CheckState.Indeterminate;
                cbxSimFreeSell.CheckState = CheckState.Indeterminate;
                cbxSimFreeSell.Enabled = false;
                cbxSimFreeReceive.Enabled = false;
            }
        }

        /// <summary>
        /// The bindings are removed first so the DBNull writes to CurrentProduct and the
        /// indeterminate check states that follow do not pass through the old bindings. The method
        /// ends with sbxSimID.Value at -1 and an empty description.
        /// </summary>
        private void ResetLinkedSIMControlInfo()
        {
            sbxSimID.DataBindings.Clear();
            cbxSimFreeReceive.DataBindings.Clear();
            cbxSimFreeSell.DataBindings.Clear();
            CurrentProduct.LinkedSIM = DBNull.Value;
            CurrentProduct.LinkSimFreeReceive = DBNull.Value;
            CurrentProduct.LinkSimFreeSell = DBNull.Value;
            cbxSimFreeReceive.CheckState = CheckState.Indeterminate;
            cbxSimFreeSell.CheckState = CheckState.Indeterminate;
            cbxSimFreeSell.Enabled = false;
            cbxSimFreeReceive.Enabled = false;
            lbSimDescription.Text = string.Empty;
            sbxSimID.Value = -1;
        }

        private Carrier GetCarrier(int carrierID)
        {
            return CarrierDictionary.GetCarrierByID(carrierID);
        }

        /// <summary>
        /// Drives the service-plan panel from the carrier grid. Rows in bands 0 and 1 clear the
        /// panel, band 2 rows load it, and deeper bands leave it untouched. Plan options are
        /// fetched only while the row's ServicePlans is null and are then cached on the row, so
        /// later activations and GetPlanPricingForSave reuse the same DataSet. Any exception is
        /// logged and not rethrown.
        /// </summary>
        private void ultraGrid_Carriers_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                int bandIndex = ultraGrid_Carriers.ActiveRow.Band.Index;
                if (bandIndex == 0 || bandIndex == 1)
                {
                    servicePlanManagment.Clear();
                    return;
                }
                if (bandIndex != 2) return;

                var row = (Ps_Stores_Product_ServicePlansItem)ultraGrid_Carriers.ActiveRow.ListObject;
                // Makes the first store row active so a store ID exists; when dgStores has no
                // rows, Rows[0] throws and the catch below logs it.
                if (dgStores.ActiveRow == null)
                {
                    dgStores.ActiveRow = dgStores.Rows[0];
                }

                var miscItem = dgStores.ActiveRow.ListObject as Ps_Stores_ProductsItem;

                if (row.ServicePlans == null && miscItem != null)
                {
                    // ForeignKeyID is cast to int, so a store row without a key ends in the catch.
                    var storeID = (int)miscItem.StoreFK.ForeignKeyID;
                    var servicePlanID = row.ServicePlan_ID;
                    var productID = CurrentProduct.ID;
                    row.ServicePlans = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetServicePlanOptionsByCarrier(storeID, servicePlanID, productID);
                }

                servicePlanManagment.SetServicePlans(row.ServicePlans, GetCarrier(row.Carrier_ID), row);
                servicePlanManagment.StoreID = (int)miscItem.StoreFK.ForeignKeyID;
                //el combo esta en este control y habilita/inhabilita segun el valor del StoreProdCarrier
                servicePlanManagment.Enabled = row.IsAllowToSell;

                // The configuration value is read and cast to bool on every activation, so the
                // panel follows the current setting.
                servicePlanManagment.ManualPricingMode = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive");
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Returns false when any item in the first store product's NotAllStore list has exactly
        /// one of MinSalePrice and RetailSalePrice set. For example, Min 10 with Retail empty
        /// fails, while both empty or both set passes. It returns true without checking when
        /// NotAllStore is null or Sales.NewDiscountMode is on. With showMessage, the missing-price
        /// message is shown for the first failing item only.
        /// </summary>
        private bool CheckAllStoreProductPrices(bool showMessage)
        {
            FLCollection notAllStore = ((Ps_Stores_ProductsItem)CurrentProduct.StoresProduct[0]).NotAllStore;
            if (notAllStore == null)
                return true;

            if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                foreach (Ps_Stores_ProductsItem item in notAllStore)
                {
                    if (!(item.MinSalePrice == DBNull.Value && item.RetailSalePrice == DBNull.Value))
                    {
                        if (item.MinSalePrice == DBNull.Value || item.RetailSalePrice == DBNull.Value)
                        {
                            if (showMessage)
                                MessageBox.Show(ResManager.GetString(ResourceMessage.MissingPrice), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Commits pending grid edits, then applies the one-price-only rule to the store row that
        /// was last active. The warning appears only when that row differs from the now active row
        /// or the grid has lost focus, so it does not fire while the user stays on the row being
        /// edited. It only warns: it neither blocks the row change nor returns a result, and
        /// exceptions are discarded.
        /// </summary>
        private void CheckStoreProductPrices()
        {
            try
            {
                // EndCurrentEdit and UpdateData push cell edits into the bound items, so the price
                // check reads the values just typed.
                BindingContext[dgStores.DataSource].EndCurrentEdit();
                dgStores.UpdateData();
                Ps_Stores_ProductsItem currentStoreProductItem = null;
                if (dgStores.ActiveRow != null)
                {
                    currentStoreProductItem = dgStores.ActiveRow.ListObject as Ps_Stores_ProductsItem;
                }

                if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                {
                    var lastStoreProductItem = _lastActiveStoreProduct;
                    if (lastStoreProductItem != null)
                    {
                        if (!(lastStoreProductItem.MinSalePrice == DBNull.Value && lastStoreProductItem.RetailSalePrice == DBNull.Value))
                        {
                            if (lastStoreProductItem.MinSalePrice == DBNull.Value || lastStoreProductItem.RetailSalePrice == DBNull.Value)
                            {
                                if (lastStoreProductItem != currentStoreProductItem || !dgStores.ContainsFocus)
                                    MessageBox.Show(ResManager.GetString(ResourceMessage.MissingPrice), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves the row being left so that CheckStoreProductPrices, which runs from
        /// AfterRowActivate, can still check it once the new row is active.
        /// </summary>
        private void dgStores_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            _lastActiveStoreProduct = dgStores.ActiveRow.ListObject as Ps_Stores_ProductsItem;
        }

        private void dgStores_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
        }

        /// <summary>
        /// Plan pricing edits live in the service-plan control rather than in productController's
        /// collection, so TryCloseForm checks them separately here.
        /// </summary>
        private bool IsPlanPricingChanged()
        {
            return servicePlanManagment.HasChanged;
        }

        #region Save Stuff

        /// <summary>
        /// Walks every store product, its carriers, their service-plan groups and each plan-pricing
        /// item. Each row in the first table of an item's loaded ServicePlans DataSet becomes one
        /// ProductServicePlan, tagged with productID and the item's plan and store IDs. Items whose
        /// ServicePlans is still null add nothing. For example, two stores, each with one loaded
        /// plan of three rows, give six records.
        /// </summary>
        private ProductServicePlan[] GetPlanPricingForSave(int productID)
        {
            var pricingInfo = new ArrayList();

            for (int i = 0; i < CurrentProduct.StoresProduct.Count; i++)
            {
                var storeProdCarrierColl = ((Ps_Stores_ProductsItem)CurrentProduct.StoresProduct[i]).StoresProductCarrier;
                for (int j = 0; j < storeProdCarrierColl.Count; j++)
                {
                    var planGroupColl = ((Ps_Stores_Product_CarrierItem)storeProdCarrierColl[j]).ServicePlanGroups;

                    for (int k = 0; k < planGroupColl.Count; k++)
                    {
                        var servicePlansPricing = ((StoresProductCarrier_ServicePlanGroup)planGroupColl[k]).ServicePlansPricing;

                        foreach (Ps_Stores_Product_ServicePlansItem item in servicePlansPricing)//lista de todos los que se crearon
                        {
                            if (item.ServicePlans != null)
                            {
                                foreach (DataRow row in item.ServicePlans.Tables[0].Rows)
                                {
                                    // Rebate and sum columns are copied as raw objects, so DBNull
                                    // passes through, while the GUID and int columns are cast and
                                    // throw on DBNull.
                                    var pricing = new ProductServicePlan
                                    {
                                        GuidIdentity = (Guid)row["ID_GUID"],
                                        ContractTermID = (int)row["TermId"],
                                        MarketID = (Guid)row["MarketId"],
                                        ContractTypeID = (int)row["ContractTypeId"],
                                        EquipmentRebate = row["EquipmentRebate"],
                                        RebateStart = row["RebateStart"],
                                        RebateEnd = row["RebateEnd"],
                                        MinSum = row["MinSum"],
                                        SuggestSum = row["SuggestSum"],
                                        ProductID = productID,
                                        ServicePlanID = item.ServicePlan_ID,
                                        StoreID = item.StoreID,
                                    };
                                    pricingInfo.Add(pricing);
                                }
                            }
                        }
                    }
                }
            }

            // The ArrayList is converted to a typed array; a walk that finds nothing returns an
            // empty array, not null.
            return (ProductServicePlan[])pricingInfo.ToArray(typeof(ProductServicePlan));
        }

        #endregion

        /// <summary>
        /// Checks the row just left before clearing the service-plan panel, whose StoreID came from
        /// the previous store row.
        /// </summary>
        private void dgStores_AfterRowActivate(object sender, EventArgs e)
        {
            CheckStoreProductPrices();
            servicePlanManagment.Clear();
        }

        private void dgStores_BeforeRowActivate(object sender, RowEventArgs e)
        {
        }

        private void dgStores_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Also records the row when editing starts, so the row being edited is the one checked
            // after it is left.
            _lastActiveStoreProduct = dgStores.ActiveRow.ListObject as Ps_Stores_ProductsItem;
        }

        private void cbxTaxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a band 1 row is expanded, each child's IsAllowToSell cell is set to AllowEdit or
        /// Disabled from the parent row's IsAllow value. If the expanded row has unsaved changes,
        /// the child values are also overwritten with true or false to match. Rows in other bands
        /// are left as they are.
        /// </summary>
        private void ultraGrid_Carriers_AfterRowExpanded(object sender, RowEventArgs e)
        {
            Activation enableCell = Activation.AllowEdit;
            bool boolValue = true;
            if (e.Row.Band.Index == 1)//Si es un ServicePlan, el control para el comiso se habilita/deshabilita si el carrier esta o no esta allow to sell
            {
                if (!(bool)e.Row.ParentRow.Cells["IsAllow"].Value)
                {
                    enableCell = Activation.Disabled;
                    boolValue = false;
                }


                UltraGridRow aux = e.Row.GetChild(ChildRow.First); //Esto trae los MCs asociados al SP
                while (aux != null)
                {
                    aux.Cells["IsAllowToSell"].Activation = enableCell;
                    if (e.Row.DataChanged)//fuersa a refrezcar
                        aux.Cells["IsAllowToSell"].Value = boolValue;

                    aux = aux.GetSibling(SiblingRow.Next);
                }
            }
        }

        /// <summary>
        /// After any cell update, sets the IsAllowToSell activation on every grandchild of the
        /// updated row. It is Disabled only when the updated column is IsAllow and its new value is
        /// false; an update to any other column sets AllowEdit. The IsAllow value is cast to bool,
        /// so a null value throws.
        /// </summary>
        private void ultraGrid_Carriers_AfterCellUpdate(object sender, CellEventArgs e)
        {
            Activation enableCell = Activation.AllowEdit;
            if (e.Cell.Column.Key.CompareTo("IsAllow") == 0 && !((bool)e.Cell.Value))
                enableCell = Activation.Disabled;

            //Verifica Stores
            var aux = e.Cell.Row.GetChild(ChildRow.First);
            if (aux != null)
            {
                //Verifica MCs
                var aux2 = aux.GetChild(ChildRow.First);
                while (aux2 != null)
                {
                    // The do-while covers one child's grandchildren. The outer loop then moves to
                    // the next child, and the walk stops at the first child that has no
                    // grandchildren or when the children run out.
                    do
                    {
                        aux2.Cells["IsAllowToSell"].Activation = enableCell;
                        aux2 = aux2.GetSibling(SiblingRow.Next);
                    } while (aux2 != null);
                    aux = aux.GetSibling(SiblingRow.Next);
                    aux2 = aux != null ? aux.GetChild(ChildRow.First) : null;
                }
            }
        }

        /// <summary>
        /// Any data error in the suggested items grid undoes the edited cell and cancels the event,
        /// so the grid's default error dialog does not appear.
        /// </summary>
        private void dgSuggestItems_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            dgSuggestItems.PerformAction(UltraGridAction.UndoCell);
            e.Cancel = true;
        }

        /// <summary>
        /// Stores the activated cell in _suggItemCell. For the DiscWithOutPlan and
        /// MaxDiscWithOutPlan cells, activation becomes NoEdit when the row's PlanValidation is 0
        /// and AllowEdit otherwise; other cells keep their activation. PlanValidation must hold an
        /// int, or the cast throws.
        /// </summary>
        private void dgSuggestItems_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            _suggItemCell = e.Cell;
            if ((int)e.Cell.Row.Cells["PlanValidation"].Value == 0)
            {
                if (e.Cell.Equals(e.Cell.Row.Cells["DiscWithOutPlan"]) || e.Cell.Equals(e.Cell.Row.Cells["MaxDiscWithOutPlan"]))//si es un sugg item sin plan y es el campo que tengo que validar 
                {
                    e.Cell.Activation = Activation.NoEdit;
                }
            }
            else
            {
                if (e.Cell.Equals(e.Cell.Row.Cells["DiscWithOutPlan"]) || e.Cell.Equals(e.Cell.Row.Cells["MaxDiscWithOutPlan"]))
                {
                    e.Cell.Activation = Activation.AllowEdit;
                }
            }
        }

        private void txtReferenceNum_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With forceClose, the form closes without any checks. Otherwise it closes only when
        /// TryCloseForm returns true, and the return value tells the caller whether the form was
        /// closed.
        /// </summary>
        public bool CloseForm(bool forceClose)
        {
            if (forceClose)
            {
                LowClose();
                return true;
            }

            var result = TryCloseForm();
            if (result)
                LowClose();

            return result;
        }

        private void LowClose()
        {
            // Detaches ProductEditor_Closing so that handler is not called for this programmatic
            // close, and clears MdiParent before Close.
            Closing -= ProductEditor_Closing;
            MdiParent = null;
            Close();
        }

        /// <summary>
        /// Returns true when closing may go ahead. A completed save-and-close returns at once.
        /// Otherwise, unsaved changes in the product collection, in the NotAllStore list or in plan
        /// pricing lead to a Yes/No/Cancel prompt; the prompt also appears whenever
        /// TradeInValuesChanged returns false. Yes returns SaveProduct's result, No returns true,
        /// and Cancel returns false.
        /// </summary>
        public bool TryCloseForm()
        {
            if (_saveClose)//Grabe y Cerre
                return true;

            // For a product not in ADD_NEW mode whose access check gives anything but NoAction, or
            // for store prices that fail the one-price rule, the edits are rolled back and the
            // form may close without a prompt.
            if ((mode != ADD_NEW && CheckAccess("M008A002S001F002") != wscommon.Accessible.NoAction) || !CheckAllStoreProductPrices(false))
            {
                CurrentProduct.RollBackChanges();
                CurrentProduct.EndEdit();
                return true;
            }

            Ps_ProductsItem itemBackup = (Ps_ProductsItem)productController.Collection[0];

            FLCollection upcChanges = null;
            // A failure while reading NotAllStore changes, such as an empty StoresProduct list, is
            // logged and counts as no changes.
            try
            {
                upcChanges = ((Ps_Stores_ProductsItem)((Ps_ProductsItem)productController.Collection[0]).StoresProduct[0]).NotAllStore.GetChanges();
            }
            catch (Exception fexc)
            {
                ApplicationClient.WriteExceptionToLog(fexc);
            }
            FLCollection collHasChanges = productController.Collection.GetChanges();
            var planPricingChanges = IsPlanPricingChanged();
            if ((collHasChanges != null || upcChanges != null || planPricingChanges || !TradeInValuesChanged()))
            {
                string message = ResManager.GetString(ResourceMessage.ChangesAreNotSaved);
                switch (MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // Each grid's current edit is committed into its bound list before
                        // ClearWrongLines and SaveProduct, so the last typed value is included in
                        // the save.
                        this.BindingContext[CurrentProduct.Vendors].EndCurrentEdit();
                        dgVendors.UpdateData();
                        this.BindingContext[CurrentProduct.Serials].EndCurrentEdit();
                        dgSerialInfo.UpdateData();
                        this.BindingContext[CurrentProduct.SuggestItems].EndCurrentEdit();
                        dgSuggestItems.UpdateData();
                        ClearWrongLines();
                        return SaveProduct();

                    case DialogResult.No:
                        // Only an item without the New flag is rolled back and ended; a new item
                        // is left as it is.
                        if ((itemBackup.ItemState & ItemStateEnum.New) == 0)
                        {
                            itemBackup.RollBackChanges();
                            itemBackup.EndEdit();
                        }
                        break;

                    default:
                        return false;
                }
            }
            return true;
        }

        private void txtUPC_TextChanged(object sender, EventArgs e)
        {
            // Uppercases the UPC as it is typed. The caret position is saved first and restored
            // afterwards, because assigning Text moves the caret.
            int selectionStart = ((TextBox)sender).SelectionStart;
            ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
            ((TextBox)sender).SelectionStart = selectionStart;
        }

        /// <summary>
        /// Deletes the entity behind upcToDeleteRow and adds an empty alias row again. It then
        /// processes pending window messages with Application.DoEvents before redrawing the alias
        /// grid.
        /// </summary>
        private void upcAliasDeleteRow()
        {
            CurrentProduct.UPCAliases.DeleteItem((BusinessBase.Entity)upcToDeleteRow.ListObject);
            AddEmptyUPCAlias();
            Application.DoEvents();
            dgUPCAliases.Refresh();
        }


        /// <summary>
        /// When _serialItemOptions_CanChangeCell is false, the active serial cell cannot be left.
        /// The method shows the error, cancels the deactivation and resets the flag to true. It
        /// sets the value to an empty string before leaving edit mode and to DBNull after.
        /// </summary>
        private void dgSerialInfo_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            UltraGridCell cell = dgSerialInfo.ActiveCell;
            if (cell != null && !_serialItemOptions_CanChangeCell)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.ErrorInCurrentCell), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cell.Value = string.Empty;
                e.Cancel = true;
                _serialItemOptions_CanChangeCell = true;
                dgSerialInfo.PerformAction(UltraGridAction.ExitEditMode);
                cell.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Replaces the grid's own error event with a prompt. OK keeps the cell in edit mode and
        /// refocuses the grid so the user can correct it, and Cancel restores the cell's original
        /// value.
        /// </summary>
        private void dgFeatures_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            DialogResult res = MessageBox.Show(ResManager.GetString(ResourceMessage.FeaturesCantBeAdded), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
            switch (res)
            {
                case DialogResult.OK:
                    e.StayInEditMode = true;
                    dgFeatures.Focus();
                    break;

                case DialogResult.Cancel:
                    e.RestoreOriginalValue = true;
                    break;
            }
        }

        /// <summary>
        /// Runs before the toggle, so Expanded still holds the old state. Collapsing shrinks the
        /// form by 100 pixels and sets the show caption; expanding grows it by 100 pixels and sets
        /// the hide caption.
        /// </summary>
        private void grpLegend_ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            if (grpLegend.Expanded)
            {
                grpLegend.Text = GetLocalizedString("ShowLegendWords");
                Height = this.Height - 100;
            }
            else
            {
                grpLegend.Text = GetLocalizedString("HideLegendWords");
                Height = this.Height + 100;
            }
        }

        void chkPolicyActive_CheckedChanged(object sender, EventArgs e)
        {
            // The label, days label and days box follow the checkbox only while it is enabled;
            // when it is disabled, their state is left unchanged.
            if (chkPolicyActive.Enabled)
                 lblPolicyPeriod.Enabled = lblPolicyDays.Enabled = txtPolicyDays.Enabled = chkPolicyActive.Checked;
        }

        void chkCOGS_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            RefreshCost(checkBox);
        }

        /// <summary>
        /// For PackageLocker, zeroes cost and COGS, disables both inputs and unchecks and disables
        /// chkCOGS. Otherwise the COGS controls are enabled only when FaceCost is not
        /// dealer-managed and InventoryType is 3, and chkCOGS is unchecked when disabled. Cost is
        /// then disabled for SystemCategory 12 or 14, or enabled when Cost is not dealer-managed
        /// and cbx is unchecked. Finally a checked cbx zeroes cost and an unchecked one zeroes the
        /// COGS percent, so only one of the two keeps a value. cbx must not be null on this path.
        /// </summary>
        private void RefreshCost(CheckBox cbx) {
            if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.PackageLocker)
            {
                ResetCost();
                ResetCOGS();
                txtCost.Enabled = false; 
                txtCOGS.Enabled = false;
                chkCOGS.Checked = false;
                chkCOGS.Enabled = false;
            }
            else
            {
                chkCOGS.Enabled = txtCOGS.Enabled = lblPercent.Enabled = !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.FaceCost")
                    && 3 == CurrentProduct.InventoryType;
                // This runs before cbx is read below, so when cbx is chkCOGS it already sees the
                // unchecked state.
                if (!chkCOGS.Enabled)
                    chkCOGS.Checked = false;
                if (CurrentProduct.SystemCategory == 12 ||
                     CurrentProduct.SystemCategory == 14)
                    txtCost.Enabled = false;
                else
                    txtCost.Enabled = !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.Cost") && !cbx.Checked;
                if (cbx.Checked)
                {
                    ResetCost();
                    txtCOGS.Enabled = !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.FaceCost");
                }
                else
                {
                    ResetCOGS();
                    txtCOGS.Enabled = false;
                }
            }
        }




        /// <summary>
        /// Zeroes the COGS percent on both the entity and the editor, then redraws the editor so
        /// the zero shows at once.
        /// </summary>
        private void ResetCOGS()
        {
            CurrentProduct.COGSPercent = 0;
            txtCOGS.Value = 0;
            txtCOGS.Refresh();
        }

        /// <summary>
        /// Zeroes the cost on both the entity and the editor, then redraws the editor.
        /// </summary>
        private void ResetCost()
        {
            CurrentProduct.Cost = 0;
            txtCost.Value = 0;
            txtCost.Refresh();
        }

        /// <summary>
        /// The tax code combo and button follow the Taxable radio button, and IsTaxable on the
        /// first product in the controller is set to match. Leaving taxable clears the tax code
        /// selection and recalculates the combo caption.
        /// </summary>
        private void rbtnTaxable_CheckedChanged(object sender, EventArgs e)
        {
            cbxTaxCode.Enabled = btnTaxCodes.Enabled = rbtnTaxable.Checked;
            (productController.Collection[0] as Ps_ProductsItem).IsTaxable = cbxTaxCode.Enabled;
            if (!rbtnTaxable.Checked)
            {
                cbxTaxCode.UnSelectAll();
                cbxTaxCode.CalculateCaption();
            }
        }

        #region Client Extension

        /// <summary>
        /// The import has no contract name and expects exactly one export, so composition fails if
        /// the loaded assembly exports none or more than one implementation of this interface.
        /// </summary>
        [Import]
        private ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.IProductExtension Extension
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the extension assembly by its full name and builds an AssemblyCatalog over it. It
        /// then composes this form as a part so the private Import property is filled.
        /// </summary>
        private void Compose()
        {
            // The extension is optional. Without the file, no composition happens and Extension
            // stays null. The relative path resolves against the application folder.
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                string an = "Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
                var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load(an));

                var batch = new CompositionBatch();
                batch.AddPart(this);

                // Storing the container in _container keeps it and the parts it created referenced
                // after this method returns.
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }
        #endregion

    }


}
