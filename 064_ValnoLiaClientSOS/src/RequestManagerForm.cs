/*
 * Runs a product request screen: the user filters products, ticks rows in the dgProducts grid and
 * picks a supplier and quantity for each row before posting or saving a draft. The constructor
 * calls Compose before it builds the controls, fills the filter combos and registers the grid
 * value lists; FillSystemCategoryFilter reads the imported Extension, so it runs after Compose.
 * Ticked rows drive RecalcTotals and UpdateToolbars, which enables Post and Save Draft from
 * permissions and row checks. SwitchSuppliers and FillVendorsList get a vendor list for each row
 * through the _getVendorList delegate and cache it in the SupplierId cell's Tag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using static MelreVex.Manage.Product.ProductEditor;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.UIP.Locations;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.SOS;

using Business.Entities.Product;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Client.SOS
{
	public partial class RequestManagerForm : WirelessClient.WirelessBaseForm, IWirelessForm, IProductFilter, IProductRequest, IProductDataUpdater
	{
		private GridHelper gridHelper;
		private CompositionContainer _container;
		private System.Windows.Forms.ToolTip toolTip;
		#region Value Lists
		/// <summary>
		/// Each of these keys names both a value list in dgProducts.DisplayLayout and a grid
		/// column. SetupValueList binds the RequestType and SupplierType lists to same-named
		/// columns, and SwitchSuppliers writes the SupplierType cell by this key.
		/// </summary>
		private const string RequestTypeValueListKey = "RequestType";
		private const string SupplierTypeValueListKey = "SupplierType";
		private const string VendorValueListKey = "Vendors";
		private const string WarehouseValueListKey = "Warehouses";
		#endregion

		/// <summary>
		/// SetRecordCounts compares the product count against this limit. With 1001 products the
		/// information message appears; with exactly 1000 it does not.
		/// </summary>
		private const int MAX_RECORDS = 1000;

		#region Delegates
		private StartSearch _startSearch;
		/// <summary>
		/// FillVendorsList calls this to fetch the vendors for one product and location. While it
		/// is null, no row gets a vendor list.
		/// </summary>
		private GetVendorListSearch _getVendorList;
		private PostRequest _postEvent;
		private SaveDraftRequest _saveEvent;
		private ProductUpdate _productUpdate;
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolsManager;
		private System.Windows.Forms.Panel WirelessBaseForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlMain;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlMain_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlMain_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlMain_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlMain_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel pnlAmounts;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private System.Windows.Forms.Panel pnlSubTotal;
		private Infragistics.Win.Misc.UltraLabel lblSubTotal;
		private Infragistics.Win.Misc.UltraLabel lblSubTotalAmount;
		private Infragistics.Win.Misc.UltraLabel lblTopLine;
		private Infragistics.Win.Misc.UltraLabel lblTotalAmount;
		private Infragistics.Win.Misc.UltraLabel lblTotal;
		private Infragistics.Win.Misc.UltraLabel lblLine;
		private Infragistics.Win.Misc.UltraLabel lblVerical;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.Panel pnlGridToolbars;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolsGrid;
		private ValnoLia.Contract.SOS.ProductResultSchema productResultSchema;
		private Infragistics.Win.Misc.UltraGroupBox grpHeader;
		private Infragistics.Win.Misc.UltraLabel lblOrderType;
		private System.Windows.Forms.ComboBox cbxOrderType;
		private System.Windows.Forms.ComboBox cbxSupplayer;
		private Infragistics.Win.Misc.UltraLabel lblSupplayer;
		private MelreVex.Wireless.UIP.Locations.LocationTreeControl cgcLocations;
		private Infragistics.Win.Misc.UltraButton btnClear;
		private Infragistics.Win.Misc.UltraButton btnSearch;
		private System.Windows.Forms.CheckBox chkShowZeroQty;
		private System.Windows.Forms.ComboBox cbxSystemCategory;
		private Infragistics.Win.Misc.UltraLabel lblSystemCategory;
		private System.Windows.Forms.ComboBox cbxIntentoryType;
		private WW.Controls.SelectBox sbxCategory;
		private Infragistics.Win.Misc.UltraLabel lblInventoryType;
		private Infragistics.Win.Misc.UltraLabel lblCategories;
		private Infragistics.Win.Misc.UltraLabel lblCounter;
		private Infragistics.Win.Misc.UltraGroupBox grpScheduledDate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateFrom;
		private Infragistics.Win.Misc.UltraLabel lblDateFrom;
		private Infragistics.Win.Misc.UltraLabel lblDateTo;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTo;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel pnlGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgProducts;
		private Infragistics.Win.Misc.UltraExpandableGroupBox grpLegends;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel pnlLegend;
		private System.Windows.Forms.Label lblLegendTotal;
		private System.Windows.Forms.Label lblLegendTotalText;
		private System.Windows.Forms.Label lblLegendNESAllText;
		private System.Windows.Forms.Label lblLegendNESAll;
		private System.Windows.Forms.Label lblLegendNESText;
		private System.Windows.Forms.Label lblLegendNES;
		private System.Windows.Forms.Label lblLegendTrailingText;
		private System.Windows.Forms.Label lblLegendTrailing;
		#endregion

		#region Constructor
		public RequestManagerForm(WirelessClient.ApplicationClient applicationClient)
		{
			Compose();
			InitializeComponent();
			// In the designer, the setup below is skipped so that no application client or
			// localized data is needed.
			if (DesignMode) return;
			this.applicationClient = applicationClient;

			// Opens the form as an MDI child of the application client window.
			this.MdiParent = applicationClient;

			sbxCategory.DefaultText = sbxCategory.Text	= GetLocalizedString("SystemCategoryAny");
			cgcLocations.Caption						= GetLocalizedString("Location");

			// Shows localized text in Sugg_DateOrder cells whose value is null.
			dgProducts.DisplayLayout.Bands[0].Columns["Sugg_DateOrder"].NullText = GetLocalizedString("Sugg_DateOrderNone");

			//Include style for toolbars style
			SetToolbarStyle(toolsManager);
			SetToolbarStyle(toolsGrid);
			FillInventoryType();
			FillOrderType();
			FillSystemCategoryFilter();
			SetupValueList();
		}
		#endregion

		#region Properties
		[System.ComponentModel.Composition.Import]
		private IActivationModuleExtension Extension { get; set; }
		#endregion

		#region Methods

		// IWirelessForm
		bool IWirelessForm.CloseForm(bool forceClose)
		{
			// A forced close skips the TryCloseForm check. Both paths end in LowClose.
			if (forceClose)
			{
				LowClose();
				return true;
			}
			else
			{
				// TryCloseForm is an explicit interface member, so it can only be called through
				// an IWirelessForm cast.
				bool canClose = (this as IWirelessForm).TryCloseForm();

				if (canClose)
				{
					LowClose();
				}
				return canClose;
			}
		}

		bool IWirelessForm.TryCloseForm()
		{
			// Nothing here blocks closing, so a close that is not forced always goes ahead.
			return true;
		}

		/// <summary>
		/// Every close request in this class goes through this virtual method, so a subclass can
		/// override it to change how the form closes.
		/// </summary>
		public virtual void LowClose()
		{
			Close();
		}

		#region form manipulation
		private static void SetToolbarStyle(UltraToolbarsManager theToolbarsManager)
		{
			theToolbarsManager.ImageSizeSmall = new Size(20, 20);
			theToolbarsManager.LockToolbars = true;
			theToolbarsManager.ShowQuickCustomizeButton = false;

			//The tools cannot be moved by the user.
			theToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;

			// SetAppeareance for all docked toolbars
			Infragistics.Win.Appearance theAppeareance = new Infragistics.Win.Appearance();
			theAppeareance.BackColor = System.Drawing.SystemColors.Control;
			theAppeareance.BackColor2 = Color.FromArgb(247, 246, 239);
			theAppeareance.BackGradientStyle = GradientStyle.Vertical;
			theToolbarsManager.ToolbarSettings.Appearance = theAppeareance;

			foreach (UltraToolbar theToolbar in theToolbarsManager.Toolbars)
			{
				// The main menu bar only loses its gradient. Every other toolbar is locked in
				// place, cannot float or hide, and fills its whole row.
				if (theToolbar.IsMainMenuBar)
					theToolbar.Settings.Appearance.BackGradientStyle = GradientStyle.None;
				else
				{
					theToolbar.Settings.AllowCustomize = DefaultableBoolean.False;
					theToolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
					theToolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
					theToolbar.Settings.AllowDockRight = DefaultableBoolean.False;
					theToolbar.Settings.AllowDockTop = DefaultableBoolean.False;
					theToolbar.Settings.AllowFloating = DefaultableBoolean.False;
					theToolbar.Settings.AllowHiding = DefaultableBoolean.False;

					// The toolbar keyed "mainToolBar" is docked with no border; every other
					// toolbar gets an etched border.
					if (!theToolbar.Key.CompareTo("mainToolBar").Equals(0))
						theToolbar.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Etched;
					else
						theToolbar.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;

					theToolbar.Settings.FillEntireRow = DefaultableBoolean.True;

					// Tooltip text entered with a literal backslash-n, such as "Line1\nLine2",
					// becomes a real line break, so the tooltip shows two lines.
					foreach (ToolBase theTool in theToolbar.Tools)
						theTool.SharedProps.ToolTipText = theTool.SharedProps.ToolTipText.Replace(@"\n", "\n");
				}
			}
		}

		/// <summary>
		/// Removes the first entry whose ID equals sysCatId. A missing ID leaves the list
		/// unchanged.
		/// </summary>
		private static void RemoveCategory(ArrayList systemCategories, SystemCategoryID sysCatId)
		{
			foreach (SystemCategory sc in systemCategories)
				if ((int)sysCatId == sc.ID)
				{
					systemCategories.Remove(sc);
					// The break matters because the list was changed while it was being
					// enumerated. Moving the enumerator again would throw
					// InvalidOperationException.
					break;
				}
		}

		private void FillInventoryType()
		{
			// IDs 0, 1 and 2 stand for any, standard and serial inventory. Index 0 is selected, so
			// the filter starts at any.
			ComboboxItem miInvenTypeAny		= new ComboboxItem(0, GetLocalizedString("InventoryTypeAny"));
			ComboboxItem miInvenTypeStandard	= new ComboboxItem(1, GetLocalizedString("InventoryTypeStandard"));
			ComboboxItem miInvenTypeSerial		= new ComboboxItem(2, GetLocalizedString("InventoryTypeSerial"));

			cbxIntentoryType.Items.Clear();
			cbxIntentoryType.Items.Add(miInvenTypeAny);
			cbxIntentoryType.Items.Add(miInvenTypeStandard);
			cbxIntentoryType.Items.Add(miInvenTypeSerial);
			cbxIntentoryType.SelectedIndex = 0;
		}

		private void FillOrderType()
		{
			// -1 means any order type. The IDs 0 and 1 match the RequestType grid value list and
			// the values that SwitchSuppliers tests.
			ComboboxItem miAny		= new ComboboxItem(-1, GetLocalizedString("OrderTypeAny"));
			ComboboxItem miType1	= new ComboboxItem(0, GetLocalizedString("OrderTypePurchaseOrder"));
			ComboboxItem miType2	= new ComboboxItem(1, GetLocalizedString("OrderTypeTransferRequest"));            
			
			cbxOrderType.Items.AddRange(new Object[] { miAny, miType1, miType2 });
			cbxOrderType.DisplayMember	= "Name";
			cbxOrderType.ValueMember	= "ID";
			cbxOrderType.SelectedIndex	= 0;
		}

		private void FillSystemCategoryFilter()
		{
			cbxSystemCategory.ValueMember	= "ID";
			cbxSystemCategory.DisplayMember	= "Name";
			// AddRange copies the entries into this new list, so the removals below leave
			// SystemCategory.AllSystemCategories unchanged.
			ArrayList systemCategories		= new ArrayList();
			systemCategories.Add(new SystemCategory((int) SystemCategoryID.Any, GetLocalizedString("SystemCategoryAny")));
			systemCategories.AddRange(Localize_cbxSystemCategory(SystemCategory.AllSystemCategories));
			
			RemoveCategory(systemCategories, SystemCategoryID.RebateEligible);
			RemoveCategory(systemCategories, SystemCategoryID.InKit);
			RemoveCategory(systemCategories, SystemCategoryID.IsObsolete);
			RemoveCategory(systemCategories, SystemCategoryID.ActivationEnabled);
			RemoveCategory(systemCategories, SystemCategoryID.ReturnMerchandise);
			RemoveCategory(systemCategories, SystemCategoryID.JobItem);
			RemoveCategory(systemCategories, SystemCategoryID.Rental);
			RemoveCategory(systemCategories, SystemCategoryID.DateRestricted);

			// The plan-related categories are dropped only when an extension was imported and it
			// reports activation disabled. If Extension is null, they stay in the list.
			if (Extension != null && !Extension.IsActivationEnabled)
			{
				RemoveCategory(systemCategories, SystemCategoryID.DigitalPlanEligible);
				RemoveCategory(systemCategories, SystemCategoryID.PlanRestricted);
				RemoveCategory(systemCategories, SystemCategoryID.DualPlanEligible);
				RemoveCategory(systemCategories, SystemCategoryID.Rental);
			}

			cbxSystemCategory.DataSource    = systemCategories;
			// The Any entry was added first, so index 0 starts the filter at any category.
			cbxSystemCategory.SelectedIndex = 0;
		}

        #region localize
		///<summary>Gets system categories, which localized one by one</summary>
		private ArrayList Localize_cbxSystemCategory(ArrayList systemCategories)
        {
            // For the default language, the input list is returned as is with no copy, because the
            // stored names are used directly.
            if(IsDefaultLanguage())
            {
                return systemCategories;
            }

            ArrayList result = new ArrayList();

            foreach( SystemCategory sc in systemCategories )
            {
                // A category named X is looked up under the resource key "cbxSystemCategory_X".
                // Its ID is kept, so RemoveCategory still matches the localized copy.
                SystemCategory nsc = new SystemCategory(sc.ID, GetLocalizedString("cbxSystemCategory_" + sc.Name) );
                result.Add(nsc);
            }

            return result;
        }
        #endregion
        
		private void SetupValueList()
		{
			// Registers four value lists on the grid layout. Only RequestType and SupplierType are
			// bound to columns here; the others can be looked up by their keys.
			ValueList vl	= dgProducts.DisplayLayout.ValueLists.Add(RequestTypeValueListKey);
			vl.DisplayStyle	= ValueListDisplayStyle.DisplayText;
			vl.ValueListItems.Add(0, GetLocalizedString("OrderTypePurchaseOrder"));
			vl.ValueListItems.Add(1, GetLocalizedString("OrderTypeTransferRequest"));

			ValueList svl	= dgProducts.DisplayLayout.ValueLists.Add(SupplierTypeValueListKey);
			svl.DisplayStyle= ValueListDisplayStyle.DisplayText;
			svl.ValueListItems.Add(0, GetLocalizedString("Vendor"));
			svl.ValueListItems.Add(1, GetLocalizedString("Warehouse"));

			// Suppliers
			ValueList vendors = dgProducts.DisplayLayout.ValueLists.Add(VendorValueListKey);
			// -1 with empty text is the "no supplier" entry. IsPostableExists, IsSavableExists and
			// the tooltip methods all test SupplierId against -1.
			vendors.ValueListItems.Add(-1, string.Empty);
			foreach (Vendor theVendor in DictionarySource.GetVendorsList())
				vendors.ValueListItems.Add(theVendor.BAN, theVendor.ShortName);
			vendors.DisplayStyle = ValueListDisplayStyle.DisplayText;

			// Warehouses
			ValueList warehouses= dgProducts.DisplayLayout.ValueLists.Add(WarehouseValueListKey);

			// Warehouses come only from the stores the user may access. Each store is kept only if
			// the dictionary resolves it and its LocationClassID has the bit with value 4 set.
			wscommon.UserAccessControl.Location[] userLocations = applicationClient.MyPermissionManager.AllUserAvailableStores();
			warehouses.ValueListItems.Add(-1, string.Empty);
			foreach (wscommon.UserAccessControl.Location wh in userLocations)
			{
				LocationItem locItem = DictionarySource.LookupLocationObject(wh.ID, false);
				if (locItem != null && (((int)locItem.LocationClassID & 4) != 0))
					warehouses.ValueListItems.Add(locItem.ID, locItem.DisplayName);
			}
			warehouses.DisplayStyle = ValueListDisplayStyle.DisplayText;

			SetColumnValueList(RequestTypeValueListKey, RequestTypeValueListKey);
			// The drop-down button on the RequestType column shows only while a cell is active.
			GetColumnByKey(RequestTypeValueListKey).ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;

			SetColumnValueList(SupplierTypeValueListKey, SupplierTypeValueListKey);
		}

		private void SetColumnValueList(string ColumnKey, string ValueListKey)
		{
			UltraGridColumn col = GetColumnByKey(ColumnKey);

			// Does nothing for an unknown column, because GetColumnByKey then returns null, or for
			// an empty value list key.
			if (col == null || string.Empty == ValueListKey) return;
			col.CellDisplayStyle= CellDisplayStyle.FormattedText;
			// Editable columns get a validating drop-down. Read-only columns stay plain text and
			// show the value list's display text for each stored value.
			col.Style			= (col.CellActivation == Activation.AllowEdit) ? ColumnStyle.DropDownValidate : ColumnStyle.Edit;
			col.ValueList		= dgProducts.DisplayLayout.ValueLists[ValueListKey];
		}

		private UltraGridColumn GetColumnByKey(string Key)
		{
			try
			{
				// The Columns indexer throws on an unknown key. The catch turns that into null,
				// which callers such as SetColumnValueList check for.
				return dgProducts.DisplayLayout.Bands[0].Columns[Key];
			}
			catch { return null; }
		}

		private string GetChecked()
		{
            // Returns the location tree's SelectedRecords string as is.
            return cgcLocations.SelectedRecords;
		}

		private void RecalcTotals()
		{
			decimal thevalue		= 0;
			decimal theTotalAmount	= 0;
			foreach (UltraGridRow theRow in dgProducts.DisplayLayout.Rows)
			{
				UltraGridCell theCell = theRow.Cells["Select"];
				// A row counts as ticked only when its Select cell's text equals "True".
				if (theCell != null && bool.TrueString.Equals(theCell.Text))
				{
					decimal e = (decimal) theRow.Cells["ExtendedCost"].Value;
					// The subtotal skips rows hidden by a grid filter, but the total includes
					// them. Two ticked rows costing 10 and 5, with the second filtered out, give a
					// subtotal of 10 and a total of 15.
					if (!theRow.IsFilteredOut)
						thevalue += e;
					theTotalAmount += e;
				}
			}
			// The {0:C} format shows the amounts in the current culture's currency format.
			lblSubTotalAmount.Text	= string.Format("{0:C}", thevalue);
			lblTotalAmount.Text		= string.Format("{0:C}", theTotalAmount);
		}

		/// <summary>
		/// Returns true as soon as one ticked row has a supplier other than -1 and a quantity above
		/// 0. Post needs this.
		/// </summary>
		private bool IsPostableExists()
		{
			foreach (UltraGridRow theRow in dgProducts.DisplayLayout.Rows)
			{
				UltraGridCell cell = theRow.Cells["Select"];
				UltraGridCell cellDest = theRow.Cells["SupplierId"];
				UltraGridCell cellOrderQty = theRow.Cells["OrderQty"];
				if (cell != null && cellDest != null && cellOrderQty != null)
				{
					// While the user is still typing in a cell, its pending value is read from the
					// editor, so changes not yet committed already count.
					int qty = (cellOrderQty.IsInEditMode) ? (int) cellOrderQty.EditorResolved.Value : (int) cellOrderQty.Value;
					if (bool.TrueString.Equals(cell.Text))
					{
						if (((cellDest.IsInEditMode) ? -1 != (int) cellDest.EditorResolved.Value : -1 != (int) cellDest.Value) 
							&& qty > 0)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Explains why Post is disabled, and returns an empty string when it is enabled. The first
		/// ticked row with a problem decides the message.
		/// </summary>
		private string GetPostableToolTip()
		{
			if (toolsManager.Tools["Post"].SharedProps.Enabled)
				return string.Empty;
			foreach (UltraGridRow theRow in dgProducts.DisplayLayout.Rows)
			{
				UltraGridCell cell = theRow.Cells["Select"];
				UltraGridCell cellDest = theRow.Cells["SupplierId"];
				UltraGridCell cellOrderQty = theRow.Cells["OrderQty"];
				if (cell != null && cellDest != null && cellOrderQty != null)
				{
					int qty = (cellOrderQty.IsInEditMode) ? (int) cellOrderQty.EditorResolved.Value : (int) cellOrderQty.Value;
					if (bool.TrueString.Equals(cell.Text))
					{
						// In the same row, a missing supplier is reported before a missing
						// quantity.
						if ((cellDest.IsInEditMode) ? -1 == (int) cellDest.EditorResolved.Value : -1 ==(int) cellDest.Value)
						{
							return ResManager.GetString(ResourceMessage.Err_P0_Supplier_not_specified);
						}
					}
					if (bool.TrueString.Equals(cell.Text) && 0 >= qty)
					{
						return ResManager.GetString(ResourceMessage.Err_P0_Quantity_not_specified);
					}
				}
			}
			// Reached when no ticked row has a problem, for example when no row is ticked at all.
			return ResManager.GetString(ResourceMessage.Err_P0_No_Appointment_Is_Performed);
		}

		/// <summary>
		/// Save Draft needs only a supplier on some ticked row, not a quantity. A ticked row with
		/// supplier 12 and quantity 0 enables Save Draft but not Post.
		/// </summary>
		private bool IsSavableExists()
		{
			foreach (UltraGridRow theRow in dgProducts.DisplayLayout.Rows)
			{
				UltraGridCell cell = theRow.Cells["Select"];
				UltraGridCell cellDest = theRow.Cells["SupplierId"];
				if (cell != null && cellDest != null)
				{
					if (bool.TrueString.Equals(cell.Text))
					{
						if ((cellDest.IsInEditMode) ? -1 != (int) cellDest.EditorResolved.Value : -1 != (int) cellDest.Value)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Like GetPostableToolTip, but only a missing supplier is reported by name.
		/// </summary>
		private string GetSavableToolTip()
		{
			if (toolsManager.Tools["Save Draft"].SharedProps.Enabled)
				return string.Empty;
			foreach (UltraGridRow theRow in dgProducts.DisplayLayout.Rows)
			{
				UltraGridCell cell = theRow.Cells["Select"];
				UltraGridCell cellDest = theRow.Cells["SupplierId"];
				if (cell != null && cellDest != null)
				{
					if (bool.TrueString.Equals(cell.Text))
					{
						if ((cellDest.IsInEditMode) ? -1 == (int) cellDest.EditorResolved.Value : -1 ==(int) cellDest.Value)
						{
							return ResManager.GetString(ResourceMessage.Err_P0_Supplier_not_specified);
						}
					}
				}
			}
			return ResManager.GetString(ResourceMessage.Err_P0_No_Appointment_Is_Performed);
		}


		private void UpdateToolbars()
		{
			// Each button needs both the user's permission for its item code and a passing row
			// check. Without permission, the tooltip shows the access-denied message instead of
			// the row reason.
			toolsManager.Tools["Post"].SharedProps.Enabled	= (WirelessClient.ApplicationClient.ItemPermission("M033A005S001F001") == wscommon.Accessible.Yes && IsPostableExists());
			// The tooltip helpers read the Enabled flag set on the line above, so the Enabled
			// assignment has to run first.
			toolsManager.Tools["Post"].SharedProps.ToolTipText = (WirelessClient.ApplicationClient.ItemPermission("M033A005S001F001") == wscommon.Accessible.Yes) ? GetPostableToolTip() : ResManager.GetString(ResourceMessage.Ty_Accessible_No);

			toolsManager.Tools["Save Draft"].SharedProps.Enabled = (WirelessClient.ApplicationClient.ItemPermission("M033A005S001F002") == wscommon.Accessible.Yes && IsSavableExists());
			toolsManager.Tools["Save Draft"].SharedProps.ToolTipText = (WirelessClient.ApplicationClient.ItemPermission("M033A005S001F002") == wscommon.Accessible.Yes) ? GetSavableToolTip() : ResManager.GetString(ResourceMessage.Ty_Accessible_No);

		    // The grid tools are enabled only while the grid has at least one row.
		    toolsGrid.Tools["View Product Details"].SharedProps.Enabled = ( 0 < dgProducts.Rows.Count );
		    toolsGrid.Tools["Select All"].SharedProps.Enabled = ( 0 < dgProducts.Rows.Count );
		    toolsGrid.Tools["Refresh"].SharedProps.Enabled = ( 0 < dgProducts.Rows.Count );
		}

		private void SetRecordCounts(int currentCount, int productCount)
		{
			// The label shows only currentCount, formatted with the localized "lblCounter/"
			// pattern.
			lblCounter.Text = string.Format(GetLocalizedString("lblCounter/"), currentCount);

			if (productCount > MAX_RECORDS)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.Inf_M08521), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Reacts to a RequestType choice that may not be committed yet, because it reads the combo
		/// editor's value. A null cell, editor or value does nothing, and values other than 0 and 1
		/// change nothing.
		/// </summary>
		private void SwitchSuppliers(UltraGridCell cellRequestType)
		{
			if (cellRequestType == null) return;
			EditorWithCombo combo = cellRequestType.EditorResolved as EditorWithCombo;
			if (combo == null || combo.Value == null)
				return;
			if ((int) combo.Value == 0)
			{
				// Select row level vendor list
				cellRequestType.Row.Cells[SupplierTypeValueListKey].Value = 0;
				// The vendor list is fetched only once per row. FillVendorsList stores it in the
				// SupplierId cell's Tag, and later switches back to 0 reuse that cache.
				if (null == cellRequestType.Row.Cells["SupplierId"].Tag)
					FillVendorsList(cellRequestType.Row.Cells["SupplierId"]);
				if (cellRequestType.Row.Cells["SupplierId"].Tag is ValueList)
				{
					ValueList vl = cellRequestType.Row.Cells["SupplierId"].Tag as ValueList;
					cellRequestType.Row.Cells["SupplierId"].ValueList = vl;
				}
			}
			else if ((int) combo.Value == 1)
				cellRequestType.Row.Cells[SupplierTypeValueListKey].Value = 1;
		}

		/// <summary>
		/// Builds the SupplierId cell's own vendor list from the vendors for the row's ProductId
		/// and OrderForId. If the delegate is null or returns null, nothing changes and the Tag
		/// stays null, so the next switch tries again.
		/// </summary>
		private void FillVendorsList(UltraGridCell cell)
		{
			if (_getVendorList != null)
			{
				Int32 ProductId			= (Int32) cell.Row.Cells["ProductId"].Value;
				Int32 FromWarehouseId	= (Int32) cell.Row.Cells["OrderForId"].Value;
				ProductVendorResultSchema schema	= _getVendorList(new ProductVendorFilter(ProductId, FromWarehouseId));
				if (schema != null)
				{
					ValueList vendors = new ValueList();
					// -1 with empty text comes first, so a product with no primary vendor ends
					// with SupplierId set to -1, which blocks Post and Save Draft until the user
					// picks a vendor.
					vendors.ValueListItems.Add(-1, string.Empty);
					Int32	primaryVendor	= -1;
					string	sku				= string.Empty;
					// The row's current cost is the fallback. Only a primary vendor replaces the
					// cost and the SKU.
					decimal	cost			= (decimal)cell.Row.Cells["Cost"].Value;
					foreach (ProductVendorResultSchema.ProductVendorResultRow row in schema.ProductVendorResult.Rows)
					{
						ValueListItem item = vendors.ValueListItems.Add(row.BAN, row.Name);
						// If several rows are marked primary, the last one sets the value, SKU and
						// cost.
						if (row.IsPrimary)
						{
							primaryVendor		= row.BAN;
							vendors.Tag			= item;
							sku					= (row.IsSKUNull()) ? string.Empty : row.SKU;
							cost				= row.Cost;
						}
						// Each list item keeps its result row, and the list's Tag holds the
						// primary vendor's item.
						item.Tag = row;
					}
					vendors.DisplayStyle = ValueListDisplayStyle.DisplayText;
					cell.ValueList	= vendors;
					cell.Value		= primaryVendor;
					// Storing the list in Tag is the cache that SwitchSuppliers checks before
					// calling this method again.
					cell.Tag		= vendors;
					cell.Row.Cells["VendorSKU"].Value = sku;
					cell.Row.Cells["Cost"].Value = cost;
					// Cost may have changed, so the row's extended cost is recomputed from
					// OrderQty before the totals are summed.
					UpdateExtendedCost(cell.Row.Cells["OrderQty"]);
					RecalcTotals();
				}
			}
		}

		#endregion

		#endregion
	}
}
