/*
 * Backs the vendor, trade-in, inventory-level and serial-number tabs of the product editor,
 * working on CurrentProduct and the grids bound to its collections. Vendor rows are picked through
 * a business address book dialog, and RemoveInvalidVendors runs after most grid events to drop
 * rows that still have no VendorID. Trade-in values are fetched once into dt_TradeInValues and
 * later sent back as changed rows only. OnInventoryTypeChanged runs on the UI thread each time the
 * inventory type changes; it rebuilds the visible pages and the Accounting tab, and it seeds
 * default serial rows for serial-tracked products. Serial grid handlers lock cells and check
 * values based on each row's IsPrimary and Active flags.
 */
using System;
using System.Collections;
using System.ComponentModel;using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Business.Entities.Product;
using ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct;
using WirelessClient.Manage.Businesses.BusinessAddressBook;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Localization;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.Documents.UI.Core;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : WirelessClient.CWirelessBaseEditDetailsForm, IWirelessForm
    {
        /// <summary>
        /// Removes vendor rows whose VendorID is still DBNull.Value, but keeps the row the user is
        /// on when it is the last row. When the grid allows no new rows, it does nothing.
        /// </summary>
        private void RemoveInvalidVendors()
        {
            if (dgVendors.DisplayLayout.Override.AllowAddNew == Infragistics.Win.UltraWinGrid.AllowAddNew.No ||
                dgVendors.DisplayLayout.Bands[0].Override.AllowAddNew == Infragistics.Win.UltraWinGrid.AllowAddNew.No)
            {
                return;
            }

            ArrayList removeList = new ArrayList();
            bool lastRow = false;
            // lastRow is set when the active row is not the last row and every row is visible, or
            // when the grid does not hold focus. In those cases AddEmptyVendor runs once the
            // cleanup is done.
            if (dgVendors.ActiveRow != null && dgVendors.ActiveRow.Index != dgVendors.Rows.Count - 1 && dgVendors.Rows.Count == dgVendors.Rows.VisibleRowCount ||
                !dgVendors.ContainsFocus)
            {
                //Special case when you click at the grid directly
                lastRow = true;
            }
            foreach (ProductVendor vendor in CurrentProduct.Vendors)
            {
                if (vendor.VendorID == DBNull.Value)
                {
                    removeList.Add(vendor);
                }
            }
            // The last row is the one being typed into, so it is left in place even though it has
            // no vendor yet.
            if (dgVendors.ActiveRow != null && dgVendors.ActiveRow.Index == dgVendors.Rows.Count - 1)
            {
                object listobject = dgVendors.ActiveRow.ListObject;
                if (removeList.Contains(listobject))
                {
                    removeList.Remove(listobject);
                }
            }
            // Removal happens in a second pass because the first pass is still enumerating
            // CurrentProduct.Vendors, and changing a collection while enumerating it is not
            // allowed.
            foreach (ProductVendor vendor in removeList)
            {
                CurrentProduct.Vendors.RemoveItem(vendor);
            }
            if (lastRow)
            {
                AddEmptyVendor();
            }
        }

        /// <summary>
        /// Clears IsPrimary on every vendor except the one bound to the given cell's row. The
        /// chosen vendor's own flag is left for the grid to set.
        /// </summary>
        private void ProcessPrimaryVendorSelected(Infragistics.Win.UltraWinGrid.UltraGridCell primaryCell)
        {
            this.SuspendLayout();
            foreach (ProductVendor vendorRecord in CurrentProduct.Vendors)
            {
                if (vendorRecord != primaryCell.Row.ListObject)
                {
                    vendorRecord.IsPrimary = false;
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Any bad value typed into a vendor cell is thrown away: the old value comes back, the
        /// cell stays in edit mode, and the grid raises no error event of its own.
        /// </summary>
        private void dgVendors_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;

        }
        /// <summary>
        /// Does nothing when the grid is disabled or has no active row. Otherwise the vendor is
        /// deleted from the collection first, blank rows are cleaned up, and then the grid's
        /// DeleteRows action runs.
        /// </summary>
        private void btnDeleteVendor_Click(object sender, EventArgs e)
        {
            if (!dgVendors.Enabled || null == dgVendors.ActiveRow)
            {
                return;
            }
            CurrentProduct.Vendors.DeleteItem(dgVendors.ActiveRow.ListObject as ProductVendor);
            RemoveInvalidVendors();
            dgVendors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DeleteRows);
        }
        private void dgVendors_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Fires only for the IsPrimary column, and only when the cell's Value reads false at
            // the time of the change.
            if (e.Cell.Column.Key == "IsPrimary" && !(bool)e.Cell.Value)
            {
                //User unselected primary vendor manualy
                ProcessPrimaryVendorSelected(e.Cell);
            }
        }

        /// <summary>
        /// Closed handler for the address book opened by dgVendors_ClickCellButton. That method
        /// stores the row being edited in _selectedProductVendor before the dialog opens. When a
        /// business was picked, its BAN and ShortName are copied onto that vendor.
        /// </summary>
        private void product_vendors_closed(object sender, EventArgs e)
        {
            BusinessAddressBookScreen businessVendorScreen = sender as BusinessAddressBookScreen;
            if (_selectedProductVendor != null
                && businessVendorScreen != null
                && businessVendorScreen.SelectedItem != null)
            {
                foreach (ProductVendor vendor in CurrentProduct.Vendors)
                {
                    // Rejects a BAN that another vendor row already holds. The row being edited is
                    // skipped, so picking the same business for it again is allowed. This path
                    // returns early and does not run RemoveInvalidVendors.
                    if(vendor != _selectedProductVendor && vendor.VendorID != null && vendor.VendorID != DBNull.Value && (int)vendor.VendorID == (int)businessVendorScreen.SelectedItem["BAN"])
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.BusinessNibberAlreadyAdded), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _selectedProductVendor = null;
                        return;
                    }
                }
                _selectedProductVendor.VendorID = (int)businessVendorScreen.SelectedItem["BAN"];
                _selectedProductVendor.VendorName = (string)businessVendorScreen.SelectedItem["ShortName"];
            }
            // Cleared on every path, so a later close event without a new button click changes no
            // row.
            _selectedProductVendor = null;
            RemoveInvalidVendors();
        }

        private void dgVendors_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // If access to the address book is denied, the screen is disposed and nothing else
            // happens. Otherwise the row's vendor is remembered and the screen opens in select
            // mode, limited to vendor businesses.
            BusinessAddressBookScreen businessVendorsScreen = new BusinessAddressBookScreen(applicationClient);
            if (wscommon.Accessible.Allow != businessVendorsScreen.isAccessAllowed())
            {
                businessVendorsScreen.Dispose();
            }
            else
            {
                _selectedProductVendor = (ProductVendor)e.Cell.Row.ListObject;
                businessVendorsScreen.SetSelectMode();
                businessVendorsScreen.Closed += product_vendors_closed;
                businessVendorsScreen.SetBusinessType(BusinessType.Vendor, false);
                
                // An MDI child shows the screen through DoModal. A standalone editor shows it as
                // an owned dialog and disposes it after ShowDialog returns; by then the Closed
                // handler has already run.
                if (this.MdiParent != null)
                {
                    this.DoModal(businessVendorsScreen);
                }
                else
                {
                    businessVendorsScreen.MdiParent = null;
                    businessVendorsScreen.ShowDialog(this);
                    businessVendorsScreen.Dispose();
                }
            }            		
        }

        /// <summary>
        /// Both grid events below repeat the blank-vendor cleanup, so rows left empty are removed
        /// when the user leaves a cell or moves to another row.
        /// </summary>
        private void dgVendors_AfterExitEditMode(object sender, EventArgs e)
        {
            RemoveInvalidVendors();
        }

        private void dgVendors_AfterRowActivate(object sender, EventArgs e)
        {
            RemoveInvalidVendors();
        }

        /// <summary>
        /// Works on the columns of the bound trade-in table, so it must run after
        /// grTradeInValues.DataSource is set. The ID columns are hidden, and the grade name is
        /// read-only. The value column is shown as localized currency with a default of 0. The
        /// columns end up ordered Active, grade, value.
        /// </summary>
        private void InitTradeInGrid()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = grTradeInValues.DisplayLayout.Bands[0];
            band.Columns["ProductID"].Hidden = true;
            band.Columns["GradeCodeID"].Hidden = true;

            Infragistics.Win.UltraWinGrid.UltraGridColumn colGradeCode = band.Columns["GradeCodeName"];
            colGradeCode.Width = 160;
            colGradeCode.Header.Caption = GetLocalizedString("colTradeIn_GradeCode");
            colGradeCode.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            Infragistics.Win.UltraWinGrid.UltraGridColumn colTradeInValue = band.Columns["Value"];
            colTradeInValue.Header.Caption = GetLocalizedString("colTradeIn_Value");
            colTradeInValue.Format = Lhlp.LocalizeCurFormat("$#######0.00");
            colTradeInValue.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            colTradeInValue.DefaultCellValue = 0;
            colTradeInValue.NullText = Lhlp.LocalizeCurFormat("$0.00");

            Infragistics.Win.UltraWinGrid.UltraGridColumn colIsActive = band.Columns["IsActive"];
            colIsActive.Header.Caption = GetLocalizedString("colTradeIn_Active");
            colIsActive.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            colIsActive.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;

            colIsActive.Header.VisiblePosition = 0;
            colGradeCode.Header.VisiblePosition = 1;
            colTradeInValue.Header.VisiblePosition = 2;

            FormBase.SetGridStyle(grTradeInValues);
        }

        /// <summary>
        /// Loads the trade-in table at most once per editor, when dt_TradeInValues is still null.
        /// </summary>
        private void LoadTradeInValues()
        {
            if (dt_TradeInValues == null)
            {
                dt_TradeInValues = TransportFacade.GetProductManager().ServiceOperation<DataTable>(
                    (IProductManager o)=>
                    { return o.GetProductTradeInValues(CurrentProduct.ID); });

                grTradeInValues.DataSource = dt_TradeInValues;

                // Rows come back from the service marked as unchanged, so a later GetChanges
                // returns only the user's own edits.
                dt_TradeInValues.AcceptChanges();

                InitTradeInGrid();
            }
        }

        /// <summary>
        /// Sends only added, modified or deleted rows. GetChanges returns null when nothing
        /// changed, and in that case, or when the table was never loaded, no service call is made.
        /// </summary>
        private void SaveTradeInValues()
        {
            if (dt_TradeInValues != null)
            {
                DataTable changes = dt_TradeInValues.GetChanges();
                if (changes != null)
                {
                    TransportFacade.GetProductManager().ServiceOperation(
                        (IProductManager o)=>{ o.UpdateProductTradeInValues(CurrentProduct.ID, changes); });
                }
            }
        }
        /// <summary>
        /// Returns false only when the table is loaded, holds pending changes and
        /// IsTradeInEditAllowed is true. Every other case returns true.
        /// </summary>
        private bool TradeInValuesChanged()
        {
            if (dt_TradeInValues == null)
            {	return true;}

            // Pushes any cell still being edited into the DataTable; without this, an unfinished
            // edit would not appear in GetChanges.
            grTradeInValues.UpdateData();
            if (dt_TradeInValues.GetChanges() == null)
            {
                return true;
            }
            if (!IsTradeInEditAllowed)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Shows the trade-in tab just after the sales pricing tab. If that tab is absent, IndexOf
        /// gives -1, so nPos is 0 and trade-in goes first. The Contains checks keep the tab from
        /// being added twice or removed when it is not there.
        /// </summary>
        private void SetTradeInPageVisible(Boolean value)
        {
            if (value)
            {
                int nPos = tabControl1.TabPages.IndexOf(tabPage_SalesPricing) + 1;
                if( false == tabControl1.TabPages.Contains(tabPage_TradeIn) )
                { tabControl1.TabPages.Insert(nPos, tabPage_TradeIn); }
            }
            else
            {
                if( tabControl1.TabPages.Contains(tabPage_TradeIn))
                { tabControl1.TabPages.Remove(tabPage_TradeIn); }
            }
        }

        /// <summary>
        /// Linear search of the product's inventory level settings. It returns the first entry for
        /// the location, or null when that location has none of its own.
        /// </summary>
        private ProductInventoryLocation GetInventoryInfo(int locationID)
        {
            ProductInventoryLocation locationInfo = null;
            foreach (ProductInventoryLocation location in CurrentProduct.InventoryLevelsConfig)
            {
                if (location.LocationID == locationID)
                {
                    locationInfo = location;
                    break;
                }
            }
            return locationInfo;
        }

        /// <summary>
        /// Walks up from the node's parent and uses the nearest ancestor that has settings. It
        /// returns a new location object keyed to the node's own ID, with the ancestor's levels and
        /// schedules copied in. Returns null when no ancestor has settings. Node keys must parse as
        /// integers, or Convert.ToInt32 throws.
        /// </summary>
        private ProductInventoryLocation GetParentInventoryInfo(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            ProductInventoryLocation locationInfo = null;
            for (Infragistics.Win.UltraWinTree.UltraTreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                ProductInventoryLocation temp = GetInventoryInfo(Convert.ToInt32(parent.Key));
                if (temp != null)
                {
                    locationInfo = new ProductInventoryLocation(Convert.ToInt32(node.Key),
                        temp.ReorderPoint, temp.RestockLevel);
                    locationInfo.MinQuantity = temp.MinQuantity;
                    locationInfo.MontlySchedule = temp.MontlySchedule;
                    locationInfo.ReorderPointPeriod = temp.ReorderPointPeriod;
                    locationInfo.RestockLevelPeriod = temp.RestockLevelPeriod;
                    locationInfo.SalesTrendPeriod = temp.SalesTrendPeriod;
                    locationInfo.ScheduleOrderingType = temp.ScheduleOrderingType;
                    locationInfo.SOSCalcType = temp.SOSCalcType;
                    locationInfo.Supplier = temp.Supplier;
                    locationInfo.WeeklySchedule = temp.WeeklySchedule;
                    break;
                }
            }
            return locationInfo;
        }

        /// <summary>
        /// Saves the selected inventory type on the product, then rebuilds the page set and the
        /// Accounting tab and raises ProductInventoryChanged. Any exception in those steps is
        /// written to the log and is not passed on.
        /// </summary>
        private void OnInventoryTypeChanged()
        {
            if (cbxIntentoryType.SelectedItem != null)
            {
                CurrentProduct.InventoryType = ((ComboboxItem)this.cbxIntentoryType.SelectedItem).ID;
            }

            try
            {
                if (fChangeInventory)
                {
                    RefreshCost(chkCOGS);
                }

                // For physical products and supplies, every page type is shown; the inventory
                // level page is left out only when the service inventory type is selected.
                // Multilingual pages are added for a database language other than en-US, and
                // Photos and Symmary are added when file hosting is on.
                if (SystemCategoryID.PhysicalProduct == (SystemCategoryID)cbxSystemCategory.SelectedValue ||
                     SystemCategoryID.Supply == (SystemCategoryID)cbxSystemCategory.SelectedValue)
                {
                    if (cbxIntentoryType.SelectedItem != comboInventoryTypeService)
                    {
                        VisiblePages = 
                            PageType.Detail |PageType.SalePricingFull | PageType.InventoryLevel |
                            PageType.SuggestItems | PageType.UPCAliases | PageType.Vendors |
                            PageType.ReturnPolicy | PageType.Accounting;
                    }
                    else
                    {
                        VisiblePages =
                            PageType.Detail | PageType.SalePricingFull |
                            PageType.SuggestItems | PageType.UPCAliases | PageType.Vendors | PageType.ReturnPolicy | PageType.Accounting;
                    }

                    if ("en-US" != WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.Code)
                    {
                        VisiblePages |= PageType.MultilingualSupport;
                    }
                    if (_isFileHostingEnabled)
                    {
                        VisiblePages |= PageType.Photos;
                        VisiblePages |= PageType.Symmary;
                    }
                }
                if (((int)MelreVex.Wireless.Business.Entities.Product.ProductInventoryType.Serial) == CurrentProduct.InventoryType)
                {
                    VisiblePages |= PageType.SerialItemOption;

                    // if no serials prepare serial info
                    if (CurrentProduct.Serials.Count == 0)
                    {
                        PrepareEmptySerialInfoGridView();

                        CurrentProduct.Serials.AcceptChanges();

                        var _defaultSerialInfo = (ProductSerialInfo)CurrentProduct.Serials[0];
                        _defaultSerialInfo.ProductID = new ForeignKey(CurrentProduct);
                        _defaultSerialInfo.MinLength = 1;
                        _defaultSerialInfo.MaxLength = 30;
                        _defaultSerialInfo.Type = (short)SerialType.AlphaNumeric;
                        _defaultSerialInfo.Number = (int)SerialNumberType.Primary;
                        _defaultSerialInfo.IsUnique = true;
                        _defaultSerialInfo.IsRequired = true;
                        _defaultSerialInfo.IsPrimary = true;
                        _defaultSerialInfo.Active = true;
                        _defaultSerialInfo.Label = ( Extension == null ) ? "Phone Serial #" : Extension.GetString( NewProductEnums.PrimarySerialNumberLabel );
                        _defaultSerialInfo.Description = "Primary Serial";
                        _defaultSerialInfo.SerialID = Guid.NewGuid();
                        dgSerialInfo.DataSource = CurrentProduct.Serials;
                    }
                }
                // The Accounting tab is removed for four specific product IDs in the profit-share
                // category, and for no-inventory products with the service type. In every other
                // case it is removed and added again, so it appears exactly once, as the last tab.
                if((int)SystemCategoryID.ProfitShareService == (int)cbxSystemCategory.SelectedValue)
                {
                    if ((801 == CurrentProduct.ID || 802 == CurrentProduct.ID || 995 == CurrentProduct.ID || 967 == CurrentProduct.ID) && tabControl1.TabPages.Contains(tabPage_Accounting))
                    {
                        tabControl1.TabPages.Remove(tabPage_Accounting);
                    }
                }
                else if ((int)SystemCategoryID.NoInventory == (int)cbxSystemCategory.SelectedValue
                    && (int)MelreVex.Wireless.Business.Entities.Product.ProductInventoryType.Service == ((ComboboxItem)this.cbxIntentoryType.SelectedItem).ID)
                {
                    if (tabControl1.TabPages.Contains(tabPage_Accounting))
                    {
                        tabControl1.TabPages.Remove(tabPage_Accounting);
                    }
                }
                else
                {
                    if (tabControl1.TabPages.Contains(tabPage_Accounting))
                    {
                        tabControl1.TabPages.Remove(tabPage_Accounting);
                    }
                    tabControl1.TabPages.Add(tabPage_Accounting);
                }

                if (ProductInventoryChanged != null)
                {
                    // invType is -1 when no inventory type is selected; subscribers receive the
                    // same values from cbxIsProfitProduct_CheckedChanged.
                    int invType = -1;
                    if (cbxIntentoryType.SelectedItem != null)
                    {
                        invType = ((ComboboxItem)this.cbxIntentoryType.SelectedItem).ID;
                    }
                    int sysCategory = (int)cbxSystemCategory.SelectedValue;
                    ProductInventoryChanged(CurrentProduct.ID, invType, sysCategory, cbxIsProfitProduct.Checked);
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void cbxIsProfitProduct_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ProductInventoryChanged != null)
            {
                int invType = -1;
                if (cbxIntentoryType.SelectedItem != null)
                {
                    invType = ((ComboboxItem)this.cbxIntentoryType.SelectedItem).ID;
                }
                int sysCategory = (int)cbxSystemCategory.SelectedValue;
                ProductInventoryChanged(CurrentProduct.ID, invType, sysCategory, cbxIsProfitProduct.Checked);
            }
        }

        private void cbxIntentoryType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Invoke runs OnInventoryTypeChanged on the control's UI thread and waits until it
            // finishes.
            this.Invoke(new ThreadStart(OnInventoryTypeChanged));
        }

        /// <summary>
        /// Shows the selected location's own level settings. When it has none, the nearest
        /// ancestor's settings are copied in and locationCreationAllowed is set to true; this is
        /// also true when no ancestor has settings and locationInfo stays null.
        /// </summary>
        private void inventoryLocationLevel_SelectedNodeChanged(object sender, System.EventArgs e)
        {
            if (inventoryLocationLevel.GetSelectedNode == null)
            {
                return;
            }
            bool locationCreationAllowed = false;
            int selectedLocationID = Convert.ToInt32(inventoryLocationLevel.GetSelectedNode.Key);
            ProductInventoryLocation locationInfo = GetInventoryInfo(selectedLocationID);
            if (locationInfo == null)
            {
                locationInfo = GetParentInventoryInfo(inventoryLocationLevel.GetSelectedNode);
                locationCreationAllowed = true;
            }
            levelView.Init(selectedLocationID, CurrentProduct.ID, locationInfo, locationCreationAllowed);
        }

        private void levelView_LocationInfoChanged(object sender, EventArgs e)
        {
            // An inherited copy made by GetParentInventoryInfo becomes part of the product's
            // settings only here, the first time the level view reports a change. The IndexOf
            // check keeps the same object from being added twice.
            if (CurrentProduct.InventoryLevelsConfig.IndexOf(levelView.LocationInfo) == -1)
            {
                CurrentProduct.InventoryLevelsConfig.Add(levelView.LocationInfo);
            }
        }

        /// <summary>
        /// Makes sure serial rows numbered 0 through 3 exist, adding only the missing numbers. New
        /// rows get IDs counted down from Int32.MaxValue. For example, a sequence value of -5 gives
        /// 2147483642. Math.Abs throws OverflowException if the sequence ever returns
        /// Int32.MinValue.
        /// </summary>
        private void PrepareEmptySerialInfoGridView()
        {
            for (int i = 0; i < 4; i++)
            {
                bool exist = false;
                foreach (ProductSerialInfo serialInfo in CurrentProduct.Serials)
                {
                    if (serialInfo.Number == i)
                    {
                        exist = true;
                        break;
                    }
                }

                if (exist == false)
                {
                    var info = new ProductSerialInfo(Int32.MaxValue - Math.Abs(Sequence.Instance.GetNextIDFor(typeof (ProductSerialInfo))), i);
                    CurrentProduct.Serials.Add(info);
                }
            }
            // Marks the placeholder rows as unchanged.
            CurrentProduct.Serials.AcceptChanges();
        }

        private ProductSerialInfo SelectedSerialInfo
        {
            get
            {
                if (dgSerialInfo.ActiveRow != null)
                {
                    return dgSerialInfo.ActiveRow.ListObject as ProductSerialInfo;
                }
                return null;
            }
        }

        /// <summary>
        /// Type choices are -1 for a blank entry, 0 for Alphanumeric and 1 for Numeric. The -1
        /// entry is the value dgSerialInfo_CellChange stores for inactive rows. Number choices 0 to
        /// 3 match the rows built by PrepareEmptySerialInfoGridView.
        /// </summary>
        private void dgSerialInfo_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.ValueList vlType = new Infragistics.Win.ValueList();
            Infragistics.Win.ValueListItem vliTypeEmpty = new Infragistics.Win.ValueListItem();
            vliTypeEmpty.DataValue = -1;
            vliTypeEmpty.DisplayText = " ";
            vlType.ValueListItems.Add(vliTypeEmpty);
            Infragistics.Win.ValueListItem vliType1 = new Infragistics.Win.ValueListItem();
            vliType1.DataValue = 0;
            vliType1.DisplayText = "Alphanumeric";
            vlType.ValueListItems.Add(vliType1);
            Infragistics.Win.ValueListItem vliType2 = new Infragistics.Win.ValueListItem();
            vliType2.DataValue = 1;
            vliType2.DisplayText = "Numeric";
            vlType.ValueListItems.Add(vliType2);
            e.Layout.ValueLists.Add(vlType);
            e.Layout.Bands[0].Columns["Type"].ValueList = vlType;

            Infragistics.Win.ValueList vlNumber = new Infragistics.Win.ValueList();
            Infragistics.Win.ValueListItem vliNumberType1 = new Infragistics.Win.ValueListItem();
            vliNumberType1.DataValue = 0;
            vliNumberType1.DisplayText = GetLocalizedString("PrimarySerialWords");
            vlNumber.ValueListItems.Add(vliNumberType1);
            Infragistics.Win.ValueListItem vliNumberType2 = new Infragistics.Win.ValueListItem();
            vliNumberType2.DataValue = 1;
            vliNumberType2.DisplayText = "Serial 2";
            vlNumber.ValueListItems.Add(vliNumberType2);
            Infragistics.Win.ValueListItem vliNumberType3 = new Infragistics.Win.ValueListItem();
            vliNumberType3.DataValue = 2;
            vliNumberType3.DisplayText = "Serial 3";
            vlNumber.ValueListItems.Add(vliNumberType3);
            Infragistics.Win.ValueListItem vliNumberType4 = new Infragistics.Win.ValueListItem();
            vliNumberType4.DataValue = 3;
            vliNumberType4.DisplayText = "Serial 4";
            vlNumber.ValueListItems.Add(vliNumberType4);
            e.Layout.ValueLists.Add(vlNumber);
            e.Layout.Bands[0].Columns["Number"].ValueList = vlNumber;

            // Seven columns share one BeforeEnterEditMode handler. It decides by the active cell's
            // column key, not by which editor raised the event.
            e.Layout.Bands[0].Columns["Active"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["MinLength"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["MaxLength"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["Type"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["IsUnique"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["IsRequired"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
            e.Layout.Bands[0].Columns["Label"].Editor.BeforeEnterEditMode += Editor_BeforeEnterEditMode;
        }

        /// <summary>
        /// Primary rows cannot be deactivated and their IsUnique and IsRequired are locked.
        /// Inactive rows lock IsUnique, IsRequired, MinLength, MaxLength and Label. Type has no
        /// case here, so it is never locked by this handler.
        /// </summary>
        private void Editor_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (SelectedSerialInfo == null || dgSerialInfo.ActiveCell == null)
            {
                return;
            }
            switch (dgSerialInfo.ActiveCell.Column.Key)
            {
                case "Active":
                    if (SelectedSerialInfo.IsPrimary)
                    {
                        e.Cancel = true;
                    }
                    break;
                case "IsUnique":
                case "IsRequired":
                    if (SelectedSerialInfo.IsPrimary || SelectedSerialInfo.Active == false)
                    {
                        e.Cancel = true;
                    }
                    break;
                case "MinLength":
                case "MaxLength":
                case "Label":
                    if (SelectedSerialInfo.Active == false)
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Phone products get a length range of 14 to 19 characters; every other category gets 1 to
        /// 30.
        /// </summary>
        private void SetMinMaxLength(ProductSerialInfo serialInfo, SystemCategoryID category)
        {
            if (category == SystemCategoryID.Phone)
            {
                serialInfo.MinLength = 14;
                serialInfo.MaxLength = 19;
            }
            else
            {
                serialInfo.MinLength = 1;
                serialInfo.MaxLength = 30;
            }
        }

        /// <summary>
        /// Resets a serial row whenever its Active cell changes. Both branches reset the length
        /// range for the current category. The check reads the cell's Text, so "False" means the
        /// checkbox now shows unchecked.
        /// </summary>
        private void dgSerialInfo_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Active")
            {
                ProductSerialInfo serialInfo = e.Cell.Row.ListObject as ProductSerialInfo;
                serialInfo.ProductID = new ForeignKey(CurrentProduct);
                if (serialInfo != null)
                {
                    // Deactivating sets Type to the blank -1 entry, clears unique and required,
                    // and empties the label.
                    if (e.Cell.Text == "False")
                    {
                        SetMinMaxLength(serialInfo, (SystemCategoryID)cbxSystemCategory.SelectedValue);
                        serialInfo.Type = -1;
                        serialInfo.IsUnique = false;
                        serialInfo.IsRequired = false;
                        serialInfo.Label = string.Empty;
                    }
                    else
                    {
                        // Activating applies the same defaults as the seeded primary serial, with
                        // the length range taken from the category.
                        SetMinMaxLength(serialInfo, (SystemCategoryID)cbxSystemCategory.SelectedValue);
                        serialInfo.Type = (short)SerialType.AlphaNumeric;
                        serialInfo.IsUnique = true;
                        serialInfo.IsRequired = true;
                        serialInfo.Label = ( Extension == null ) ? "Phone Serial #" : Extension.GetString( NewProductEnums.PrimarySerialNumberLabel );
                    }
                }
            }
        }

        /// <summary>
        /// Checks serial cell edits before they are saved; setting e.Cancel keeps the old value.
        /// </summary>
        private void dgSerialInfo_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "Type":
                    // An active row cannot be set to the blank type, -1.
                    if (((ProductSerialInfo)e.Cell.Row.ListObject).Active                        
                        && (short)e.NewValue == -1)
                    {
                        e.Cancel = true;
                    }
                    break;
                case "MinLength":
                    {
                        var serialInfo = (ProductSerialInfo) e.Cell.Row.ListObject;
                        // A blank MinLength is refused on active rows. Otherwise the value must be
                        // at least 1 and no larger than the row's MaxLength. For example, with
                        // MaxLength 19, a MinLength of 20 shows an error and is refused.
                        if (e.NewValue == DBNull.Value && ((ProductSerialInfo)e.Cell.Row.ListObject).Active)
                        {
                            e.Cancel = true;
                        }
                        else if (int.Parse(e.NewValue.ToString()) <= 0)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.MinLengthGreaterThanZero), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                        else if (int.Parse( e.NewValue.ToString() ) > int.Parse( serialInfo.MaxLength.ToString() ))                            
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.MinLengthLessOrEqualThanMaxLength), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    break;
                case "MaxLength":
                    {
                        var serialInfo = (ProductSerialInfo)e.Cell.Row.ListObject;
                        // A blank MaxLength is refused on active rows. Otherwise the value must be
                        // between MinLength and 30. For example, with MinLength 14, values of 12
                        // and 35 are both refused, each with its own message.
                        if (e.NewValue == DBNull.Value && ((ProductSerialInfo)e.Cell.Row.ListObject).Active)
                        {
                            e.Cancel = true;
                        }
                        else if (int.Parse(e.NewValue.ToString()) < int.Parse( serialInfo.MinLength.ToString() ))
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.MaxLengthGreaterThanMinLength), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                        else if (int.Parse(e.NewValue.ToString()) > 30)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.MaxValueAllowedIs30), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    break;
                case "Label":
                    // A null label is refused. An empty string is accepted, but like a null it
                    // sets _serialItemOptions_CanChangeCell to false; any other text sets it to
                    // true.
                    if (e.NewValue == DBNull.Value)
                    {
                        e.Cancel = true;
                        _serialItemOptions_CanChangeCell = false;
                    }
                    else if ((string)e.NewValue == string.Empty)
                    {
                        _serialItemOptions_CanChangeCell = false;
                    }
                    else
                    {
                        _serialItemOptions_CanChangeCell = true;
                    }
                    break;
            }
        }
    }
}
