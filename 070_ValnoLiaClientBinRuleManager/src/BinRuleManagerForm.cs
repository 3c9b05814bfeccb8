/*
 * Sets up a window for editing bin rules per document type. The constructor calls Compose, sets
 * the permission signature and checks access, then builds the designer controls. It then fills
 * bin, grade code and Default/No/Yes value lists, creates six hidden drop-down editors inside the
 * two rule grids, and fills a tree with stock-related document types returned by a work center
 * service call. The tab helpers raise flagTabsReorginizing around every tab visibility change.
 * SetTabControls moves a grid and its toolbar onto a tab page, and RestoreInitialControlsState
 * moves grdBinRulesManager and ultraToolbarsManager1 back to the parents recorded right after
 * InitializeComponent.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

using ValnoLia.Documents.Contract;
using ValnoLia.BinRuleManager.Contract;
using ValnoLia.Client.BinRuleManager;
using ValnoLia.Documents.UI.Core;
using static ValnoLia.Documents.Client.Common.DocumentEnvirounment;

using ValnoLia.Contract.Extensions.DocumentFramework.BinRuleManager;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;


namespace ValnoLia.Client.BinRuleManager
{
	public partial class BinRuleManagerForm : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Marked with the MEF Import attribute, so it is filled when the form's parts are
		/// composed; the constructor calls Compose before anything else.
		/// </summary>
		[Import]
		private ValnoLia.Contract.Extensions.DocumentFramework.BinRuleManager.IBinRuleManagerExtension Extension { get; set; }

		#region " Windows Form Designer (Must Retain) "
		private Infragistics.Win.UltraWinEditors.UltraComboEditor BinSelector;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor GradeCodeSelector;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor YNDSelector;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor BinSelector2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor GradeCodeSelector2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor YNDSelector2;

		// ValueLists and element to store Langyage Based Text for ValueList types
		private Infragistics.Win.ValueList Bins = new Infragistics.Win.ValueList();
		/// <summary>
		/// Each grid gets its own ValueList instance holding the same bin entries, so the numbered
		/// copies are filled together in the constructor and must be kept in step.
		/// </summary>
		private Infragistics.Win.ValueList Bins2 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList Bins3 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList Bins4 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList Bins5 = new Infragistics.Win.ValueList();
		
		/// <summary>
		/// Grade code lists follow the same pattern: GradeCodes and GradeCodes2 go to the two rule
		/// grids, and GradeCodes3 goes to grdFryReturn.
		/// </summary>
		private Infragistics.Win.ValueList GradeCodes = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList GradeCodes2 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList GradeCodes3 = new Infragistics.Win.ValueList();
		
		/// <summary>
		/// Allow-type lists map 2 to Default, 0 to No and 1 to Yes; there is one copy for each of
		/// the five grids that use it.
		/// </summary>
		private Infragistics.Win.ValueList AllowType = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList AllowType2 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList AllowType3 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList AllowType4 = new Infragistics.Win.ValueList();
		private Infragistics.Win.ValueList AllowType5 = new Infragistics.Win.ValueList();
		
		// Variables to keep track of default parents of controls moved around
		private Control grdBinRulesManager_DefParent = null;
		/// <summary>
		/// Recorded by SaveInitialControlsState so that RestoreInitialControlsState can dock
		/// ultraToolbarsManager1 back where the designer put it after SetTabControls has moved it.
		/// </summary>
		private Control ultraToolbarsManager1_DefContainer = null;

		/// <summary>
		/// Service identifier passed to the document facade's Run call to fetch the work center
		/// data, including document types.
		/// </summary>
		private const string service_WorkCenter = "F90BFDE7-6729-45DA-BBF1-E1D811B4D182"; // WorkCenterService

		private DocumentTypes _DocTypeID;
		List<Col> ColumnCapt = new List<Col>();

		/// <summary>
		/// Rule grid reference that HideAddControls clears the active cell on; it is skipped while
		/// null.
		/// </summary>
		private UltraGrid ActiveRules;
		private UltraGrid ActiveCodes;

		private System.ComponentModel.Composition.Hosting.CompositionContainer _container;

		//required by the designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private UltraDataSource ultraDataSource1;
		private System.Windows.Forms.Panel WirelessBaseForm_Fill_Panel;
		private UltraToolbarsManager ultraToolbarsManager1;
		private Button button_SaveClose;
		private BindingSource adjustmentCodeBindingSource;
		private UltraToolbarsManager ultraToolbarsManager2;
		private UltraToolbarsManager ultraToolbarsManager3;
		private Panel panel4;
		private UltraTabControl tabControl;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl tabPageRules;
		private Panel panel2;
		private Panel panel2_Fill_Panel;
		private UltraGrid grdBinRulesManager2;
		private UltraTabPageControl tabPageCodes;
		private Panel panel3;
		private Panel panel3_Fill_Panel;
		private UltraGrid grdCodes2;
		private UltraGroupBox ultraGroupBox1;
		private Panel panel1;
		private Panel panel1_Fill_Panel;
		private UltraGrid grdBinRulesManager;
		private UltraGrid grdCodes;
		private Splitter splitter1;
		private UltraTree ultraTree1;
		private UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _panel3_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _panel3_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _panel3_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _panel3_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
		private UltraTabPageControl tabPageReturn;
		private UltraTabPageControl tabPageSale;
		private UltraTabPageControl tabPageTradeIn;
		private UltraTabPageControl tabPageFru;
		private UltraTabPageControl tabPageFruSale;
		private UltraGrid grdTradeIn;
		private UltraToolbarsDockArea _tabPageTradeIn_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager ultraToolbarsManager4;
		private UltraToolbarsDockArea _tabPageTradeIn_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _tabPageTradeIn_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _tabPageTradeIn_Toolbars_Dock_Area_Bottom;
		private UltraGrid grdFryReturn;
		private UltraGrid grdFruSale;
		private UltraToolbarsDockArea _tabPageFru_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager ultraToolbarsManager5;
		private UltraToolbarsDockArea _tabPageFru_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _tabPageFru_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _tabPageFru_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _tabPageFruSale_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager ultraToolbarsManager6;
		private UltraToolbarsDockArea _tabPageFruSale_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _tabPageFruSale_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _tabPageFruSale_Toolbars_Dock_Area_Bottom;
		

		/// <summary>
		/// True while the tab helpers change tab visibility, so code reacting to those changes can
		/// tell them apart from user actions; each helper resets it in a finally block, so an
		/// exception cannot leave it set.
		/// </summary>
		bool flagTabsReorginizing = false;
		
		#region ValueListItems
		
		/// <summary>
		/// Order matters here: Compose and Signature come before the access check, and if access is
		/// refused the constructor returns before InitializeComponent, so every designer field and
		/// selector stays null.
		/// </summary>
		public BinRuleManagerForm()
		{
			Compose();

			//Necessary to Set a Permissions Setting For Security
			this.Signature = "M033A004";

			if( isAccessAllowed() != wscommon.Accessible.ACCESSIBLE )
				return;
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// Must run right after InitializeComponent, so the stored parent and dock container
			// are the designer's originals before any tab moves them.
			SaveInitialControlsState();
			
			//This adds the Client To The Window.
			MdiParent = applicationClient;

			// Stop control move of Toolbars in the UI
			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager1);
			// LockToolbars stops users from dragging the toolbars; the same image reconcile and
			// lock are applied to all six toolbar managers.
			ultraToolbarsManager1.LockToolbars = true;
			
			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager2);
			ultraToolbarsManager2.LockToolbars = true;
			
			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager3);
			ultraToolbarsManager3.LockToolbars = true;
			
			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager4);
			ultraToolbarsManager4.LockToolbars = true;
			
			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager5);
			ultraToolbarsManager5.LockToolbars = true;

			ImageHelper.ReconcileToolbarImage(ultraToolbarsManager6);
			ultraToolbarsManager6.LockToolbars = true;


			// DropDownList style limits the editor to its listed items; all six selectors share
			// the uce_Leave and uce_SelectionChanged handlers, so those handlers must work out
			// which editor raised the event.
			BinSelector = new UltraComboEditor();
			BinSelector.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			BinSelector.Visible = false;
			BinSelector.LostFocus += new System.EventHandler(uce_Leave);
			BinSelector.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);

			BinSelector2 = new UltraComboEditor();
			BinSelector2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			BinSelector2.Visible = false;
			BinSelector2.LostFocus += new System.EventHandler(uce_Leave);
			BinSelector2.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);

			// Every bin, active or not, goes into the five display value lists, so existing rules
			// that point at an inactive bin still show its name; only active bins are added to the
			// two selectors that users pick from.
			using (DataSet ds = ValnoLia.Client.Bins.BinManager.BinsGetList(false, false))
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// ID is converted to int so the stored item values match the integer BinID
					// cell values in the grids.
					Bins.ValueListItems.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					Bins2.ValueListItems.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					Bins3.ValueListItems.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					Bins4.ValueListItems.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					Bins5.ValueListItems.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					if (Convert.ToBoolean(dr["IsActive"]))
					{
						BinSelector.Items.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
						BinSelector2.Items.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
					}
				}
			}
			
			GradeCodeSelector = new UltraComboEditor();
			GradeCodeSelector.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			GradeCodeSelector.Visible = false;
			GradeCodeSelector.LostFocus += new System.EventHandler(uce_Leave);
			GradeCodeSelector.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);

			GradeCodeSelector2 = new UltraComboEditor();
			GradeCodeSelector2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			GradeCodeSelector2.Visible = false;
			GradeCodeSelector2.LostFocus += new System.EventHandler(uce_Leave);
			GradeCodeSelector2.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);
			
			// Grade codes follow the same split: all rows go into the display lists, and only rows
			// with IsActive set go into the selectors.
			using (ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema GC = ValnoLia.Client.GradeCodes.GradeCodeManager.GradeCodesGetList(false))
			{
				foreach (ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes.GradeCodesSchema.GradeCodeDictionaryRow gcSchemaRow in GC.GradeCodeDictionary)
				{
					GradeCodes.ValueListItems.Add(gcSchemaRow.ID, gcSchemaRow.Name);
					GradeCodes2.ValueListItems.Add(gcSchemaRow.ID, gcSchemaRow.Name);
					GradeCodes3.ValueListItems.Add(gcSchemaRow.ID, gcSchemaRow.Name);
					if (gcSchemaRow.IsActive)
					{
						GradeCodeSelector.Items.Add(gcSchemaRow.ID, gcSchemaRow.Name);
						GradeCodeSelector2.Items.Add(gcSchemaRow.ID, gcSchemaRow.Name);
					}
				}
			}
			
			YNDSelector = new UltraComboEditor();
			YNDSelector.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			YNDSelector.Visible = false;
			YNDSelector.LostFocus += new System.EventHandler(uce_Leave);
			YNDSelector.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);

			YNDSelector2 = new UltraComboEditor();
			YNDSelector2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			YNDSelector2.Visible = false;
			YNDSelector2.LostFocus += new System.EventHandler(uce_Leave);
			YNDSelector2.SelectionChanged += new System.EventHandler(this.uce_SelectionChanged);

			// Items are added in the order Default, No, Yes, which sets their order in the
			// dropdowns; the stored values are 2, 0 and 1, so a rule value of 0 shows the
			// localized No text.
			AllowType.ValueListItems.Add(2, GetLocalizedString("DefaultWord"));
			AllowType2.ValueListItems.Add(2, GetLocalizedString("DefaultWord"));
			AllowType3.ValueListItems.Add(2, GetLocalizedString("DefaultWord"));
			AllowType4.ValueListItems.Add(2, GetLocalizedString("DefaultWord"));
			AllowType5.ValueListItems.Add(2, GetLocalizedString("DefaultWord"));
			YNDSelector.Items.Add(2, GetLocalizedString("DefaultWord"));
			YNDSelector2.Items.Add(2, GetLocalizedString("DefaultWord"));

			AllowType.ValueListItems.Add(0, GetLocalizedString("NoWord"));
			AllowType2.ValueListItems.Add(0, GetLocalizedString("NoWord"));
			AllowType3.ValueListItems.Add(0, GetLocalizedString("NoWord"));
			AllowType4.ValueListItems.Add(0, GetLocalizedString("NoWord"));
			AllowType5.ValueListItems.Add(0, GetLocalizedString("NoWord"));
			YNDSelector.Items.Add(0, GetLocalizedString("NoWord"));
			YNDSelector2.Items.Add(0, GetLocalizedString("NoWord"));

			AllowType.ValueListItems.Add(1, GetLocalizedString("YesWord"));
			AllowType2.ValueListItems.Add(1, GetLocalizedString("YesWord"));
			AllowType3.ValueListItems.Add(1, GetLocalizedString("YesWord"));
			AllowType4.ValueListItems.Add(1, GetLocalizedString("YesWord"));
			AllowType5.ValueListItems.Add(1, GetLocalizedString("YesWord"));
			YNDSelector.Items.Add(1, GetLocalizedString("YesWord"));
			YNDSelector2.Items.Add(1, GetLocalizedString("YesWord"));

			// Registering the lists in the grid layout makes them available to that grid's
			// columns; grdBinRulesManager2 gets its own copies next.
			grdBinRulesManager.DisplayLayout.ValueLists.Add(Bins);
			grdBinRulesManager.DisplayLayout.ValueLists.Add(GradeCodes);
			grdBinRulesManager.DisplayLayout.ValueLists.Add(AllowType);

			grdBinRulesManager2.DisplayLayout.ValueLists.Add(Bins2);
			grdBinRulesManager2.DisplayLayout.ValueLists.Add(GradeCodes2);
			grdBinRulesManager2.DisplayLayout.ValueLists.Add(AllowType2);

			//Get Service for Pertinent Document Types

			DocTypeID = DocumentTypes.Undefined;

			// Run returns a plain DataSet; it is merged into the typed schema with
			// MissingSchemaAction.Ignore, so tables or columns the schema lacks are dropped rather
			// than added.
			DataSet dataSet = DocumentFacadeFactory.CreateDocumentFacade().Run(service_WorkCenter, null);
			WorkCenterServiceSchema Service = new WorkCenterServiceSchema();
			
			// Constraint enforcement is copied from the source before Merge, so the typed set
			// checks constraints during the merge only if the returned set did.
			Service.EnforceConstraints = dataSet.EnforceConstraints;
			Service.Merge(dataSet, false, MissingSchemaAction.Ignore);

			foreach (WorkCenterServiceSchema.DocumentTypeRow DecDR in Service.DocumentType.Rows)
			{
				// Only stock-applicable types are considered, and IDs 17, 13 and 25 are skipped
				// outright.
				if (DecDR.IsStockApplicable)
				{
					if(DecDR.ID != 17 && DecDR.ID != 13 && DecDR.ID != 25)
					{
						string sName = string.Empty;
						// Only IDs with a case here get a localized name; for others the default
						// leaves the name empty and no tree node is created.
						switch (DecDR.ID)
						{
							case 2: //Purchase Order Receiving
								sName = GetLocalizedString("PurchaseOrderReceivingWords");
								break;
							case 4: //Customer Return Receiving
								sName = GetLocalizedString("CustomerReturnReceivingWords");
								break;
							case 5: //Inventory Add Receiving
								sName = GetLocalizedString("InventoryAddReceivingWords");
								break;
							case 6: //Inventory Subtract Shipping
								sName = GetLocalizedString("InventorySubtractShippingWords");
								break;
							case 10: //Return To Vendor Shipping
								sName = GetLocalizedString("ReturnToVendorShippingWords");
								break;
							case 13: //Return To Vendor Receiving
								sName = GetLocalizedString("ReturnToVendorReceivingWords");
								break;
							case 18: //Sale Shipping
								sName = GetLocalizedString("SaleShippingWords");
								break;
							case 22: //StoreTransfer Shipping
								sName = GetLocalizedString("StoreTransferShippingWords");
								break;
							case 23: //StoreTransfer Receiving
								sName = GetLocalizedString("StoreTransferReceivingWords");
								break;
							default:
								sName = string.Empty;
								break;
						}
						if (!string.IsNullOrEmpty(sName))
						{
							// The node key is the ID as text, and the Tag holds the integer ID, so
							// selection code can read the document type without parsing the key.
							ultraTree1.Nodes[0].Nodes.Add(DecDR.ID.ToString(), sName).Tag = DecDR.ID;
						}
					}
				}
			}
			ultraTree1.Nodes[0].Text = GetLocalizedString("DocumentTypesWord");
			
			// Needs at least one child node under the root; if no document type passed the
			// filters, indexing Nodes[0] throws.
			ultraTree1.ActiveNode = ultraTree1.Nodes[0].Nodes[0];
			ultraTree1.ActiveNode.Selected = true;
			
			// Adding the selectors to the grid's own Controls collection makes their positions
			// relative to that grid; they stay hidden because Visible was set to false when they
			// were created.
			grdBinRulesManager.Controls.Add(YNDSelector);
			grdBinRulesManager.Controls.Add(BinSelector);
			grdBinRulesManager.Controls.Add(GradeCodeSelector);

			grdBinRulesManager2.Controls.Add(YNDSelector2);
			grdBinRulesManager2.Controls.Add(BinSelector2);
			grdBinRulesManager2.Controls.Add(GradeCodeSelector2);
			#endregion
			
			// The three extra grids are formatted once, after the value lists they use have been
			// filled.
			InitGrid(grdTradeIn);
			InitGrid(grdFryReturn);
			InitGrid(grdFruSale);

			DebugToolbar(ultraToolbarsManager1);
			DebugToolbar(ultraToolbarsManager2);
			DebugToolbar(ultraToolbarsManager3);
			DebugToolbar(ultraToolbarsManager4);
			DebugToolbar(ultraToolbarsManager5);
			DebugToolbar(ultraToolbarsManager6);
		}


		#endregion
		private void BinRuleManagerForm_Shown(object sender, System.EventArgs e) 
		{
			DebugToolbar(ultraToolbarsManager1);
			DebugToolbar(ultraToolbarsManager2);
			DebugToolbar(ultraToolbarsManager3);
			DebugToolbar(ultraToolbarsManager4);
			DebugToolbar(ultraToolbarsManager5);
			DebugToolbar(ultraToolbarsManager6);
		}
		private void DebugToolbar(UltraToolbarsManager bar)
		{
			foreach (ToolBase tb in bar.Tools)
			{
			}
		}
		/// <summary>
		/// Leaves only the first two tabs visible and hides every tab from index 2 on; this assumes
		/// the tab control has at least two tabs.
		/// </summary>
		private void HideExtraTabs()
		{
			try
			{
				// Until all lists are initiated
				// don't react on the tab visibility changes
				flagTabsReorginizing = true;
				tabControl.Tabs[0].Visible = true;
				tabControl.Tabs[1].Visible = true;
				for (int i = 2; i < tabControl.Tabs.Count; i++)
				{
					tabControl.Tabs[i].Visible = false;
				}
			}
			finally
			{
				flagTabsReorginizing = false;
			}
		}
		/// <summary>
		/// Hides the first two tabs only and leaves the visibility of the later tabs unchanged.
		/// </summary>
		private void HideDefaultTabs()
		{
			try
			{
				flagTabsReorginizing = true;
				for (int i = 0; i < 2; i++)
				{
					tabControl.Tabs[i].Visible = false;
				}
			}
			finally
			{
				flagTabsReorginizing = false;
			}
		}
		/// <summary>
		/// Looks the tab up by its key rather than its index, so tabName must match a key defined
		/// on tabControl.
		/// </summary>
		private void SetTabVisibility(string tabName, bool value)
		{
			try
			{
				flagTabsReorginizing = true;
				tabControl.Tabs[tabName].Visible = value;
			}
			finally
			{
				flagTabsReorginizing = false;
			}
		}
		/// <summary>
		/// Save the initial container of controls that may be relocated
		/// </summary>
		private void SaveInitialControlsState()
		{
			grdBinRulesManager_DefParent = panel1_Fill_Panel;
			ultraToolbarsManager1_DefContainer = ultraToolbarsManager1.DockWithinContainer;
		}
		/// <summary>
		/// Restore initial container of controls that may be relocated
		/// </summary>
		private void RestoreInitialControlsState()
		{
			HideExtraTabs();
			// Controls.Add moves the grid out of whatever tab page SetTabControls put it in and
			// back into panel1_Fill_Panel, because a WinForms control has a single parent.
			grdBinRulesManager_DefParent.Controls.Add(grdBinRulesManager); 
			ultraToolbarsManager1.DockWithinContainer = ultraToolbarsManager1_DefContainer;
		}
		/// <summary>
		/// Shows the named tab, docks the toolbar inside the tab page and moves the grid into it.
		/// Filling and BringToFront put the grid on top of the page's other docked controls;
		/// RestoreInitialControlsState undoes the move.
		/// </summary>
		private void SetTabControls(string tabName, UltraTabPageControl tabPage, UltraToolbarsManager toolBar, UltraGrid grid)
		{
			SetTabVisibility(tabName, true);
			toolBar.DockWithinContainer = tabPage;
			tabPage.Controls.Add(grid);
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.BringToFront();
		}
		#region GridFormatingFuncitons
		/// <summary>
		/// The band must contain a column with this key.
		/// </summary>
		private void HideColumn(UltraGridBand band, string colName)
		{
			band.Columns[colName].Hidden = true;
		}
		/// <summary>
		/// Sets the header caption and visible position, then returns the column so the caller can
		/// set its width, style or value list.
		/// </summary>
		private UltraGridColumn FormatColumn(UltraGridBand band, string colName, string Caption, int position)
		{
			UltraGridColumn col = band.Columns[colName];
			col.Header.Caption = Caption;
			col.Header.VisiblePosition = position;
			return col;
		}
		/// <summary>
		/// Formats band 0 of one of the three extra grids: shared key and flag columns are hidden,
		/// then each grid gets its own bin, grade code and Active value lists so their dropdowns
		/// show names for stored IDs.
		/// </summary>
		private void InitGrid(UltraGrid gr)
		{
			UltraGridBand oBand = gr.DisplayLayout.Bands[0];

			HideColumn(oBand, "ID");
			HideColumn(oBand, "DocumentTypeID");
			HideColumn(oBand, "L2");
			HideColumn(oBand, "L4");
			HideColumn(oBand, "IsActive");
			HideColumn(oBand, "OperationType");

			// Trade-in shows Reason Code Name at position 0, Bin at 1 and Active at 3; position 2
			// is unused because GradeCodeID is hidden for this grid.
			if (gr == grdTradeIn)
			{
				FormatColumn(oBand, "ReasonCodeName", "Reason Code Name", 0).Width = 160;

				UltraGridColumn colBin = FormatColumn(oBand, "BinID", "Bin", 1);
				colBin.Style = ColumnStyle.DropDownList;
				colBin.ValueList = Bins3;

				HideColumn(oBand, "GradeCodeID");

				UltraGridColumn colL1 = FormatColumn(oBand,"L1","Active",3);
				colL1.ValueList = AllowType3;
				colL1.Style = ColumnStyle.DropDownList;
			}
			// The return grid is the only one of the three that shows Grade Codes, at position 2
			// between Bin and Active.
			if (gr == grdFryReturn)
			{
				FormatColumn(oBand, "ReasonCodeName", "Reason Code Name", 0).Width = 160;

				UltraGridColumn colBin = FormatColumn(oBand, "BinID", "Bin", 1);
				colBin.Style = ColumnStyle.DropDownList;
				colBin.ValueList = Bins4;

				UltraGridColumn colGrd = FormatColumn(oBand, "GradeCodeID", "Grade Codes", 2);
				colGrd.ValueList = GradeCodes3;
				colGrd.Style = ColumnStyle.DropDownList;

				UltraGridColumn colL1 = FormatColumn(oBand, "L1", "Active",3);
				colL1.ValueList = AllowType4;
				colL1.Style = ColumnStyle.DropDownList;
			}
			// The sale grid hides both ReasonCodeName and GradeCodeID, leaving only Bin at
			// position 1 and Active at 3 visible among the formatted columns.
			if (gr == grdFruSale)
			{
				HideColumn(oBand, "ReasonCodeName");
				HideColumn(oBand, "GradeCodeID");

				UltraGridColumn colBin = FormatColumn(oBand, "BinID", "Bin", 1);
				colBin.Style = ColumnStyle.DropDownList;
				colBin.ValueList = Bins5;

				UltraGridColumn colL1 = FormatColumn(oBand, "L1", "Active",3);
				colL1.ValueList = AllowType5;
				colL1.Style = ColumnStyle.DropDownList;
			}
		}
		#endregion
		#region GridMethods
		/// <summary>
		/// Hides all six selectors and clears the active cell of ActiveRules when it is set; each
		/// null check lets this run even when the constructor returned before creating the
		/// controls.
		/// </summary>
		private void HideAddControls()
		{
			if (YNDSelector != null) YNDSelector.Hide();
			if (BinSelector != null) BinSelector.Hide();
			if (GradeCodeSelector != null) GradeCodeSelector.Hide();

			if (YNDSelector2 != null) YNDSelector2.Hide();
			if (BinSelector2 != null) BinSelector2.Hide();
			if (GradeCodeSelector2 != null) GradeCodeSelector2.Hide();

			if (ActiveRules != null) ActiveRules.ActiveCell = null;
		}

		#endregion
	}
}
