/*
 * Reconfigures the product manager grid and toolbar whenever the user picks a working mode in the
 * mode combo box, and handles row selection in the grid. The combo handler first guards unsaved
 * edits in the grid's data source: it asks the user, may save, and can put the combo back to its
 * previous mode. It then resets the card panels and filters, and sets the toolbar through
 * SetToolbarToolsVisibility and SetToolState. Last, it hides every grid column and shows only
 * those the new mode needs. The shared currentMode field drives both this layout and the click
 * handling in dgProducts_Click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using BorderStyle = Infragistics.Win.UIElementBorderStyle;

using BusinessBase;


using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;


using WirelessClient;

using Cursor = System.Windows.Forms.Cursor;
using Stream = System.IO.Stream;
using System.ComponentModel.Composition;

namespace MelreVex.Manage.Product
{
    public partial class ProductManager : MelreVex.Wireless.Client.Common.Forms.ModalForm, ISearchPage
    {
        // Set visibility and state for toolbar tools considering change of working mode
        private void SetToolbarToolsVisibility(ExtendedProductManagerMode mode)
        {
            // Each tool is first hidden but left enabled, so a tool the mode's case does not name
            // stays hidden. In StandardMode, for example, Save and Clear are never named, so they
            // remain hidden.
            foreach (ToolBase tool in toolbarManager.Tools)
            {
                SetToolState(tool.Key, false, true);
            }

            // There is no default branch, so any mode not listed here leaves every tool hidden.
            switch (mode)
            {
                case ExtendedProductManagerMode.StandardMode:

                    // New, Delete and Stock are always shown in this mode but are only enabled
                    // when the user holds full access to the matching signature; Edit is always
                    // shown and enabled.
                    SetToolState("New", true, ApplicationClient.ItemPermission(signatureAddProduct) == wscommon.Accessible.fullAccess);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, ApplicationClient.ItemPermission(signatureDeleteProduct) == wscommon.Accessible.fullAccess);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);

                    break;

                case ExtendedProductManagerMode.TaxEditMode:

                    // Tax editing keeps the standard tools and adds SetValue and the select tools;
                    // the next lines explicitly hide and disable Save and Clear.
                    SetToolState("New", true, ApplicationClient.ItemPermission(signatureAddProduct) == wscommon.Accessible.fullAccess);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, ApplicationClient.ItemPermission(signatureDeleteProduct) == wscommon.Accessible.fullAccess);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission(signatureModifyProduct) == wscommon.Accessible.fullAccess);
                    // Save and Clear are hidden and disabled here, so tax edits go through
                    // SetValue instead.
                    SetToolState("Save", false, false);
                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);
                    SetToolState("Clear", false, false);

                    break;

                case ExtendedProductManagerMode.PriceEditingMode:

                    // New and Delete stay visible but disabled while prices are being edited, so
                    // rows cannot be added or removed mid-edit.
                    SetToolState("New", true, false);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, false);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    // visibility for SetValue tool
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission(signatureModifyProduct) == wscommon.Accessible.fullAccess);
                    // Save and Clear are shown and enabled only in the editing modes that name
                    // them.
                    SetToolState("Save", true, true);
                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);
                    SetToolState("Clear", true, true);

                    break;

                case ExtendedProductManagerMode.FeatureEditingMode:

                    // Feature editing never names Save or Clear, so both stay hidden from the
                    // reset loop above.
                    SetToolState("New", true, false);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, false);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    // visibility for SetValue tool
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission("M008A002S001F010G001") == wscommon.Accessible.fullAccess);
                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);


                    break;

                case ExtendedProductManagerMode.SuggestedOrderingEditingMode:

                    // Unlike feature editing, this mode shows Clear but still leaves Save hidden.
                    SetToolState("New", true, false);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, false);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    // visibility for SetValue tool
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission("M008A002S001F008") == wscommon.Accessible.fullAccess);
                    
                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);
                    SetToolState("Clear", true, true);

                    break;

                case ExtendedProductManagerMode.SuggestedItemsEditingMode:

                    // Same tool set as feature editing, with its own SetValue signature.
                    SetToolState("New", true, false);
                    SetToolState("Edit", true, true);
                    SetToolState("Delete", true, false);
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    // visibility for SetValue tool
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission("M008A002S001F007G001") == wscommon.Accessible.fullAccess);

                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);

                    break;

                case ExtendedProductManagerMode.ReturnPolicyMode:

                    // Return policy mode shows Save and Clear like price editing, and keeps New
                    // and Delete visible but disabled.
                    SetToolState("New", true, false);
                    SetToolState("Edit", true, true);
                    // Return policy mode turns on Stock and SetValue according to user permissions.
                    SetToolState("Stock", true, ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess);
                    SetToolState("Save", true, true);
                    SetToolState("SetValue", true, ApplicationClient.ItemPermission(signatureModifyProduct) == wscommon.Accessible.fullAccess);
                    SetToolState("SelectAll", true, true);
                    SetToolState("UnSelectAll", true, true);
                    SetToolState("Delete", true, false);
                    SetToolState("Clear", true, true);

                    break;
            }
        }

        /// <summary>
        /// Sets both flags on one toolbar tool by key.
        /// </summary>
        private void SetToolState(string Key, bool isVisible, bool isEnable)
        {
            // Keys missing from the toolbar are skipped without error, so a mode may name a tool
            // that is absent.
            if (toolbarManager.Tools.Exists(Key))
            {
                toolbarManager.Tools[Key].SharedProps.Visible = isVisible;
                toolbarManager.Tools[Key].SharedProps.Enabled = isEnable;
            }
        }

        private void uceMode_ValueChanged(object sender, EventArgs e)
        {
            // The old mode is kept both for reverting when the user cancels and for the transition
            // checks further down.
            ExtendedProductManagerMode prev = currentMode;

            // Change tools layout and visibility according current edit mode

            currentMode = (ExtendedProductManagerMode)uceMode.Value;

            // Implement SetValue tool (extended batch update)
            // Check for unsaved changes and return this combo box value to its previous state
            if (dgProducts.DataSource != null && ((FLCollection)dgProducts.DataSource).GetChanges() != null)
            {
                // RevokeChanges stays true when the mode switch should go ahead: after a
                // successful save, or when the user answers No. It turns false when the user
                // cancels or the save fails.
                bool RevokeChanges = true;
                // A modal Yes/No/Cancel prompt. Each answer decides whether the switch continues
                // or the combo goes back to the old mode.
                switch (MessageBox.Show(ResManager.GetString(ResourceMessage.msgConfirmSave), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // The save handler is called directly, and its result is read from
                        // _ChangesSaved afterwards. A false value undoes the mode change.
                        btnExtendedSave_Click(btnExtendedSave, new EventArgs());
                        if (!_ChangesSaved)
                        {
                            RevokeChanges = false;
                        }
                        break;
                    case DialogResult.No:
                        // Answering No restores the scroll position and lets the switch continue.
                        RestoreScroll();
                        break;

                    case DialogResult.Cancel:
                        RevokeChanges = false;
                        break;
                }
                if (!RevokeChanges)
                {
                    // The handler is detached while the old value is written back, so the
                    // assignment does not re-enter this method and prompt again.
                    uceMode.ValueChanged -= uceMode_ValueChanged;
                    uceMode.Value = prev;
                    uceMode.ValueChanged += uceMode_ValueChanged;
                    // currentMode was assigned before the check, so it is put back as well.
                    currentMode = prev;
                    return;
                }
            }


            // The type selector and its label are only shown in suggested ordering mode.
            this.lblType.Visible = this.uceType.Visible = currentMode == ExtendedProductManagerMode.SuggestedOrderingEditingMode;

			// Add "Return policy" flag and settings
            ChangeUIStateDueReturnPolicyMode();

            // Reset visible cards in both click directions
            if (prev != currentMode)
            {
                // This block runs only on a real change of mode. Reselecting the same mode keeps
                // the current card state and filters. Going back to StandardMode simulates a click
                // on lblHide if it is showing. Leaving StandardMode simulates a click on lblShow.
                if (currentMode == ExtendedProductManagerMode.StandardMode && lblHide.Visible)
                    lblHide_Click(lblHide, new EventArgs());
                if (prev == ExtendedProductManagerMode.StandardMode && lblShow.Visible)
                    lblShow_Click(lblShow, new EventArgs());
                
                // Clearing the filters can change how many rows are visible, so the row count
                // label is refreshed right after.
                dgProducts.Rows.ColumnFilters.ClearAllFilters();
                UpdateRowCountLabel();
            }

            // The toolbar is set only after the unsaved-changes check. A cancelled switch returns
            // earlier and leaves the toolbar matching the previous mode.
            SetToolbarToolsVisibility(currentMode);            

            // Every band-0 column is hidden first. The common identifying columns are shown next,
            // and each mode case adds its own.
            foreach (UltraGridColumn c in dgProducts.DisplayLayout.Bands[0].Columns)
            {
                SetColumnVisible(c.Key, false, false);
            }
            SetColumnVisible("ID", true, true, 1);
            SetColumnVisible("UPC", true, true, 2);
            SetColumnVisible("ShortDescription", true, true, 3);

            SetColumnVisible("DepartmentName", true, true, 4);
            SetColumnVisible("CategoryName", true, true, 5);

            // InventoryType is laid out but kept hidden in every mode.
            SetColumnVisible("InventoryType", false, true, 6);
            SetColumnVisible("SystemCategory", true, true, 7);
            SetColumnVisible("Active", true, true, 23);

            // Every non-standard case below shows the IsSelected column, so the select-all box
            // appears exactly when there is something to tick.
            uceSelectAll.Visible = (currentMode != ExtendedProductManagerMode.StandardMode);

            // The store selector is shown by default, and only the tax edit case hides it again.
            lblLocation.Visible = true;
            dictionaryStores.Visible = true;

            switch (currentMode)
            {
                case ExtendedProductManagerMode.StandardMode:

                    this.Text = GetLocalizedString("FormText_Default");
                    // StandardMode is view-only: the price columns are shown but locked, and the
                    // grid itself refuses updates.
                    SetColumnVisible("RetailSalePrice", true, true, 8);

                    // The unboxing cast requires the configuration parameter to be a boxed bool.
                    // MinSalePrice is shown only when the new discount mode is off.
                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", true, true, 9);
                    }

                    // Without full access to this signature, Cost stays hidden from the reset loop
                    // above.
                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", true, true, 10);

                    SetColumnVisible("Taxable", true, true, 11);

                    SetColumnVisible("TaxShortName", true, true, 12);

                    // Quantity follows the same stock permission that enables the Stock tool.
                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", true, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    SetColumnEditable(false, "RetailSalePrice");
                    SetColumnEditable(false, "Cost");

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        SetColumnEditable(false, "MinSalePrice");
                    
                    // Turning off updates and making a click select the row keep the grid
                    // read-only in this mode.
                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                    break;

                // Implement SetValue tool (extended batch update)
                case ExtendedProductManagerMode.TaxEditMode:

					// Make Store combo box unvisible for Tax edit mode
                    lblLocation.Visible = false;
                    dictionaryStores.Visible = false;

                    // Tax editing keeps the default title and the standard price columns.
                    // IsSelected becomes editable so rows can be ticked for SetValue.
                    this.Text = GetLocalizedString("FormText_Default");
                    // Implement SetValue (extended) tool for Tax edit mode
                    SetColumnVisible("IsSelected", true, true, 0);
                    // IsSelected is the only column this case makes editable; the price and cost
                    // columns are locked below.
                    SetColumnEditable(true, "IsSelected");
                    SetColumnVisible("RetailSalePrice", true, true, 8);

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", true, true, 9);
                    }

                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", true, true, 10);

                    SetColumnVisible("Taxable", true, true, 11);

                    SetColumnVisible("TaxShortName", true, true, 12);

                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", true, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    SetColumnEditable(false, "RetailSalePrice");
                    SetColumnEditable(false, "Cost");

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                        SetColumnEditable(false, "MinSalePrice");

                    // Unlike StandardMode, the grid accepts updates and a click enters edit mode,
                    // which the IsSelected checkboxes need.
                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    break;

                // Implement retail price and costs upgrade procedure in Products
                case ExtendedProductManagerMode.PriceEditingMode:

                    // Price editing switches to the update-mode title and makes the three price
                    // columns editable in place.
                    this.Text = GetLocalizedString("FormText_UpdateMode");
                    // "Is selected" column
                    SetColumnVisible("IsSelected", true, true, 0);
                    SetColumnEditable(true, "IsSelected");
                    SetColumnVisible("RetailSalePrice", true, true, 8);

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", true, true, 9);
                    }

                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", true, true, 10);

                    // hide Taxable column, it is not needed for product upgrade
                    SetColumnVisible("Taxable", false, true, 11);

                    // hide TaxShortName column, it is not needed for product upgrade
                    SetColumnVisible("TaxShortName", false, true, 12);

                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", true, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    // MinSalePrice is made editable even when the discount-mode flag kept it
                    // hidden above.
                    SetColumnEditable(true, "RetailSalePrice");
                    SetColumnEditable(true, "Cost");
                    SetColumnEditable(true, "MinSalePrice");

                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    break;

					// Implement Suggested Ordering group
                case ExtendedProductManagerMode.SuggestedOrderingEditingMode:                  
                    // Suggested ordering hides the price, cost and quantity columns and shows the
                    // ordering settings in slots 15 to 19.
                    this.Text = GetLocalizedString("FormText_UpdateMode");
                    // Set columns for new Suggested Ordering card
                    SetColumnVisible("RetailSalePrice", false, true, 8);

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", false, true, 9);
                    }

                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", false, true, 10);

                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", false, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    // Extend Product manager columns for new suggested ordering settings
                    SetColumnVisible("RestockLevel", true, true, 15);
                    SetColumnVisible("ReorderPoint", true, true, 16);
                    SetColumnVisible("SOSCalcType", true, true, 17);
                    SetColumnVisible("Supplier", true, true, 18);
                    SetColumnVisible("ScheduleOrderingType", true, true, 19);
                    // MinQuantity is passed -1 and kept hidden.
                    SetColumnVisible("MinQuantity", false, true, -1);

                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    // As in the other editing modes, IsSelected is the only column made editable
                    // here; the price columns stay locked.
                    SetColumnVisible("IsSelected", true, true, 0);
                    SetColumnEditable(true, "IsSelected");

                    SetColumnEditable(false, "RetailSalePrice");
                    SetColumnEditable(false, "Cost");
                    SetColumnEditable(false, "MinSalePrice");

                    break;

                case ExtendedProductManagerMode.FeatureEditingMode:

                    // Feature editing hides the same price and stock columns as suggested ordering
                    // but adds no columns of its own.
                    this.Text = GetLocalizedString("FormText_UpdateMode");

                    SetColumnVisible("RetailSalePrice", false, true, 8);

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", false, true, 9);
                    }

                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", false, true, 10);

                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", false, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    // The grid accepts edits so the IsSelected checkboxes can be toggled.
                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    SetColumnVisible("IsSelected", true, true, 0);
                    SetColumnEditable(true, "IsSelected");

                    SetColumnEditable(false, "RetailSalePrice");
                    SetColumnEditable(false, "Cost");
                    SetColumnEditable(false, "MinSalePrice");

                    break;

                case ExtendedProductManagerMode.SuggestedItemsEditingMode:

                    // This layout is the same as feature editing; only the toolbar signature
                    // differs.
                    this.Text = GetLocalizedString("FormText_UpdateMode");

                    SetColumnVisible("RetailSalePrice", false, true, 8);

                    if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        SetColumnVisible("MinSalePrice", false, true, 9);
                    }

                    if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Cost", false, true, 10);

                    if (ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess)
                        SetColumnVisible("Quantity", false, true, 13);

                    SetColumnVisible("CompanyQty", false, true, 14);

                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    SetColumnVisible("IsSelected", true, true, 0);
                    SetColumnEditable(true, "IsSelected");

                    SetColumnEditable(false, "RetailSalePrice");
                    SetColumnEditable(false, "Cost");
                    SetColumnEditable(false, "MinSalePrice");

                    break;

				// Add return policy mode to product manager
                case ExtendedProductManagerMode.ReturnPolicyMode:

					// Reset inapplicable columns in Return policy card
                    this.dgProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    // This case never sets the window title, so the title from the previous mode
                    // stays in place.
                    this.dgProducts.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;

                    SetColumnVisible("IsSelected", true, false, 0);
                    SetColumnEditable(true, "IsSelected");

                    SetColumnVisible("IsSelected", true, false, 0);
                    // Active, shown for every mode above, is hidden again here. Features is hidden
                    // too.
                    SetColumnVisible("Active", false, true);
                    SetColumnVisible("Features", false, true);

                    SetColumnVisible("RetailSalePrice", true, false);
                    SetColumnVisible("Cost", true, false);
                    // Quantity is shown only with full stock access. These calls pass no position
                    // argument.
                    SetColumnVisible("Quantity", ApplicationClient.ItemPermission(signatureViewStock) == wscommon.Accessible.fullAccess, false);

                    // The return policy flag and period columns are shown only in this mode.
                    SetColumnVisible("IsReturnPolicyActive", true, false);
                    SetColumnVisible("ReturnPolicyPeriod", true, true);

                    break;
            }

            // Arrange visibility and position of the rest columns

            SetColumnVisible("Manufacturer", false, true, 20);
            // These trailing columns are hidden in every mode, after the mode-specific layout.
            SetColumnVisible("FullDescription", false, true, 21);
            SetColumnVisible("IsEOL", false, true, 22);
            SetColumnVisible("IsCOGSPercent", false, false, 25);
            SetColumnVisible("COGSPercent", false, false, 26);

            // This runs for every mode, after all the SetColumnVisible calls, and puts
            // ScheduleOrderingType at header position 17. In suggested ordering it replaces the 19
            // given above.
            this.dgProducts.DisplayLayout.Bands[0].Columns["ScheduleOrderingType"].Header.VisiblePosition = 17;            
        }

        /// <summary>
        /// Sends the message through TransportFacade with a null second argument and returns the
        /// server's reply string.
        /// </summary>
        private string SendToServer(string messagetoserver)
        {
            return TransportFacade.CallSendToServer(messagetoserver, null);
        }

        private void dgProducts_Click(object sender, EventArgs e)
        {
            // Clicks outside any cell, such as on headers or empty grid space, leave the selection
            // alone.
            if (this.dgProducts.ActiveCell == null)
                return;

            // Clicks in the filter row are ignored so filtering does not change which row is
            // selected.
            if (dgProducts.ActiveCell != null && dgProducts.ActiveCell.Row.IsFilterRow)
                return;

            if (dgProducts.ActiveCell != null)
            {
                // Clicks on checkbox cells, and on the editable price cells in price editing, only
                // edit the cell. The row selection is left as it is.
                if (dgProducts.ActiveCell.Column.Key == "IsSelected" ||
                    (this.currentMode == ExtendedProductManagerMode.PriceEditingMode &&
                        (dgProducts.ActiveCell.Column.Key == "Cost" ||
                        dgProducts.ActiveCell.Column.Key == "MinSalePrice" ||
                        dgProducts.ActiveCell.Column.Key == "RetailSalePrice")))
                    return;
            }
            
            // set current row to be SELECTED if it's not selected already
            if (! dgProducts.Selected.Rows.Contains(dgProducts.ActiveCell.Row))
            {
                // need to unselect other selected rows
                dgProducts.Selected.Rows.Clear();
                // If rows 3 and 5 are selected and the user clicks a cell in row 7, only row 7
                // ends up selected. Clicking a cell in row 5 leaves both rows selected.
                dgProducts.Selected.Rows.Add(dgProducts.ActiveCell.Row);
            }
        }

        private void uceSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each row's IsSelected cell is written and committed one row at a time. Rows hidden
            // by a filter are not ticked; unticking clears every row.
            if (dgProducts.DataSource != null && dgProducts.Rows.Count != 0)
            {
                // With 10 rows and 3 filtered out, ticking marks 7 rows and unticking clears all
                // 10. Each row.Update() commits that row's edit to the data source before the next
                // row is changed.
                foreach (UltraGridRow row in dgProducts.Rows)
                {
                    if (uceSelectAll.Checked && row.IsFilteredOut)
                        continue;
                    row.Cells["IsSelected"].Value = uceSelectAll.Checked;
                    row.Update();
                }
            }
        }
    }
}
