/*
 * Shows and edits, for one location at a time, how each system account of the product being edited
 * maps to a chart-of-accounts entry. Picking a node in the location tree calls reloadData, which
 * builds a ConfigAccountsRequestSchema from the product and merges COAService's answer into
 * dsAccountsSchema, the grid's data source. Picking or clearing an account, through cell buttons,
 * the context menu or the Delete key, changes the bound row and records its SystemAccountID in
 * sysAccountsID. When the editor raises ProductSaved, save sends only the recorded rows for the
 * location held in key and then empties the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Contract.QBIntegration;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Coordinator;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Localization;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Manage.Product;

namespace ValnoLia.Client.QBIntegration.ProductEditor
{
	internal class AccountingTab : LocalizationUserControlBase
	{
		/// <summary>
		/// Editor whose save and inventory events drive loading and saving here.
		/// </summary>
		private MelreVex.Manage.Product.ProductEditor _editor;
		/// <summary>
		/// SystemAccountIDs of rows changed since the last load or save; a non-empty list means
		/// unsaved edits, and save sends only these rows.
		/// </summary>
		private List<int> sysAccountsID;
		/// <summary>
		/// Location ID of the last selected tree node, -1 until a node is selected; save uses it as
		/// LocationID.
		/// </summary>
		private int key = -1;

		internal AccountingTab(MelreVex.Manage.Product.ProductEditor editor)
		{
			this.InitializeComponent();
			_editor = editor;
			_editor.FormClosed += new FormClosedEventHandler(this.editor_FormClosed);
			_editor.ProductSaved += new ProductCreatedHandler(this.editor_ProductSaved);
            _editor.ProductInventoryChanged += new ProductInventoryChangedHandler(this.editor_ProductInventoryChanged);
			sysAccountsID = new List<int>();
			ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStyle(dgAccounts);
		}

		#region Event Handler
		private void editor_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Removing ProductSaved here stops later editor saves from calling save on this
			// control.
			_editor.FormClosed -= editor_FormClosed;
			_editor.ProductSaved -= new ProductCreatedHandler(this.editor_ProductSaved);
		}

		private void editor_ProductSaved(MelreVex.Business.Ps_ProductsItem product)
		{
			// Runs inside the editor's save; an exception rethrown by save reaches the editor.
			this.save(product);
		}

		private void accountLocation_BeforeSelectedNodeChanged(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			if (e.NewSelections.Count == 0) { return; }
			// Before the tree moves away, pending edits are offered for saving; the editor's save
			// raises ProductSaved, and save still sees the old location in key because
			// SelectedNodeChanged has not fired yet.
			if (0 < sysAccountsID.Count)
			{
				DialogResult res = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.Yes == res)
				{
					_editor.DoSaveProduct();

				}
				else if (DialogResult.No == res)
				{
					// Dropping the marks means the reload that follows simply replaces the edited
					// rows.
					sysAccountsID.Clear();
				}
			}
		}

		private void accountLocation_SelectedNodeChanged(object sender, EventArgs e)
		{
			if (accountLocation.GetSelectedNode != null)
			{
				key = Convert.ToInt32(accountLocation.GetSelectedNode.Key);
			}
			reloadData();
		}

		private void editor_ProductInventoryChanged(int id, int invType, int sysCat, bool isProfit)
		{
			// The product values come from the event arguments rather than from CurrentProduct.
			reloadData(id, invType, sysCat, isProfit);
		}

		private void txtAccountEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// These keys match the EditorButton keys set in InitializeComponent.
			if ("Select" == e.Button.Key)
			{
				selectAccount();
				dgAccounts.PerformAction(UltraGridAction.NextCellByTab);
			}
			else if ("Delete" == e.Button.Key)
			{
				clearAccount();
				dgAccounts.PerformAction(UltraGridAction.NextCellByTab);
			}
			return;
		}

		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Select Account":
					// selectAccount and clearAccount dereference ActiveRow, so the menu does
					// nothing without one.
					if (dgAccounts.ActiveRow == null) { return; }
			selectAccount();
			dgAccounts.PerformAction(UltraGridAction.NextCellByTab);
					return;
				case "Clear Account":
					if (dgAccounts.ActiveRow == null) { return; }
			clearAccount();
			dgAccounts.PerformAction(UltraGridAction.NextCellByTab);
					return;
				default:
					return;
			}
		}
		
		private void dgAccounts_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete clears only when the focused cell is the Account column.
			if (Keys.Delete == e.KeyData)
			{
				if (dgAccounts.ActiveCell != null && "AccountNumberWithName" == dgAccounts.ActiveCell.Column.Key)
				{
					clearAccount();
				}
			}
		}	
		#endregion

		#region Private method
		/// <summary>
		/// Reload Data
		/// </summary>
		private void reloadData()
		{
			// Needs both a selected location and a loaded product.
			if (accountLocation.GetSelectedNode == null || _editor.CurrentProduct == null) { return; }

			// Rows are about to be replaced, so earlier change marks no longer apply.
			sysAccountsID.Clear();
			int locationID = Convert.ToInt32(accountLocation.GetSelectedNode.Key);
			ConfigAccountsRequestSchema request = new ConfigAccountsRequestSchema();
			ConfigAccountsRequestSchema.ConfigAccountsRequestRow requestRow = request.ConfigAccountsRequest.NewConfigAccountsRequestRow();
			requestRow.LocationID = locationID;
			requestRow.ProductID = _editor.CurrentProduct.ID;

			InventoryType invType = (InventoryType)_editor.CurrentProduct.InventoryType;
			// Deposit category wins over inventory type: a Deposit product of type Inventory gets
			// the Deposit group, not Stock; a type matching no branch leaves SystemAccountGroupID
			// unset.
			if ((int)MelreVex.Business.Ps_ProductCategories.Deposit == _editor.CurrentProduct.SystemCategory)
			{
				requestRow.SystemAccountGroupID = (int)AccountingGroup.Deposit;
			}
			else
			{
				if (InventoryType.FinishGood == invType || InventoryType.Inventory == invType)
				{
					requestRow.SystemAccountGroupID = (int)AccountingGroup.Stock;
				}
				else if (InventoryType.Service == invType)
				{
					requestRow.SystemAccountGroupID = (int)AccountingGroup.Service;
				}
			}
			requestRow.InventoryType = _editor.CurrentProduct.InventoryType;
			requestRow.SystemCategory = _editor.CurrentProduct.SystemCategory;
			requestRow.IsProfitProduct = _editor.CurrentProduct.IsProfitProduct;
			request.ConfigAccountsRequest.AddConfigAccountsRequestRow(requestRow);
			// Clearing first keeps rows of the previous location from staying beside the new ones.
			dsAccountsSchema.ConfigAccounts.Clear();

			try
			{
				// ServiceOperation hands the service to the lambda; the returned schema is merged
				// into the bound dataset, which refreshes the grid.
				dsAccountsSchema.Merge(
					COAService.Instance.ServiceOperation<ConfigAccountsSchema>(
						(o) => { return o.GetAccountMapping(request); },
						null
					)
				);
			}
			catch (Exception ex)
			{
				// On failure the error is shown and not rethrown, leaving the grid empty.
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
			}
			updateColor(dgAccounts);
		}

		/// <summary>
		/// Same steps as reloadData(), with product ID, inventory type, category and profit flag
		/// taken from the parameters.
		/// </summary>
		private void reloadData(int id, int inventoryType, int sysCat, bool isProfit)
		{
			if (accountLocation.GetSelectedNode == null || _editor.CurrentProduct == null) { return; }

			sysAccountsID.Clear();
			int locationID = Convert.ToInt32(accountLocation.GetSelectedNode.Key);
			ConfigAccountsRequestSchema request = new ConfigAccountsRequestSchema();
			ConfigAccountsRequestSchema.ConfigAccountsRequestRow requestRow = request.ConfigAccountsRequest.NewConfigAccountsRequestRow();
			requestRow.LocationID = locationID;
			requestRow.ProductID = id;

			InventoryType invType = (InventoryType)inventoryType;
			if ((int)MelreVex.Business.Ps_ProductCategories.Deposit == sysCat)
			{
				requestRow.SystemAccountGroupID = (int)AccountingGroup.Deposit;
			}
			else
			{
				if (InventoryType.FinishGood == invType || InventoryType.Inventory == invType)
				{
					requestRow.SystemAccountGroupID = (int)AccountingGroup.Stock;
				}
				else if (InventoryType.Service == invType)
				{
					requestRow.SystemAccountGroupID = (int)AccountingGroup.Service;
				}
			}
			requestRow.InventoryType = inventoryType;
			requestRow.SystemCategory = sysCat;
			requestRow.IsProfitProduct = isProfit;
			request.ConfigAccountsRequest.AddConfigAccountsRequestRow(requestRow);
			dsAccountsSchema.ConfigAccounts.Clear();

			try
			{
				dsAccountsSchema.Merge(
					COAService.Instance.ServiceOperation<ConfigAccountsSchema>(
						(o) => { return o.GetAccountMapping(request); },
						null
					)
				);
			}
			catch (Exception ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
			}
			updateColor(dgAccounts);
		}

		/// <summary>
		/// Select account
		/// </summary>
		private void selectAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow activeRow = (((dgAccounts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow);
			// Opens the chart-of-accounts form filtered by the row's account type, preselecting
			// its AccountID, or -1 when the row has none.
			ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, activeRow.AccountTypeName, activeRow.IsAccountIDNull() ? -1 : activeRow.AccountID);
			form.MdiParent = null;
			DialogResult result = form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			// Cancel leaves the row unchanged; any other result is taken as a selection.
			if (DialogResult.Cancel == result)
			{
				form.Dispose();
				return;
			}

			// An explicit pick is no longer inherited, so clearAccount will allow clearing it.
			activeRow.IsInherited = false;
			activeRow.AccountID = form.Selected.ID;
			activeRow.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
			form.Dispose();
			// The Contains check keeps one entry per system account however often it is edited.
			if (!sysAccountsID.Contains(activeRow.SystemAccountID))
			{
				sysAccountsID.Add(activeRow.SystemAccountID);
			}
			updateColor(dgAccounts);
		}

		/// <summary>
		/// Clear account
		/// </summary>
		private void clearAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow activeRow = (((dgAccounts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow);
			// Inherited mappings cannot be cleared here; the user is warned instead.
			if (false == activeRow.IsIsInheritedNull() && activeRow.IsInherited)
			{
				MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.DeleteInheritedAccount), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (activeRow.IsAccountIDNull()) { return; }
			// -1 marks "no account"; save then leaves AccountID unset for this row. The displayed
			// text falls back to the inherited account, which updateColor shows in gray.
			activeRow.AccountID = -1;
			activeRow.AccountNumberWithName = (false == activeRow.IsInheritedAccountNull()) ? activeRow.InheritedAccount : string.Empty;
			if (!sysAccountsID.Contains(activeRow.SystemAccountID))
			{
				sysAccountsID.Add(activeRow.SystemAccountID);
			}
			updateColor(dgAccounts);
		}

		/// <summary>
		/// Update color
		/// </summary>
		/// <param name="grid"></param>
		private void updateColor(UltraGrid grid)
		{
			// Gray means the shown account equals the inherited one: InheritedAccount "4000 -
			// Sales" with AccountNumberWithName "4000 - Sales" is gray, any other text is black,
			// and a null in either column gives black.
			foreach (UltraGridRow row in grid.Rows)
			{
				ConfigAccountsSchema.ConfigAccountsRow iRow = ((row.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
				if (false == iRow.IsInheritedAccountNull() && false == iRow.IsAccountNumberWithNameNull())
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = (iRow.InheritedAccount == iRow.AccountNumberWithName)
						? Color.Gray : Color.Black;
				}
				else
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
				}
			}
		}

		/// <summary>
		/// Save configuration
		/// </summary>
		/// <param name="product"></param>
		private void save(MelreVex.Business.Ps_ProductsItem product)
		{
			ConfigAccountsModifySchema request = new ConfigAccountsModifySchema();
			// The location is the last selected node's key, not read again from the tree.
			int locationID = Convert.ToInt32(key);

			foreach (ConfigAccountsSchema.ConfigAccountsRow m in dsAccountsSchema.ConfigAccounts)
			{
				// Only rows marked by selectAccount or clearAccount are sent.
				if (sysAccountsID.Contains(m.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow row = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					row.LocationID = locationID;
					row.SystemAccountID = m.SystemAccountID;
					// A cleared mapping (-1) is sent with AccountID left unset.
					if (-1 != m.AccountID)
					{
						row.AccountID = m.AccountID;
					}
					row.ProductID = product.ID;
					row.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(row);
				}
			}

			try
			{
				// No service call when nothing was changed.
				if (0 < request.ConfigAccountsModify.Count)
				{
					COAService.Instance.ServiceOperation(o => { o.SaveAccountMapping(request); });
				}
			}
			catch (Exception ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
				// Rethrown so the editor's save sees the failure; sysAccountsID is then kept, so
				// the edits stay marked.
				throw ex;
			}

			// Marks are dropped only after a successful send.
			sysAccountsID.Clear();
		}
		#endregion
		private void dgAccounts_MouseUp(object sender, MouseEventArgs e)
		{
			// Runs on each mouse release over the grid, passing the pointer position to
			// GridHelper.
			GridHelper gridHelper = new GridHelper(dgAccounts);
			gridHelper.SelectRowUnderCursor(e.Location);
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitter;
		private MelreVex.Wireless.UIP.Locations.ExplorerLocation accountLocation;
		private System.Windows.Forms.GroupBox grpAccounting;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgAccounts;
		/// <summary>
		/// Typed dataset bound to dgAccounts through its ConfigAccounts table; reloadData fills it
		/// and save reads it.
		/// </summary>
		private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsAccountsSchema;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAccountEditor;

		/// <summary>
		/// components holds toolbarsManager, which was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Grid AllowUpdate is false, so account changes reach rows only through selectAccount and
		/// clearAccount; the Account column uses txtAccountEditor with the Select and Delete
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
			this.txtAccountEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.splitter = new System.Windows.Forms.SplitContainer();
			this.accountLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
			this.grpAccounting = new System.Windows.Forms.GroupBox();
			this.dgAccounts = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsAccountsSchema = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._AccountingTab_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._AccountingTab_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._AccountingTab_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._AccountingTab_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
			this.splitter.Panel1.SuspendLayout();
			this.splitter.Panel2.SuspendLayout();
			this.splitter.SuspendLayout();
			this.grpAccounting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccountsSchema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// txtAccountEditor
			// 
			editorButton1.Key = "Select";
			editorButton1.Text = "...";
			editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
			editorButton2.Key = "Delete";
			editorButton2.Text = "X";
			this.txtAccountEditor.ButtonsRight.Add(editorButton1);
			this.txtAccountEditor.ButtonsRight.Add(editorButton2);
			this.txtAccountEditor.Location = new System.Drawing.Point(3, 263);
			this.txtAccountEditor.Name = "txtAccountEditor";
			this.txtAccountEditor.Size = new System.Drawing.Size(124, 21);
			this.txtAccountEditor.TabIndex = 4;
			this.txtAccountEditor.Visible = false;
			this.txtAccountEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtAccountEditor_EditorButtonClick);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter.Location = new System.Drawing.Point(0, 0);
			this.splitter.Name = "splitter";
			// 
			// splitter.Panel1
			// 
			this.splitter.Panel1.Controls.Add(this.accountLocation);
			// 
			// splitter.Panel2
			// 
			this.splitter.Panel2.Controls.Add(this.grpAccounting);
			this.splitter.Panel2.Padding = new System.Windows.Forms.Padding(3);
			this.splitter.Size = new System.Drawing.Size(689, 520);
			this.splitter.SplitterDistance = 229;
			this.splitter.TabIndex = 0;
			// 
			// accountLocation
			// 
			this.accountLocation.ContextMenuShow = false;
			this.accountLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.accountLocation.FlatMode = false;
			this.accountLocation.Location = new System.Drawing.Point(0, 0);
			this.accountLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.Default;
			this.accountLocation.Name = "accountLocation";
			this.accountLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.None;
			this.accountLocation.ShowActiveOnly = true;
			this.accountLocation.ShowToolBar = true;
			this.accountLocation.Size = new System.Drawing.Size(229, 520);
			this.accountLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.Enabled;
			this.accountLocation.TabIndex = 1;
			this.accountLocation.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.All;
			this.accountLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.accountLocation_SelectedNodeChanged);
			this.accountLocation.BeforeSelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.BeforeSelectedNodeChangedHandler(this.accountLocation_BeforeSelectedNodeChanged);
			// 
			// grpAccounting
			// 
			this.grpAccounting.BackColor = System.Drawing.Color.Transparent;
			this.grpAccounting.Controls.Add(this.txtAccountEditor);
			this.grpAccounting.Controls.Add(this.dgAccounts);
			this.grpAccounting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpAccounting.Location = new System.Drawing.Point(3, 3);
			this.grpAccounting.Name = "grpAccounting";
			this.grpAccounting.Size = new System.Drawing.Size(450, 514);
			this.grpAccounting.TabIndex = 0;
			this.grpAccounting.TabStop = false;
			// 
			// dgAccounts
			// 
			this.toolbarsManager.SetContextMenuUltra(this.dgAccounts, "popupGrid");
			this.dgAccounts.DataMember = "ConfigAccounts";
			this.dgAccounts.DataSource = this.dsAccountsSchema;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.FontData.SizeInPoints = 8F;
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.dgAccounts.DisplayLayout.Appearance = appearance1;
			this.dgAccounts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 52;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.Width = 37;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 37;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn4.Header.Caption = "System Account";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 146;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.Header.Caption = "Type";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 128;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 91;
			ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn7.EditorComponent = this.txtAccountEditor;
			ultraGridColumn7.Header.Caption = "Account";
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 168;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.Width = 54;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6,
			ultraGridColumn7,
			ultraGridColumn8});
			this.dgAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgAccounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgAccounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgAccounts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgAccounts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgAccounts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgAccounts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			this.dgAccounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.dgAccounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.dgAccounts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgAccounts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dgAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgAccounts.Location = new System.Drawing.Point(3, 16);
			this.dgAccounts.Name = "dgAccounts";
			this.dgAccounts.Size = new System.Drawing.Size(444, 495);
			this.dgAccounts.TabIndex = 0;
			this.dgAccounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAccounts_KeyDown);
			this.dgAccounts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgAccounts_MouseUp);
			// 
			// dsAccountsSchema
			// 
			this.dsAccountsSchema.DataSetName = "ConfigAccountsSchema";
			this.dsAccountsSchema.Locale = new System.Globalization.CultureInfo("");
			this.dsAccountsSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			buttonTool1.SharedPropsInternal.Caption = "...";
			buttonTool2.SharedPropsInternal.Caption = "X";
			popupMenuTool1.SharedPropsInternal.Caption = "popupGrid";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool3,
			buttonTool4});
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			buttonTool2,
			popupMenuTool1});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _AccountingTab_Toolbars_Dock_Area_Left
			// 
			this._AccountingTab_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AccountingTab_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._AccountingTab_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._AccountingTab_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AccountingTab_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._AccountingTab_Toolbars_Dock_Area_Left.Name = "_AccountingTab_Toolbars_Dock_Area_Left";
			this._AccountingTab_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 520);
			this._AccountingTab_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _AccountingTab_Toolbars_Dock_Area_Right
			// 
			this._AccountingTab_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AccountingTab_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._AccountingTab_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._AccountingTab_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AccountingTab_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(689, 0);
			this._AccountingTab_Toolbars_Dock_Area_Right.Name = "_AccountingTab_Toolbars_Dock_Area_Right";
			this._AccountingTab_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 520);
			this._AccountingTab_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _AccountingTab_Toolbars_Dock_Area_Top
			// 
			this._AccountingTab_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AccountingTab_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._AccountingTab_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._AccountingTab_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AccountingTab_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._AccountingTab_Toolbars_Dock_Area_Top.Name = "_AccountingTab_Toolbars_Dock_Area_Top";
			this._AccountingTab_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(689, 0);
			this._AccountingTab_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _AccountingTab_Toolbars_Dock_Area_Bottom
			// 
			this._AccountingTab_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._AccountingTab_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._AccountingTab_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._AccountingTab_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._AccountingTab_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 520);
			this._AccountingTab_Toolbars_Dock_Area_Bottom.Name = "_AccountingTab_Toolbars_Dock_Area_Bottom";
			this._AccountingTab_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(689, 0);
			this._AccountingTab_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// AccountingTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitter);
			this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Bottom);
			this.Name = "AccountingTab";
			this.Size = new System.Drawing.Size(689, 520);
			((System.ComponentModel.ISupportInitialize)(this.txtAccountEditor)).EndInit();
			this.splitter.Panel1.ResumeLayout(false);
			this.splitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
			this.splitter.ResumeLayout(false);
			this.grpAccounting.ResumeLayout(false);
			this.grpAccounting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccountsSchema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
