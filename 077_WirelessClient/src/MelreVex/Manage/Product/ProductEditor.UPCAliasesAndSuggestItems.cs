namespace MelreVex.Manage.Product
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Linq;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinCalcManager;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;

    using MelreVex.Business;
    using MelreVex.Wireless.Client;
    using WirelessClient;
    using MelreVex.Wireless.Business;
    using MelreVex.Wireless.Business.Entities.Product;
    using MelreVex.Wireless.Business.Sales;
    using MelreVex.Wireless.Service.Facade.Interfaces;

    using static MelreVex.Wireless.Windows.Controls.ImageChooser;


    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        #region Event Handlers

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.btnDeleteUPCAlias.Visible = (this.tabControl1.SelectedTab == this.tabPage_Aliases);
            this.btnDeleteVendor.Visible = (this.tabControl1.SelectedTab == this.tabPage_Vendors);
            this.btnDeleteSuggestItem.Visible = (this.tabControl1.SelectedTab == this.tabPage_SuggestItems);

            this.btnDeleteUPCAlias.Enabled = !this.IsUPCAliasesAccessReadOnly;
            this.btnDeleteVendor.Enabled = this.CanDeleteVendor && this.dgVendors.Enabled;
            this.btnDeleteSuggestItem.Enabled = !this.IsSuggestItemsAccessReadOnly;

            if (this.tabControl1.SelectedTab == this.tabPage_TradeIn)
            {
                this.LoadTradeInValues();
            }

            Ps_ProductsItem entity = (Ps_ProductsItem)this.productController.Collection[0];
            if (this._isFileHostingEnabled && this.tabControl1.SelectedTab == this.tabPagePhotos && !_isPhotosLoaded)
            {
                if (!string.IsNullOrEmpty(entity.ImageListURL))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        var folders = XmlUtil.Deserialize<List<ImageDescriptor>>(entity.ImageListURL);
                        this.imageChooser.AddImages(folders);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                }

                _isPhotosLoaded = true;
            }

            if (this._isFileHostingEnabled && this.tabControl1.SelectedTab == this.tabPageSymmary && !_isSummaryLoaded)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (!string.IsNullOrEmpty(entity.SummaryUrl))
                    {
                        var bytes = Util.Download(new Uri(entity.SummaryUrl), System.Net.Cache.RequestCacheLevel.Default);
                        if (bytes != null)
                        {
                            this.summary.InnerHtml = Encoding.UTF8.GetString(bytes);
                        }
                    }
                    _isSummaryLoaded = true;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void ProductEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.dgFeatures.UpdateData();
            e.Cancel = !this.TryCloseForm();
        }

        // UPC Aliases

        bool IsUPCValid(string upc)
        {
            if (upc.Length == 0)
            {
                return true;
            }

            if (this.CurrentProduct.UPC == upc)
            {
                System.Windows.Forms.MessageBox.Show(
                    ResManager.GetString(ResourceMessage.UPC_is_used_as_main_UPC),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return false;
            }

            if (!this.IsDuplicateUPCAllowed)
            {
                
                if (TransportFacade.GetProductManager().ServiceOperation<bool>(o => o.IsUPCExists(this.CurrentProduct.ID, upc),null))
                {
                    System.Windows.Forms.MessageBox.Show(
                        ResManager.GetString(ResourceMessage.UPC_is_used_in_another_Product),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return false;
                }
            }

            foreach (ProductAlias alias in this.CurrentProduct.UPCAliases)
            {
                if (alias.UPC == upc)
                {
                    System.Windows.Forms.MessageBox.Show(
                        ResManager.GetString(ResourceMessage.UPC_is_used_in_this_Product),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return false;
                }
            }

            return true;
        }

        private void AddEmptyUPCAlias()
        {
            if (this.dgUPCAliases.Rows.VisibleRowCount == this.CurrentProduct.UPCAliases.Count)
            {
                ProductAlias alias = new ProductAlias();
                this.CurrentProduct.UPCAliases.Add(alias);
                this.dgUPCAliases.UpdateData();
                this.dgUPCAliases.PerformAction(UltraGridAction.LastRowFirstCell);

                this.dgUPCAliases.PerformAction(UltraGridAction.EnterEditMode);

                RemoveInvalidUPCAliases();

                if (this.dgUPCAliases.Rows.Count == 1)
                {
                    this.dgUPCAliases.ActiveRowScrollRegion.ScrollRowIntoView(this.dgUPCAliases.Rows[0]);
                }
            }
        }
        private void RemoveInvalidUPCAliases()
        {
            if (this.dgUPCAliases.DisplayLayout.Override.AllowAddNew == AllowAddNew.FixedAddRowOnBottom ||
                this.dgUPCAliases.DisplayLayout.Bands[0].Override.AllowAddNew == AllowAddNew.FixedAddRowOnBottom)
            {
                return;
            }

            ArrayList removeList = new ArrayList();
            bool addEmpty = false;

            if (this.dgUPCAliases.ActiveRow != null
                && this.dgUPCAliases.ActiveRow.Index != this.dgUPCAliases.Rows.Count - 1
                && this.dgUPCAliases.Rows.Count == this.dgUPCAliases.Rows.VisibleRowCount
                || this.dgUPCAliases.ContainsFocus == false)
            {
                addEmpty = true;
            }

            foreach (UltraGridRow row in this.dgUPCAliases.Rows)
            {
                ProductAlias alias = row.ListObject as ProductAlias;
                if (alias != null && alias.UPC.Trim().Length == 0)
                {
                    removeList.Add(row);
                }
            }

            if (this.dgUPCAliases.ActiveRow != null &&
                this.dgUPCAliases.ActiveRow.Index == this.dgUPCAliases.Rows.Count - 1)
            {
                if (removeList.Contains(this.dgUPCAliases.ActiveRow))
                {
                    removeList.Remove(this.dgUPCAliases.ActiveRow);
                }
            }

            foreach (UltraGridRow row in removeList)
            {
                ProductAlias alias = row.ListObject as ProductAlias;
                row.Delete(false);
                this.CurrentProduct.UPCAliases.DeleteItem(alias);
            }

            if (addEmpty && removeList.Count > 0)
            {
                // автоматически добавляем запись
                this.AddEmptyUPCAlias();
            }


        }
        private void btnDeleteUPCAlias_Click(object sender, System.EventArgs e)
        {
            if (this.dgUPCAliases.ActiveRow == null)
            {
                return;
            }

            UltraGridRow row = this.dgUPCAliases.ActiveRow;
            ProductAlias alias = row.ListObject as ProductAlias;

            int deletedRowIndex = row.Index - 1;
            row.Delete(false);
            this.CurrentProduct.UPCAliases.DeleteItem(alias);

            if (deletedRowIndex >= 0)
            {
                this.dgUPCAliases.Rows[deletedRowIndex].Activated = true;
                this.dgUPCAliases.Rows[deletedRowIndex].Selected = true;
                this.dgUPCAliases.Rows[deletedRowIndex].Cells["UPC"].Activated = true;
                this.dgUPCAliases.Rows[deletedRowIndex].Cells["UPC"].Selected = true;
            }
            else if (this.dgUPCAliases.Rows.Count > 0)
            {
                this.dgUPCAliases.Rows[0].Activated = true;
                this.dgUPCAliases.Rows[0].Selected = true;
                this.dgUPCAliases.Rows[0].Cells["UPC"].Activated = true;
                this.dgUPCAliases.Rows[0].Cells["UPC"].Selected = true;
            }

            AddEmptyUPCAlias();
        }
        private void dgUPCAliases_AfterRowActivate(object sender, System.EventArgs e)
        {
            RemoveInvalidUPCAliases();
        }
        private void dgUPCAliases_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            string aliasValue = e.NewValue.ToString();
            if (aliasValue.Length == 0)
            {
                e.Cancel = true;
                this.upcToDeleteRow = this.dgUPCAliases.ActiveRow;
                this.BeginInvoke(new ThreadStart(this.upcAliasDeleteRow));
            }
            else if (!this.IsUPCValid(aliasValue))
            {
                e.Cancel = true;
            }
        }
        private bool _aterUpperCase = false;
        private void dgUPCAliases_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (this._aterUpperCase)
            {
                this._aterUpperCase = false;
                return;
            }

            this._aterUpperCase = true;
            e.Cell.EditorResolved.Value = e.Cell.Text.ToUpper();
            e.Cell.SelStart = e.Cell.Text.Length;
            e.Cell.SelLength = 0;
        }



        private ProductDescription GetProductDescription(int productID)
        {
            Hashtable parameters = new Hashtable();
            parameters["ProductID"] = new[] { productID };
            parameters["StoreID"] = new[] { this.applicationClient.MyPermissionManager.DEFAULT_STORE };
            parameters["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
            parameters["FromSuggestedItem"] = true;
            ProductDescription[] products = TransportFacade.CallDac("CashRegister.ReceiveProductDescription", parameters) as ProductDescription[];
            return products[0];
        }
        private void RemoveInvalidSuggestItem()
        {
            if (this.dgSuggestItems.DisplayLayout.Override.AllowAddNew == AllowAddNew.FixedAddRowOnBottom ||
                this.dgSuggestItems.DisplayLayout.Bands[0].Override.AllowAddNew == AllowAddNew.FixedAddRowOnBottom)
            {
                return;
            }

            ArrayList removeList = new ArrayList();

            bool addEmpty = false;
            if (this.dgSuggestItems.ActiveRow != null
                && this.dgSuggestItems.ActiveRow.Index != this.dgSuggestItems.Rows.Count - 1
                && this.dgSuggestItems.Rows.Count == this.dgSuggestItems.Rows.VisibleRowCount
                || this.dgSuggestItems.ContainsFocus == false)
            {
                addEmpty = true;
            }

            foreach (SuggestItem item in this.CurrentProduct.SuggestItems)
            {
                if (item.SuggestItemID == DBNull.Value)
                {
                    removeList.Add(item);
                }
            }

            if (this.dgSuggestItems.ActiveRow != null)
            {
                if (this.dgSuggestItems.ActiveRow.Index == this.dgSuggestItems.Rows.Count - 1 // Last row
                    || this.dgSuggestItems.ActiveRow.IsTemplateAddRow)
                {
                    object item = this.dgSuggestItems.ActiveRow.ListObject;
                    if (removeList.Contains(item))
                    {
                        removeList.Remove(item);
                    }
                }
            }

            foreach (SuggestItem item in removeList)
            {
                this.CurrentProduct.SuggestItems.RemoveItem(item);
            }

            if (addEmpty && removeList.Count > 0)
            {
                // добавляем запись
                this.AddEmptySuggestItem();
            }
        }
        private void AddEmptySuggestItem()
        {
            if (this.dgSuggestItems.Rows.VisibleRowCount == this.CurrentProduct.SuggestItems.Count)
            {
                SuggestItem item = new SuggestItem();
                this.CurrentProduct.SuggestItems.Add(item);
                this.dgSuggestItems.UpdateData();
                this.dgSuggestItems.PerformAction(UltraGridAction.LastRowFirstCell);

                this.dgSuggestItems.PerformAction(UltraGridAction.EnterEditMode);
                RemoveInvalidSuggestItem();

                if (this.dgSuggestItems.Rows.Count == 1)
                {
                    this.dgSuggestItems.ActiveRowScrollRegion.ScrollRowIntoView(this.dgSuggestItems.Rows[0]);
                }
            }
        }
        private void dgSuggestItems_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string key = this.dgSuggestItems.ActiveCell.Column.Key;
            UltraGridCell cell = this.dgSuggestItems.ActiveCell;
            e.StayInEditMode = false;

            if (key == "DiscWithPlan")
            {
                cell.Value = 0m;
                if (this._suggItemCell != null)
                {
                    this.dgSuggestItems.ActiveCell = this._suggItemCell;
                    this._suggItemCell = null;
                }
            }
            else if (key == "MaxDiscWithPlan")
            {
                cell.Value = cell.Row.Cells["DiscWithPlan"].Value;
                if (this._suggItemCell != null)
                {
                    this.dgSuggestItems.ActiveCell = this._suggItemCell;
                    this._suggItemCell = null;
                }
            }
            else if (key == "DiscWithOutPlan")
            {
                cell.Value = 0m;
                if (this._suggItemCell != null)
                {
                    this.dgSuggestItems.ActiveCell = this._suggItemCell;
                    this._suggItemCell = null;
                }
            }
            else if (key == "MaxDiscWithOutPlan")
            {
                cell.Value = cell.Row.Cells["DiscWithoutPlan"].Value;
                if (this._suggItemCell != null)
                {
                    this.dgSuggestItems.ActiveCell = this._suggItemCell;
                    this._suggItemCell = null;
                }
            }
            else
            {
                e.StayInEditMode = true;
                e.RestoreOriginalValue = true;
            }

            e.RaiseErrorEvent = false;
        }
        private void dgSuggestItems_InitializeLayout(Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            //Add a new value list (choose Item)
            ValueList vl = e.Layout.Bands[0].Columns["Type"].ValueList as ValueList;

            if (vl == null || vl.Key != "vlType")
            {
                vl = new ValueList();
                vl.Key = "vlType";
                ValueListItem v1 = new ValueListItem();
                v1.DataValue = 0;
                v1.DisplayText = "Mandatory";

                vl.ValueListItems.Add(v1);

                ValueListItem v2 = new ValueListItem();
                v2.DataValue = 1;
                v2.DisplayText = "Optional-Default";

                vl.ValueListItems.Add(v2);

                ValueListItem v3 = new ValueListItem();
                v3.DataValue = 2;
                v3.DisplayText = "Optional";
                vl.ValueListItems.Add(v3);

                this.dgSuggestItems.DisplayLayout.ValueLists.Add(vl);
                e.Layout.Bands[0].Columns["Type"].ValueList = vl;
            }

            ValueList vl2 = e.Layout.Bands[0].Columns["PlanValidation"].ValueList as ValueList;
            if (vl2 == null || vl2.Key != "vlPlanValidation")
            {
                vl2 = new ValueList();
                vl2.Key = "vlPlanValidation";
                ValueListItem v1 = new ValueListItem();
                v1.DataValue = 0;
                v1.DisplayText = "With Plan only";

                vl2.ValueListItems.Add(v1);

                ValueListItem v2 = new ValueListItem();
                v2.DataValue = 1;
                v2.DisplayText = "With and w/o Plan";

                vl2.ValueListItems.Add(v2);

                ValueListItem v3 = new ValueListItem();
                v3.DataValue = 2;
                v3.DisplayText = "W/o Plan only";
                vl2.ValueListItems.Add(v3);

                this.dgSuggestItems.DisplayLayout.ValueLists.Add(vl2);
                e.Layout.Bands[0].Columns["PlanValidation"].ValueList = vl2;
            }
        }
        private SuggestItem _lastActiveSuggestItem = null;
        private void dgSuggestItems_AfterRowActivate(object sender, EventArgs e)
        {
            if (this._lastActiveSuggestItem == (SuggestItem)this.dgSuggestItems.ActiveRow.ListObject)
            {
                return;
            }

            bool addEmpty = false;
            if (this._lastActiveSuggestItem == this.dgSuggestItems.Rows[this.dgSuggestItems.Rows.Count - 1].ListObject &&
                (this.dgSuggestItems.Rows.Count == this.dgSuggestItems.Rows.VisibleRowCount))
            {
                addEmpty = true;
            }
            if (this._lastActiveSuggestItem != null && this._lastActiveSuggestItem.SuggestItemID == DBNull.Value &&
                this.CurrentProduct.SuggestItems.IndexOf(this._lastActiveSuggestItem) >= 0)
            {
                this.CurrentProduct.SuggestItems.DeleteItem(this._lastActiveSuggestItem);
            }
            if (addEmpty)
            {
                this.AddEmptySuggestItem();
            }

            this._lastActiveSuggestItem = null;
            if (this.dgSuggestItems.ActiveRow != null)
            {
                this._lastActiveSuggestItem = (SuggestItem)this.dgSuggestItems.ActiveRow.ListObject;
            }
        }
        private void dgSuggestItems_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "SuggestItemID")
            {
                var searchPage = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", ApplicationClient.Instance, false);

                searchPage.Initialize(null);

                if (((Form)searchPage).ShowDialog(this) == DialogResult.OK)
                {
                    Ps_ProductsItem product = (Ps_ProductsItem)searchPage.SelectedItem;
                    e.Cell.Row.Cells["SuggestItemID"].Value = product.ID;
                }
            }
        }

        private void dgSuggestItems_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "SuggestItemID" && e.NewValue != DBNull.Value)
            {
                try
                {
                    int productID = int.Parse(e.NewValue.ToString());
                    if (TransportFacade.GetProductManager().ServiceOperation<bool>(o => o.IsValidSuggestItem(productID),null))
                    {
                        SuggestItem si = (SuggestItem)e.Cell.Row.ListObject;

                        ProductDescription pd = this.GetProductDescription(productID);
                        si.Description = pd.ShortDescription;

                        decimal maxDiscPercent = 0;
                        if (pd.SalePrice != 0)
                        {
                            maxDiscPercent = (pd.SalePrice - pd.MinPrice) * 100 / pd.SalePrice;
                        }
                        else if ((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        {
                            maxDiscPercent = 100;
                        }
                        si.MaxDiscWithOutPlan = si.MaxDiscWithPlan = maxDiscPercent;
                        return;
                    }
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }

                this._wrongPID = true;
                this._prevPIDValue = e.Cell.Value;
            }

            if (e.NewValue == DBNull.Value)
            {
                return;
            }

            SuggestItem item = (SuggestItem)this.dgSuggestItems.ActiveRow.ListObject;

            Action<ResourceMessage> messageBoxAction =
                delegate(ResourceMessage rm)
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(rm), ResManager.DefaultMessageCaption);
                    return;
                };

            Action checkSum =
                delegate()
                {
                    if ((Decimal)e.NewValue < 0)
                    {
                        messageBoxAction(ResourceMessage.Sum_cannot_be_less_than_zero);
                    }
                };

            switch (e.Cell.Column.Key)
            {
                case "MaxDiscWithPlan":
                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && (decimal)e.NewValue < item.DiscWithPlan)
                    {
                        messageBoxAction(ResourceMessage.Max_Disc_With_Plan_OutOfRange);
                        return;
                    }
                    break;

                case "DiscWithPlan":
                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && (decimal)e.NewValue > item.MaxDiscWithPlan)
                    {
                        messageBoxAction(ResourceMessage.Disc_With_Plan_OutOfRange);
                        return;
                    }

                    checkSum();
                    break;

                case "MaxDiscWithOutPlan":
                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && (decimal)e.NewValue < item.DiscWithOutPlan)
                    {
                        messageBoxAction(ResourceMessage.Max_Disc_With_Out_Plan_OutOfRange);
                        return;
                    }
                    break;

                case "DiscWithOutPlan":
                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && (decimal)e.NewValue > item.MaxDiscWithOutPlan)
                    {
                        messageBoxAction(ResourceMessage.Disc_With_Plan_OutOfRange_2);
                        return;
                    }

                    checkSum();
                    break;
            }
        }

        private void dgSuggestItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (this._wrongPID)
            {
                this._wrongPID = false;
                e.Cell.Value = this._prevPIDValue;
                dgSuggestItems_ClickCellButton(sender, new CellEventArgs(e.Cell));
            }
        }

        private void btnDeleteSuggestItem_Click(object sender, System.EventArgs e)
        {
            if (this.dgSuggestItems.ActiveRow == null)
            {
                return;
            }

            // Получить объект, который надо удалить.
            var item = (SuggestItem)this.dgSuggestItems.ActiveRow.ListObject;

            // Удалить его из коллекции
            this.CurrentProduct.SuggestItems.DeleteItem(item);

            AddEmptySuggestItem();
        }

        private void dgSuggestItems_AfterExitEditMode(object sender, EventArgs e)
        {
            RemoveInvalidSuggestItem();
        }

        #endregion

        #region UT vendors

        private void AddEmptyVendor()
        {
            if (this.IsVendorsAccessReadOnly)
            {
                return;
            }

            if (this.dgVendors.Rows.VisibleRowCount == this.CurrentProduct.Vendors.Count)
            {

                ProductVendor vendor = new ProductVendor();
                this.CurrentProduct.Vendors.Add(vendor);
                this.dgVendors.UpdateData();
                this.dgVendors.PerformAction(UltraGridAction.LastRowFirstCell);

                this.dgVendors.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion

    }
}
