/*
 * Backs the event handlers of a product editor form built on Infragistics grids and editors,
 * covering store prices, carrier and plan grids, vendor selection, permissions and focus. Price
 * edits are checked in both the stores grid and the two currency boxes so that a minimum price
 * never exceeds the retail or suggested price. These checks are skipped when the
 * "Sales.NewDiscountMode" setting is on, and the load handler hides the minimum-price controls in
 * that mode. Prices accepted in the grid or boxes are written back to CurrentProduct, whose first
 * StoresProduct entry acts as the all-stores record. Permission properties, read from the
 * application client, decide which grids become read-only and whether the trade-in tab stays.
 */
namespace MelreVex.Manage.Product
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using WirelessClient;
    using MelreVex.Business;
    using MelreVex.Wireless.Client;
    using wscommon;
    using BeforeExitEditModeEventArgs = Infragistics.Win.BeforeExitEditModeEventArgs;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    #region ProductEditor

    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {

        #region Events
        /// <summary>
        /// Reacts only to the two checkbox columns, IsAllow and IsAllowToSell; other columns return
        /// at once.
        /// </summary>
        private void ultraGrid_Carriers_CellChange(object sender, CellEventArgs e)
        {
            var key = e.Cell.Column.Key;
            if (key != "IsAllow")
            {
                if (key != "IsAllowToSell")
                {
                    return;
                }

                // Activating a neighbouring cell makes the grid leave edit mode on the checkbox,
                // which commits the toggled value to the row before the checkbox cell is activated
                // again.
                e.Cell.Row.Cells["PlanName"].Activate();
                e.Cell.Activate();
            }
            else
            {
                e.Cell.Row.Cells["CarrierName"].Activate();
                e.Cell.Activate();
            }
        }

        /// <summary>
        /// Keeps a start/end date pair ordered by clamping whichever side the user just changed to
        /// the other side's value.
        /// </summary>
        private void ValidateDateTime(UltraGridCell startDateCell, UltraGridCell endDateCell, bool isStartChanged)
        {
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;

            // A value that cannot be converted falls back to DateTime.MinValue for the start or
            // DateTime.MaxValue for the end. Those values then count as unset, so a real cell
            // value equal to either bound is also treated as empty.
            try
            {
                startDate = Convert.ToDateTime(startDateCell.Value);
            }
            catch
            {
                startDate = DateTime.MinValue;
            }

            try
            {
                endDate = Convert.ToDateTime(endDateCell.Value);
            }
            catch
            {
                endDate = DateTime.MaxValue;
            }

            // Nothing is corrected unless both dates converted; an empty side leaves the pair
            // alone.
            if (startDate != DateTime.MinValue && endDate != DateTime.MaxValue)
            {
                if (startDate > endDate)
                {
                    // Example: with the start changed to day 10 and the end on day 5, the start
                    // becomes day 5; if the end was the one changed, it becomes day 10 instead.
                    if (isStartChanged)
                    {
                        startDateCell.Value = endDate;
                    }
                    else
                    {
                        endDateCell.Value = startDate;
                    }
                }
            }
        }

        /// <summary>
        /// Invalid input in the items grid is rolled back to the previous value without the grid's
        /// own error message.
        /// </summary>
        private void dgItems_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Reads the grid's ActiveCell rather than the event's cell. A date editor cell that fails
        /// to parse is cleared to DBNull, while any other cell gets its original value back; the
        /// grid's error dialog is suppressed in both cases.
        /// </summary>
        private void ultraGrid_Carriers_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (ultraGrid_Carriers.ActiveCell.Column.Editor is DateTimeEditor)
            {
                ultraGrid_Carriers.ActiveCell.Value = DBNull.Value;
            }
            else
            {
                e.RestoreOriginalValue = true;
            }

            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// Expects a row with an int "BAN" and a string "ShortName"; the casts throw on DBNull or
        /// other types. The product's manufacturer fields are filled from the control after it is
        /// set, so the control and the product hold the same values.
        /// </summary>
        private void Vendor_OnSelectBusinessEvent(DataRow v_DataRow)
        {
            sbxVendors.Value = (int)v_DataRow["BAN"];
            sbxVendors.Text = (string)v_DataRow["ShortName"];
            CurrentProduct.ManufacturerCode = sbxVendors.Value;
            CurrentProduct.Manufacturer = sbxVendors.Text;
        }

        /// <summary>
        /// Band 0 rows are looked up by ID in the product's StoresProduct list, and band 1 rows in
        /// the NotAllStore list of the first StoresProduct entry. Deeper bands return without
        /// touching the carriers grid.
        /// </summary>
        private void dgItems_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // This local shadows the AllStores property of the class.
            Ps_Stores_ProductsItem AllStores = null;
            int id = (int)e.Row.Cells["ID"].Value;
            switch (e.Row.Band.Index)
            {
                case 0:
                    {
                        AllStores = (CurrentProduct.StoresProduct.GetItem(id) as Ps_Stores_ProductsItem);
                        break;
                    }
                case 1:
                    {
                        AllStores = (((CurrentProduct.StoresProduct[0] as Ps_Stores_ProductsItem).NotAllStore.GetItem(id))) as Ps_Stores_ProductsItem;
                        break;
                    }
                default:
                    return;
            }

            // Rebinds the carriers grid to the store entry of the row being activated, so it
            // always shows that store's carriers.
            ultraGrid_Carriers.DataSource = GetCarriersFor(AllStores);
        }

        private void radioButton_ManualPricing_CheckedChanged(object sender, EventArgs e)
        {
            // The mode comes from the "ActivatedPhone.IsManualPricingActive" setting, not from the
            // radio button's checked state.
            servicePlanManagment.ManualPricingMode = (bool)Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive");
        }

        /// <summary>
        /// Each of the four pricing checkboxes below copies its state into CurrentProduct before
        /// asking the plan management control to recalculate, so the recalculation sees the new
        /// flag.
        /// </summary>
        private void checkBox_PlanCommission_CheckedChanged(object sender, EventArgs e)
        {
            CurrentProduct.IsPlanCommission = ((CheckBox)sender).Checked;
            servicePlanManagment.RecalcPlanPricing();
        }

        private void checkBox_EquipmentRebate_CheckedChanged(object sender, EventArgs e)
        {
            CurrentProduct.IsEquipmentRebate = ((CheckBox)sender).Checked;
            servicePlanManagment.RecalcPlanPricing();
        }

        private void checkBox_OptionCommision_CheckedChanged(object sender, EventArgs e)
        {
            CurrentProduct.IsPlanOption = ((CheckBox)sender).Checked;
            servicePlanManagment.RecalcPlanPricing();
        }

        private void checkBox_NegativePrice_CheckedChanged(object sender, EventArgs e)
        {
            CurrentProduct.IsNegativePrice = ((CheckBox)sender).Checked;
            servicePlanManagment.RecalcPlanPricing();
        }

        /// <summary>
        /// Hides the ID column, fixes the column order, shows PlanName first as read-only with a
        /// localized caption, and puts the editable IsAllowToSell column second.
        /// </summary>
        private void InitializePlanGridBandCollumns(UltraGridBand planBand)
        {
            planBand.Columns["ID"].Hidden = true;
            planBand.Override.AllowColMoving = AllowColMoving.NotAllowed;
            planBand.Columns["PlanName"].Header.Caption = GetLocalizedString("colPlanName");
            planBand.Columns["PlanName"].Width = 200;
            planBand.Columns["PlanName"].CellActivation = Activation.NoEdit;
            planBand.Columns["PlanName"].Header.VisiblePosition = 0;
            planBand.Columns["IsAllowToSell"].Header.Caption = GetLocalizedString("colAllowed");
            planBand.Columns["IsAllowToSell"].Header.VisiblePosition = 1;

        }

        private void lblHideCustomer_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Pairs with the BeforeEnterEditMode handler, which stores the price in Tag. That handler
        /// must have run first, because the value is cast back from Tag.
        /// </summary>
        private void currencyBox_Price_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if ((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                return;
            }

            // A price below the minimum is reverted to the value from when editing began, and a
            // message is shown; the exit itself is not cancelled. An equal price is accepted.
            if (currencyBox_Price.Value < currencyBox_MinPrice.Value)
            {
                currencyBox_Price.Value = (decimal)currencyBox_Price.Tag;
                MessageBox.Show(ResManager.GetString(ResourceMessage.PriceLessMinimal), ResManager.DefaultMessageCaption);
            }
        }

        private void currencyBox_Price_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            currencyBox_Price.Tag = currencyBox_Price.Value;
        }

        /// <summary>
        /// Reloads departments and categories after the screen opened from this editor closes, so
        /// the lists reflect any edits made there.
        /// </summary>
        private void screen_Closed(object sender, EventArgs e)
        {
            LoadDepatmentsAndCategories();
        }

        /// <summary>
        /// Reloads tax codes after the tax code manager closes, for the same reason.
        /// </summary>
        private void taxCodesManagerScreen_Closed(object sender, EventArgs e)
        {
            LoadTaxCodes();
        }

        /// <summary>
        /// The first StoresProduct entry serves as the all-stores record; with an empty list,
        /// indexing throws.
        /// </summary>
        private Ps_Stores_ProductsItem AllStores
        {
            get
            {
                return (Ps_Stores_ProductsItem)CurrentProduct.StoresProduct[0];
            }
        }

        /// <summary>
        /// Runs after a stores grid cell has committed. In band 0, a cleared cell is rewritten as
        /// 0, which raises the update events again for that cell with a non-null value.
        /// </summary>
        private void dgStores_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Band.Index == 0)
            {
                if (e.Cell.Value == DBNull.Value)
                {
                    e.Cell.Value = 0;
                }
            }

            if (e.Cell.Band.Index == 0)
            {
                // Band 0 price edits are copied into CurrentProduct and echoed into the matching
                // currency box, so the grid and the boxes show the same minimum and retail prices.
                if ("MinSalePrice" == e.Cell.Column.Key)
                {
                    CurrentProduct.MinSalePrice = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One);
                    currencyBox_MinPrice.Value = CurrentProduct.MinSalePrice;
                }
                else if ("RetailSalePrice" == e.Cell.Column.Key)
                {
                    CurrentProduct.RetailSalePrice = WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One);
                    currencyBox_Price.Value = CurrentProduct.RetailSalePrice;
                }
            }
        }

        /// <summary>
        /// Only band 2 of the carriers grid is checked. Min/suggested price and min/suggested
        /// profit pairs must stay ordered unless NewDiscountMode is on; rebate dates are checked in
        /// every mode.
        /// </summary>
        private void ultraGrid_Carriers_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Band.Index == 2)
            {
                switch (e.Cell.Column.Key)
                {
                    // Cancelling keeps the old cell value. Example: with SuggestPrice 100,
                    // entering MinPrice 120 is refused, while 100 is accepted because the test is
                    // strict.
                    case "MinPrice":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One) >
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["SuggestPrice"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two) &&
                            !(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.PriceMinGreaterSuggest), ResManager.DefaultMessageCaption);
                        }
                        break;
                    // Mirror of the MinPrice rule: a suggested price below the row's current
                    // minimum is refused.
                    case "SuggestPrice":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two) <
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["MinPrice"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One) &&
                            !(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.PriceLessMinimal), ResManager.DefaultMessageCaption);
                        }
                        break;
                    case "MinProfit":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One) >
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["SuggestProfit"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two) &&
                            !(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.ProfitMinGreaterSuggest), ResManager.DefaultMessageCaption);
                        }
                        break;

                    case "SuggestProfit":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.NewValue, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two) <
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["MinProfit"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One) &&
                            !(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.SuggestLessMinimal), ResManager.DefaultMessageCaption);
                        }
                        break;
                    // The new start is converted with the Min variant and the existing end with
                    // the Max variant; a start later than the end cancels the edit.
                    case "RebateStart":
                        if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(e.NewValue) >
                            WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(e.Cell.Row.Cells["RebateEnd"].Value))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.RebateStartOveredRebateEnd), ResManager.DefaultMessageCaption);
                        }
                        break;
                    // The same rule seen from the end date: an end earlier than the existing start
                    // cancels the edit.
                    case "RebateEnd":
                        if (WW.Common.Data.CDataSetUtils.ConvertToDateTimeMax(e.NewValue) <
                            WW.Common.Data.CDataSetUtils.ConvertToDateTimeMin(e.Cell.Row.Cells["RebateStart"].Value))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.RebateEndLessOveredRebateStart), ResManager.DefaultMessageCaption);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Checks price pairs before a stores grid cell commits. The MinSalePrice and
        /// RetailSalePrice checks run in every band.
        /// </summary>
        private void dgStores_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            object value = e.NewValue;

            // A cleared band 0 cell is compared as 0.0. Only the local copy changes;
            // AfterCellUpdate writes the actual zero into the cell.
            if (e.Cell.Band.Index == 0 && e.NewValue == DBNull.Value)
            {
                value = 0.0;
            }

            if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
                switch (e.Cell.Column.Key)
                {
                    // Example: with RetailSalePrice 50, entering MinSalePrice 60 is cancelled with
                    // a message; 50 itself passes.
                    case "MinSalePrice":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One) >
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["RetailSalePrice"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.PriceMinGreaterSuggest), ResManager.DefaultMessageCaption);
                        }
                        break;
                    case "RetailSalePrice":
                        if (
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.Two) <
                            WW.Common.Data.CDataSetUtils.ConvertToDecimal(e.Cell.Row.Cells["MinSalePrice"].Value, WW.Common.Data.CDataSetUtils.DecimalDefaultValue.One))
                        {
                            e.Cancel = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.PriceLessMinimal), ResManager.DefaultMessageCaption);
                        }
                        break;
                }
            }

            // The active row's store item is recorded whether or not the edit was cancelled above.
            _lastActiveStoreProduct = dgStores.ActiveRow.ListObject as Ps_Stores_ProductsItem;
        }

        /// <summary>
        /// Saves the value before editing so the exit handler can restore it.
        /// </summary>
        private void currencyBox_MinPrice_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            currencyBox_MinPrice.Tag = currencyBox_MinPrice.Value;
        }

        /// <summary>
        /// Same rule as the price box, seen from the minimum side: a minimum above the retail price
        /// is reverted to its saved value, and an accepted one is written to the all-stores entry.
        /// Equal values are accepted.
        /// </summary>
        private void currencyBox_MinPrice_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            try
            {
                if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                {
                    if (currencyBox_MinPrice.Value > currencyBox_Price.Value)
                    {
                        currencyBox_MinPrice.Value = (decimal)currencyBox_MinPrice.Tag;
                        MessageBox.Show(ResManager.GetString(ResourceMessage.PriceMinGreaterSuggest), ResManager.DefaultMessageCaption);
                    }
                    else
                    {
                        ((Ps_Stores_ProductsItem)CurrentProduct.StoresProduct[0]).MinSalePrice = currencyBox_MinPrice.Value;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires when the business address book closes; the vendor is applied only when that screen
        /// is the sender and an item was selected.
        /// </summary>
        private void vendors_Closed(object sender, EventArgs e)
        {
            WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen screen = sender as WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen;
            if (screen != null && screen.SelectedItem != null)
            {
                Vendor_OnSelectBusinessEvent(screen.SelectedItem);
            }
        }

        /// <summary>
        /// Skipped in the designer, where the product and configuration are not available.
        /// </summary>
        private void ProductEditor_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            dgSuggestItems.Error += dgSuggestItems_Error;
            ActiveControl = txtShortName;
            suggestItemDesription1.ShowLegend(false);

            // SetPermissions runs through Invoke, so it completes before the tab selection and
            // visibility steps below.
            Invoke(new ThreadStart(this.SetPermissions));

            txtReferenceNum.Visible = lblReferenceNum.Visible = CanViewReferenceNumber();

            // Opens on the tab that matches the editor mode, but only if that tab's flag is set in
            // VisiblePages; otherwise the default tab stays selected.
            switch (_ProductManagerMode)
            {
                case ExtendedProductManagerMode.SuggestedOrderingEditingMode:
                    if ((VisiblePages & PageType.InventoryLevel) > 0)
                    {
                        tabControl1.SelectedTab = tabPage_InventoryLevel;
                    }
                    break;
                case ExtendedProductManagerMode.SuggestedItemsEditingMode:
                    if ((VisiblePages & PageType.SuggestItems) > 0)
                    {
                        tabControl1.SelectedTab = tabPage_SuggestItems;
                    }
                    break;
                case ExtendedProductManagerMode.ReturnPolicyMode:
                    if ((VisiblePages & PageType.ReturnPolicy) > 0)
                    {
                        tabControl1.SelectedTab = tabPage_ReturnPolicy;
                    }
                    break;
            }

            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(dgFeatures);

            CurrentProduct.AcceptChanges();
            // The trade-in page is shown only for system category 1 and only when trade-in access
            // is fully granted.
            bool tradeInPageVisible = CurrentProduct.SystemCategory == 1 && IsTradeInAccessAllowed;
            SetTradeInPageVisible(tradeInPageVisible);

            // The minimum-price box, its label and the MinSalePrice columns in both stores grid
            // bands are hidden in NewDiscountMode, matching the validation handlers that skip
            // minimum checks in that mode. The discount columns of the suggest-items grid are
            // hidden in the same mode.
            label9.Visible = currencyBox_MinPrice.Visible =
                !(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");

            dgStores.DisplayLayout.Bands[0].Columns["MinSalePrice"].Hidden =
                (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");

            dgSuggestItems.DisplayLayout.Bands[0].Columns["MaxDiscWithOutPlan"].Hidden =
                dgSuggestItems.DisplayLayout.Bands[0].Columns["MaxDiscWithPlan"].Hidden =
                    (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");

            dgStores.DisplayLayout.Bands[1].Columns["MinSalePrice"].Hidden =
                (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");
        }

        /// <summary>
        /// Makes each grid read-only when the user lacks full modify rights for it. Without
        /// trade-in view access, the trade-in tab is removed from the tab control outright, not
        /// just hidden.
        /// </summary>
        private void SetPermissions()
        {
            if (IsSerialItemOptionsAccessReadOnly)
            {
                SetReadOnlyForGrid(dgSerialInfo);
            }

            if (IsSuggestItemsAccessReadOnly)
            {
                SetReadOnlyForGrid(dgSuggestItems);
            }

            if (IsUPCAliasesAccessReadOnly)
            {
                SetReadOnlyForGrid(dgUPCAliases);
            }

            if (IsVendorsAccessReadOnly)
            {
                SetReadOnlyForGrid(dgVendors);
            }

            if (IsFeaturesAccessReadOnly)
            {
                SetReadOnlyForGrid(dgFeatures);
            }

            if (!IsTradeInEditAllowed)
            {
                SetReadOnlyForGrid(grTradeInValues);
            }

            if (!IsTradeInAccessAllowed)
            {
                tabControl1.TabPages.Remove(tabPage_TradeIn);
            }

            chkPolicyActive.Enabled = IsReturnPolicyEditAllowed;
        }

        /// <summary>
        /// Locks a grid against adding, deleting and updating at layout level, then repeats the
        /// add-new lock on every band and makes every column non-editable.
        /// </summary>
        private static void SetReadOnlyForGrid(UltraGrid grid)
        {
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

            foreach (UltraGridBand dg in grid.DisplayLayout.Bands)
            {
                dg.Override.AllowAddNew = AllowAddNew.No;
                foreach (UltraGridColumn dgCol in dg.Columns)
                {
                    dgCol.CellActivation = Activation.NoEdit;
                    // Edit-button columns become plain edit columns, so they show no cell button.
                    if (dgCol.Style == ColumnStyle.EditButton)
                    {
                        dgCol.Style = ColumnStyle.Edit;
                    }
                }
            }
        }

        /// <summary>
        /// The read-only checks below count any permission level short of Full as read-only. The
        /// allowed checks further down likewise need Full.
        /// </summary>
        private bool IsSerialItemOptionsAccessReadOnly => WirelessClient.ApplicationClient.ItemPermission(signatureSerialItemOptionsModify) != Accessible.Full;

        private bool IsUPCAliasesAccessReadOnly => WirelessClient.ApplicationClient.ItemPermission(signatureUPCAliasesModify) != Accessible.Full;

        private bool IsVendorsAccessReadOnly => WirelessClient.ApplicationClient.ItemPermission(signatureVendorsModify) != Accessible.Full;

        private bool IsSuggestItemsAccessReadOnly => WirelessClient.ApplicationClient.ItemPermission(signatureSuggestItemsModify) != Accessible.Full;

        private bool IsFeaturesAccessReadOnly => WirelessClient.ApplicationClient.ItemPermission(signatureFeaturesModify) != Accessible.Full;

        private bool IsTradeInAccessAllowed => WirelessClient.ApplicationClient.ItemPermission(signatureTradeInValues) == Accessible.Full;

        private bool IsTradeInEditAllowed => WirelessClient.ApplicationClient.ItemPermission(signatureTradeInValuesModify) == Accessible.Full;

        private bool IsReturnPolicyEditAllowed =>
            WirelessClient.ApplicationClient.ItemPermission(signatureReturnPolicyModify) == Accessible.Full;

        /// <summary>
        /// Vendor deletion likewise requires full permission for its own signature.
        /// </summary>
        private bool CanDeleteVendor => WirelessClient.ApplicationClient.ItemPermission(signature_Delete_Vendor) == Accessible.Full;

        #region Activate

        /// <summary>
        /// Entering either grid moves to its first row, so a row is active as soon as the grid gets
        /// focus.
        /// </summary>
        private void dgStores_Enter(object sender, EventArgs e)
        {
            dgStores.PerformAction(UltraGridAction.FirstRowInGrid);
        }

        private void ultraGrid_Carriers_Enter(object sender, EventArgs e)
        {
            ultraGrid_Carriers.PerformAction(UltraGridAction.FirstRowInGrid);
        }

        /// <summary>
        /// Leaving the carriers grid deactivates its active cell, which ends any edit in progress
        /// there.
        /// </summary>
        private void ultraGrid_Carriers_Leave(object sender, EventArgs e)
        {
            ultraGrid_Carriers.PerformAction(UltraGridAction.DeactivateCell);
        }

        /// <summary>
        /// When the form is reactivated while an editor inside the carriers grid had focus, focus
        /// is passed to the stores grid and back to the carriers grid, and then the editor control
        /// is made active again.
        /// </summary>
        private void ProductEditor_Activated(object sender, EventArgs e)
        {
            if (ActiveControl != null)
            {
                if (ActiveControl.Parent == ultraGrid_Carriers)
                {
                    Control c = ActiveControl;
                    dgStores.Focus();
                    ultraGrid_Carriers.Focus();
                    ActiveControl = c;
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the selected category's name and ID into the product; the cast expects
        /// Ps_CategoriesItem entries in the list.
        /// </summary>
        private void cbxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentProduct.CategoryName = ((Ps_CategoriesItem)cbxCategories.SelectedItem).CategoryName;
            CurrentProduct.CategoryCode = ((Ps_CategoriesItem)cbxCategories.SelectedItem).ID;
        }

        private void cbxOfferBookCat_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        private bool CheckAvailableUPC()
        {
            return true;
        }


        private void btnDeleteAlias_Click(object sender, EventArgs e)
        {

        }

    }
    #endregion

}
