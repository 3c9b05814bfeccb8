/*
 * Edits, per location, which account each system account maps to for a product category, in three
 * grids: inventory products (group 2), non-inventory products (group 3) and gift cards (group 4).
 * Selecting a location in the tree loads all three mappings from COAService into separate
 * datasets. Selecting or clearing an account changes the bound row and records its SystemAccountID
 * in that group's change list. When the owning editor raises CategorySaved, only the recorded rows
 * are sent back through SaveAccountMapping, one group at a time. If changes are pending when the
 * user switches location, a prompt offers to save first, and the processing flag makes the reload
 * follow that save instead of the selection change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.QBIntegration.CategoryEditor;
using ValnoLia.Contract.QBIntegration;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Coordinator;

namespace ValnoLia.Client.QBIntegration.CategoryEditor
{
	/// <summary>
	/// User control placed on the category editor; it hooks the editor's save and close events and
	/// edits the three loaded datasets in place.
	/// </summary>
	public class AccountingTab : ValnoLia.Localization.LocalizationUserControlBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private System.Windows.Forms.SplitContainer splitter;
		private MelreVex.Wireless.UIP.Locations.ExplorerLocation accountLocation;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftsEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNonInventoryEditor;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInventoryEditor;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgGifts;
		private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsGiftCards;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgNonInventory;
		private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsNonInventory;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgInventory;
		private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsInventory;

		/// <summary>
		/// Location ID that save writes under; -1 until a tree node has been selected, and set just
		/// before each reload, so it names the location whose mappings the grids show.
		/// </summary>
		private int key = -1;
		/// <summary>
		/// Each group has its own list of SystemAccountIDs touched since the last load or save; an
		/// ID appears at most once, save sends exactly these rows, and a non-empty list triggers
		/// the prompt on location change.
		/// </summary>
		List<int> sysInvAccountsID;//变化了的系统账户
		List<int> sysNonInvAccountsID;
		List<int> sysGiftAccountsID;
		/// <summary>
		/// Owning editor; it supplies the department and category codes used for loading and raises
		/// the events this tab reacts to.
		/// </summary>
		WirelessClient.Manage.Products.CategoryEditor _editor;
		/// <summary>
		/// Set when the prompt is answered Yes and reset when editor_CategorySaved next runs; while
		/// it is set, SelectedNodeChanged skips its reload and editor_CategorySaved reloads
		/// instead.
		/// </summary>
		bool processing = false;

		public AccountingTab(WirelessClient.Manage.Products.CategoryEditor editor)
		{
			InitializeComponent();
			this.sysInvAccountsID = new List<int>();
			this.sysNonInvAccountsID = new List<int>();
			this.sysGiftAccountsID = new List<int>();
			this._editor = editor;
			// Both handlers are removed again in editor_FormClosed.
			this._editor.FormClosed += new FormClosedEventHandler(editor_FormClosed);
			this._editor.CategorySaved += new WirelessClient.Manage.Products.CategoryCreatedHandler(editor_CategorySaved);
			FormBase.SetGridStyle(dgInventory);
			FormBase.SetGridStyle(dgNonInventory);
			FormBase.SetGridStyle(dgGifts);
		}

		private void reloadData()
		{
			// Without a selected location there is nothing to query, so the grids keep their
			// current rows.
			if (null == this.accountLocation.GetSelectedNode)
			{
				return;
			}

			// Pending changes are dropped because the datasets are about to be replaced by the
			// server's values.
			this.sysInvAccountsID.Clear();
			this.sysNonInvAccountsID.Clear();
			this.sysGiftAccountsID.Clear();
			int locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			//先加载库存产品的配置
			ConfigAccountsRequestSchema schema = new ConfigAccountsRequestSchema();
			// The request row is added once and then changed between calls: altering
			// SystemAccountGroupID on the added row changes what the next GetAccountMapping sends,
			// because the row already belongs to the schema's table.
			ConfigAccountsRequestSchema.ConfigAccountsRequestRow request = schema.ConfigAccountsRequest.NewConfigAccountsRequestRow();
			request.LocationID = locationID;
			request.DepartmentID = this._editor.vDepartmentCode;
			request.CategoryID = this._editor.vCategoryCode;
			request.SystemAccountGroupID = 2;//默认账户

			schema.ConfigAccountsRequest.AddConfigAccountsRequestRow(request);

			try
			{
				// Clear comes before Merge so rows from the previous location do not mix with the
				// new ones; if the call throws, this grid stays empty and loading moves on to the
				// next group.
				this.dsInventory.Clear();
				this.dsInventory.Merge(COAService.Instance.ServiceOperation<ConfigAccountsSchema>(o =>
					o.GetAccountMapping(schema), null));
			}
			catch (Exception exc)
			{
				WorkspaceCore.HandleException(exc);
			}
			this.sysInvAccountsID.Clear();
			//加载非库存产品的配置
			request.SystemAccountGroupID = 3;
			try
			{
				this.dsNonInventory.Clear();
				this.dsNonInventory.Merge(COAService.Instance.ServiceOperation<ConfigAccountsSchema>(o =>
					o.GetAccountMapping(schema), null));
			}
			catch (Exception exc)
			{
				WorkspaceCore.HandleException(exc);
			}
			this.sysNonInvAccountsID.Clear();
			//加载礼品卡的配置
			request.SystemAccountGroupID = 4;
			try
			{
				this.dsGiftCards.Clear();
				this.dsGiftCards.Merge(COAService.Instance.ServiceOperation<ConfigAccountsSchema>(o =>
					o.GetAccountMapping(schema), null));
			}
			catch (Exception exc)
			{
				WorkspaceCore.HandleException(exc);
			}
			this.sysGiftAccountsID.Clear();
			// Recolouring runs after all three loads so inherited rows of the new data show gray.
			this.updateColor(this.dgInventory);
			this.updateColor(this.dgNonInventory);
			this.updateColor(this.dgGifts);
		}

		private void selectInventoryAccount()
		{
			// Requires an active row in the grid; the button and key handlers that call this act
			// on the current cell.
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			// The dialog receives the row's account type name and the current AccountID, or -1
			// when that column is null.
			ChartOfAccountsManagerForm frm = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
			frm.MdiParent = null;
			DialogResult dr = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			// Cancel leaves the row untouched and records no change; any other result reads
			// frm.Selected.
			if (DialogResult.Cancel == dr)
			{
				frm.Dispose();
				return;
			}
			row.IsInherited = false;
			row.AccountID = frm.Selected.ID;
			// The display text is number then name; for example, number 4000 and name Sales give
			// "4000 - Sales".
			row.AccountNumberWithName = string.Format("{0} - {1}", frm.Selected.AccountNumber, frm.Selected.AccountName);
			frm.Dispose();
			// Recording the SystemAccountID is what makes save send this row; the Contains check
			// keeps one entry per account.
			if (!this.sysInvAccountsID.Contains(row.SystemAccountID))
			{
				this.sysInvAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgInventory);
		}

		private void clearInventoryAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			// An inherited row has no account of its own to clear, so the user is warned and
			// nothing changes.
			if (!row.IsIsInheritedNull() && row.IsInherited)
			{
				MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SingleAccountClearFailure),
					MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			// For a location key above 0, a row with no AccountID is already empty and is left
			// alone; for a key of 0 or below the row is still reset, so key 0 with a null
			// AccountID goes on to mark the row inherited.
			if (0 < locationID && row.IsAccountIDNull())
			{
				return;
			}
			// -1 marks the row as cleared: save leaves AccountID unset for it, and the text falls
			// back to the inherited account, or to an empty string when there is none.
			row.AccountID = -1;
			row.AccountNumberWithName = row.IsInheritedAccountNull() ? string.Empty : row.InheritedAccount;
			row.IsInherited = true;
			if (!this.sysInvAccountsID.Contains(row.SystemAccountID))
			{
				this.sysInvAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgInventory);
		}

		private void selectNonInventoryAccount()
		{
			// Same steps as selectInventoryAccount, applied to the non-inventory grid and its
			// change list.
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			ChartOfAccountsManagerForm frm = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
			frm.MdiParent = null;
			DialogResult dr = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			if (DialogResult.Cancel == dr)
			{
				frm.Dispose();
				return;
			}

			row.IsInherited = false;
			row.AccountID = frm.Selected.ID;
			row.AccountNumberWithName = string.Format("{0} - {1}", frm.Selected.AccountNumber, frm.Selected.AccountName);
			frm.Dispose();
			if (!this.sysNonInvAccountsID.Contains(row.SystemAccountID))
			{
				this.sysNonInvAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgNonInventory);
		}

		private void clearNonInventoryAccount()
		{
			// Same rules as clearInventoryAccount, applied to the non-inventory grid and its
			// change list.
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			if (!row.IsIsInheritedNull() && row.IsInherited)
			{
				MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SingleAccountClearFailure),
					MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			if (0 < locationID && row.IsAccountIDNull())
			{
				return;
			}
			row.AccountID = -1;
			row.AccountNumberWithName = row.IsInheritedAccountNull() ? string.Empty : row.InheritedAccount;
			row.IsInherited = true;
			if (!this.sysNonInvAccountsID.Contains(row.SystemAccountID))
			{
				this.sysNonInvAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgNonInventory);
		}

		private void selectGiftsAccount()
		{
			// Same steps as selectInventoryAccount, applied to the gift card grid and its change
			// list.
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgGifts.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			ChartOfAccountsManagerForm frm = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
			frm.MdiParent = null;
			DialogResult dr = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
			if (DialogResult.Cancel == dr)
			{
				frm.Dispose();
				return;
			}

			row.IsInherited = false;
			row.AccountID = frm.Selected.ID;
			row.AccountNumberWithName = string.Format("{0} - {1}", frm.Selected.AccountNumber, frm.Selected.AccountName);
			frm.Dispose();
			if (!this.sysGiftAccountsID.Contains(row.SystemAccountID))
			{
				this.sysGiftAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgGifts);
		}

		private void clearGiftsAccount()
		{
			// Same rules as clearInventoryAccount, applied to the gift card grid and its change
			// list.
			ConfigAccountsSchema.ConfigAccountsRow row = (this.dgGifts.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			if (!row.IsIsInheritedNull() && row.IsInherited)
			{
				MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SingleAccountClearFailure),
					MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			if (0 < locationID && row.IsAccountIDNull())
			{
				return;
			}
			row.AccountID = -1;
			row.AccountNumberWithName = row.IsInheritedAccountNull() ? string.Empty : row.InheritedAccount;
			row.IsInherited = true;
			if (!this.sysGiftAccountsID.Contains(row.SystemAccountID))
			{
				this.sysGiftAccountsID.Add(row.SystemAccountID);
			}

			this.updateColor(this.dgGifts);
		}

		private void updateColor(UltraGrid grid)
		{
			// Walks every grid row: inherited rows turn gray, and rows with IsInherited false or
			// null turn black, so the account column shows which mappings are set locally.
			foreach (UltraGridRow row in grid.Rows)
			{
				ConfigAccountsSchema.ConfigAccountsRow cell = (row.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
				if (!cell.IsIsInheritedNull())
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = (cell.IsInherited) ? System.Drawing.Color.Gray : System.Drawing.Color.Black;
				}
				else
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = System.Drawing.Color.Black;
				}
			}
		}

		/// <summary>
		/// Writes the recorded changes for inventory, non-inventory and gift cards in that order,
		/// with one SaveAccountMapping call per group that has changes. Everything is saved under
		/// the location in key rather than the tree's current selection, because key is only
		/// updated before a reload and so names the location the grids were loaded for.
		/// </summary>
		void save(int departmentID, int categoryID)
		{
			//得到库存产品的账户参数
			ConfigAccountsModifySchema request = new ConfigAccountsModifySchema();
			int locationID = Convert.ToInt32(this.key);
			//库存表
			foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsInventory.ConfigAccounts)
			{
				// Only rows whose SystemAccountID was touched are sent; untouched rows keep
				// whatever the server holds.
				if (this.sysInvAccountsID.Contains(row.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow config = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					config.LocationID = locationID;
					config.DepartmentID = departmentID;
					config.CategoryID = categoryID;
					config.SystemAccountID = row.SystemAccountID;
					// A cleared row (AccountID -1) is sent without AccountID, leaving that column
					// null in the request.
					if (!(-1 == row.AccountID))
					{
						config.AccountID = row.AccountID;
					}
					config.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;

					request.ConfigAccountsModify.AddConfigAccountsModifyRow(config);
				}
			}

			try
			{
				// An empty request skips the service call entirely.
				if (0 < request.ConfigAccountsModify.Count)
				{
					COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
				}
			}
			catch (Exception exc)
			{
				// The error is shown and then rethrown, so later groups are not saved and their
				// change lists stay filled; editor_CategorySaved catches it to reset processing.
				WorkspaceCore.HandleException(exc);
				throw exc;
			}

			// The list and the reused request are cleared only after a successful call;
			// request.Clear empties the modify table before the next group fills it.
			this.sysInvAccountsID.Clear();
			request.Clear();
			//非库存表
			foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsNonInventory.ConfigAccounts)
			{
				if (this.sysNonInvAccountsID.Contains(row.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow config = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					config.LocationID = locationID;
					config.DepartmentID = departmentID;
					config.CategoryID = categoryID;
					config.SystemAccountID = row.SystemAccountID;
					if (!(-1 == row.AccountID))
					{
						config.AccountID = row.AccountID;
					}
					config.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(config);
				}
			}

			try
			{
				if (0 < request.ConfigAccountsModify.Count)
				{
					COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
				}
			}
			catch (Exception exc)
			{
				WorkspaceCore.HandleException(exc);
				throw exc;
			}

			this.sysNonInvAccountsID.Clear();
			request.Clear();
			//礼品卡表
			foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsGiftCards.ConfigAccounts)
			{
				if (this.sysGiftAccountsID.Contains(row.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow config = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					config.LocationID = locationID;
					config.DepartmentID = departmentID;
					config.CategoryID = categoryID;
					config.SystemAccountID = row.SystemAccountID;
					if (!(-1 == row.AccountID))
					{
						config.AccountID = row.AccountID;
					}
					config.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(config);
				}
			}

			try
			{
				if (0 < request.ConfigAccountsModify.Count)
				{
					COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
				}
			}
			catch (Exception exc)
			{
				WorkspaceCore.HandleException(exc);
				throw exc;
			}

			this.sysGiftAccountsID.Clear();
		}

		private void editor_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Removing with new delegate instances works because delegate equality compares target
			// and method.
			this._editor.FormClosed -= new FormClosedEventHandler(editor_FormClosed);
			this._editor.CategorySaved -= new WirelessClient.Manage.Products.CategoryCreatedHandler(editor_CategorySaved);
		}

		#region component event

		/// <summary>
		/// Handles the editor's save: writes the pending mappings for the given department and
		/// category, and, when processing was set by the location-change prompt, also reloads for
		/// the node now selected.
		/// </summary>
		private void editor_CategorySaved(int departmentID, int categoryID)
		{
			try
			{
				this.save(departmentID, categoryID);
			}
			catch
			{
				// processing is reset before rethrowing so that a failed save does not leave
				// SelectedNodeChanged unable to reload.
				this.processing = false;
				throw;
			}
			// SelectedNodeChanged skipped its reload while processing was set, so key and the
			// grids are refreshed here instead.
			if (this.processing)
			{
				if (null != this.accountLocation.GetSelectedNode)
				{
					this.key = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
				}
				this.reloadData();
			}
			this.processing = false;
		}

		private void accountLocation_BeforeSelectedNodeChanged(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			// Nothing new is being selected, so there is no prompt.
			if (e.NewSelections.Count == 0)
			{
				return;
			}

			// The prompt appears only when at least one group has recorded changes.
			if (0 < this.sysInvAccountsID.Count || 0 < this.sysNonInvAccountsID.Count || 0 < this.sysGiftAccountsID.Count)
			{
				DialogResult dr = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration,
					MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (DialogResult.Yes == dr)
				{
					// processing is set before DoCategorySave so that a SelectedNodeChanged
					// arriving while it is set leaves reloading to editor_CategorySaved.
					this.processing = true;
					this._editor.DoCategorySave(false);
				}
				else if (DialogResult.No == dr)
				{
					// No discards changes only by forgetting which rows were touched; the edited
					// values stay in the datasets until SelectedNodeChanged reloads them.
					this.sysInvAccountsID.Clear();
					this.sysNonInvAccountsID.Clear();
					this.sysGiftAccountsID.Clear();
				}
			}
		}

		private void accountLocation_SelectedNodeChanged(object sender, EventArgs e)
		{
			// While a save started from the prompt is pending, reloading is left to
			// editor_CategorySaved.
			if (!this.processing)
			{
				if (null != this.accountLocation.GetSelectedNode)
				{
					this.key = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
				}

				this.reloadData();
			}
		}

		private void txtInventoryEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The editor's buttons carry the keys Select and Delete; any key other than Select
			// clears the account. Either way the grid then leaves edit mode.
			if ("Select" == e.Button.Key)
			{
				this.selectInventoryAccount();
				this.dgInventory.PerformAction(UltraGridAction.ExitEditMode);
			}
			else
			{
				this.clearInventoryAccount();
				this.dgInventory.PerformAction(UltraGridAction.ExitEditMode);
			}
        }

        private void dgInventory_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Pressing Delete on the account cell clears the mapping, the same as the X button.
            if (e.KeyData == Keys.Delete && null != this.dgInventory.ActiveCell &&
                ("AccountNumberWithName" == this.dgInventory.ActiveCell.Column.Key))
            {
                this.clearInventoryAccount();
            }
        }

        private void dgInventory_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtNonInventoryEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if ("Select" == e.Button.Key)
			{
				this.selectNonInventoryAccount();
				this.dgNonInventory.PerformAction(UltraGridAction.ExitEditMode);
			}
			else
			{
				this.clearNonInventoryAccount();
				this.dgNonInventory.PerformAction(UltraGridAction.ExitEditMode);
			}
        }

        private void dgNonInventory_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && null != this.dgNonInventory.ActiveCell &&
                ("AccountNumberWithName" == this.dgNonInventory.ActiveCell.Column.Key))
            {
                this.clearNonInventoryAccount();
            }
        }

        private void dgNonInventory_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtGiftsEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if ("Select" == e.Button.Key)
			{
				this.selectGiftsAccount();
				this.dgGifts.PerformAction(UltraGridAction.ExitEditMode);
			}
			else
			{
				this.clearGiftsAccount();
				this.dgGifts.PerformAction(UltraGridAction.ExitEditMode);
			}
        }

        private void dgGifts_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && null != this.dgGifts.ActiveCell &&
                ("AccountNumberWithName" == this.dgGifts.ActiveCell.Column.Key))
            {
                this.clearGiftsAccount();
            }
        }

        private void dgGifts_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// Designer layout: each grid binds the ConfigAccounts table of its own dataset and hides
        /// the ID, flag, description and inherited-account columns. The account column is shown
        /// through a hidden text editor whose Select ("...") and Delete ("X") buttons route to the
        /// EditorButtonClick handlers. AllowUpdate is off, so cell values change only through code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraGroupBox grpGiftCardAccounts;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpNonInventoryAccounts;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpInventoryAccounts;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupGrid = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupGrid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            this.dgGifts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsGiftCards = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtGiftsEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dgNonInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsNonInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtNonInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dgInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.accountLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AccountingTab_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            grpGiftCardAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            grpNonInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            grpInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).BeginInit();
            grpGiftCardAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).BeginInit();
            grpNonInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).BeginInit();
            grpInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGiftCardAccounts
            // 
            grpGiftCardAccounts.Controls.Add(this.dgGifts);
            grpGiftCardAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpGiftCardAccounts.Location = new System.Drawing.Point(3, 214);
            grpGiftCardAccounts.Name = "grpGiftCardAccounts";
            grpGiftCardAccounts.Size = new System.Drawing.Size(450, 106);
            grpGiftCardAccounts.SupportThemes = false;
            grpGiftCardAccounts.TabIndex = 22;
            grpGiftCardAccounts.Text = "Gift Card Default Accounts";
            this.toolbarsManager.SetContextMenuUltra(this.dgGifts, "popupGiftCard");
            // 
            // dgGifts
            // 
            this.dgGifts.DataMember = "ConfigAccounts";
            this.dgGifts.DataSource = this.dsGiftCards;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance4.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgGifts.DisplayLayout.Appearance = appearance4;
            this.dgGifts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 59;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 48;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 53;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "System Account";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 138;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.Header.Caption = "Account Type";
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn13.Width = 126;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 98;
            ultraGridColumn15.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn15.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn15.EditorComponent = this.txtGiftsEditor;
            ultraGridColumn15.Header.Caption = "Account";
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn15.Width = 162;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 84;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            this.dgGifts.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgGifts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgGifts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgGifts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.dgGifts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgGifts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgGifts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgGifts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGifts.Location = new System.Drawing.Point(3, 16);
            this.dgGifts.Name = "dgGifts";
            this.dgGifts.Size = new System.Drawing.Size(444, 87);
            this.dgGifts.TabIndex = 0;
            this.dgGifts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgGifts_MouseDown);
            this.dgGifts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgGifts_KeyDown);
            // 
            // dsGiftCards
            // 
            this.dsGiftCards.DataSetName = "ConfigAccountsSchema";
            this.dsGiftCards.Locale = new System.Globalization.CultureInfo("");
            this.dsGiftCards.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtGiftsEditor
            // 
            editorButton5.Key = "Select";
            editorButton5.Text = "...";
            editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton6.Key = "Delete";
            editorButton6.Text = "X";
            this.txtGiftsEditor.ButtonsRight.Add(editorButton5);
            this.txtGiftsEditor.ButtonsRight.Add(editorButton6);
            this.txtGiftsEditor.Location = new System.Drawing.Point(267, 326);
            this.txtGiftsEditor.Name = "txtGiftsEditor";
            this.txtGiftsEditor.Size = new System.Drawing.Size(124, 21);
            this.txtGiftsEditor.TabIndex = 25;
            this.txtGiftsEditor.Visible = false;
            this.txtGiftsEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftsEditor_EditorButtonClick);
            // 
            // grpNonInventoryAccounts
            // 
            grpNonInventoryAccounts.Controls.Add(this.dgNonInventory);
            grpNonInventoryAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpNonInventoryAccounts.Location = new System.Drawing.Point(3, 129);
            grpNonInventoryAccounts.Name = "grpNonInventoryAccounts";
            grpNonInventoryAccounts.Size = new System.Drawing.Size(450, 85);
            grpNonInventoryAccounts.SupportThemes = false;
            grpNonInventoryAccounts.TabIndex = 21;
            grpNonInventoryAccounts.Text = "Non-inventory Products Default Accounts";
            this.toolbarsManager.SetContextMenuUltra(this.dgNonInventory, "popupNonInv");
            // 
            // dgNonInventory
            // 
            this.dgNonInventory.DataMember = "ConfigAccounts";
            this.dgNonInventory.DataSource = this.dsNonInventory;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance5.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgNonInventory.DisplayLayout.Appearance = appearance5;
            this.dgNonInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 59;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 48;
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 53;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.Caption = "System Account";
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn20.Width = 138;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn21.Header.Caption = "Account Type";
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.Width = 126;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 98;
            ultraGridColumn23.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn23.EditorComponent = this.txtNonInventoryEditor;
            ultraGridColumn23.Header.Caption = "Account";
            ultraGridColumn23.Header.VisiblePosition = 6;
            ultraGridColumn23.Width = 162;
            ultraGridColumn24.Header.VisiblePosition = 7;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 84;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            this.dgNonInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgNonInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgNonInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgNonInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.dgNonInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgNonInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgNonInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNonInventory.Location = new System.Drawing.Point(3, 16);
            this.dgNonInventory.Name = "dgNonInventory";
            this.dgNonInventory.Size = new System.Drawing.Size(444, 66);
            this.dgNonInventory.TabIndex = 0;
            this.dgNonInventory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgNonInventory_MouseDown);
            this.dgNonInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgNonInventory_KeyDown);
            // 
            // dsNonInventory
            // 
            this.dsNonInventory.DataSetName = "ConfigAccountsSchema";
            this.dsNonInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsNonInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtNonInventoryEditor
            // 
            editorButton7.Key = "Select";
            editorButton7.Text = "...";
            editorButton8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton8.Key = "Delete";
            editorButton8.Text = "X";
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton7);
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton8);
            this.txtNonInventoryEditor.Location = new System.Drawing.Point(137, 326);
            this.txtNonInventoryEditor.Name = "txtNonInventoryEditor";
            this.txtNonInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtNonInventoryEditor.TabIndex = 24;
            this.txtNonInventoryEditor.Visible = false;
            this.txtNonInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtNonInventoryEditor_EditorButtonClick);
            // 
            // grpInventoryAccounts
            // 
            grpInventoryAccounts.Controls.Add(this.dgInventory);
            grpInventoryAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpInventoryAccounts.Location = new System.Drawing.Point(3, 3);
            grpInventoryAccounts.Name = "grpInventoryAccounts";
            grpInventoryAccounts.Size = new System.Drawing.Size(450, 126);
            grpInventoryAccounts.SupportThemes = false;
            grpInventoryAccounts.TabIndex = 20;
            grpInventoryAccounts.Text = "Inventory Products Default Accounts";
            this.toolbarsManager.SetContextMenuUltra(this.dgInventory, "popupInventory");
            // 
            // dgInventory
            // 
            this.dgInventory.DataMember = "ConfigAccounts";
            this.dgInventory.DataSource = this.dsInventory;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance6.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgInventory.DisplayLayout.Appearance = appearance6;
            this.dgInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 59;
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 48;
            ultraGridColumn27.Header.VisiblePosition = 2;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 53;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.Header.Caption = "System Account";
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.Width = 142;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.Header.Caption = "Account Type";
            ultraGridColumn29.Header.VisiblePosition = 4;
            ultraGridColumn29.Width = 132;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.VisiblePosition = 5;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 98;
            ultraGridColumn31.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn31.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn31.EditorComponent = this.txtInventoryEditor;
            ultraGridColumn31.Header.Caption = "Account";
            ultraGridColumn31.Header.VisiblePosition = 6;
            ultraGridColumn31.Width = 168;
            ultraGridColumn32.Header.VisiblePosition = 7;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 84;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32});
            this.dgInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.dgInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInventory.Location = new System.Drawing.Point(3, 16);
            this.dgInventory.Name = "dgInventory";
            this.dgInventory.Size = new System.Drawing.Size(444, 107);
            this.dgInventory.TabIndex = 0;
            this.dgInventory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgInventory_MouseDown);
            this.dgInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgInventory_KeyDown);
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "ConfigAccountsSchema";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtInventoryEditor
            // 
            editorButton9.Key = "Select";
            editorButton9.Text = "...";
            editorButton10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton10.Key = "Delete";
            editorButton10.Text = "X";
            this.txtInventoryEditor.ButtonsRight.Add(editorButton9);
            this.txtInventoryEditor.ButtonsRight.Add(editorButton10);
            this.txtInventoryEditor.Location = new System.Drawing.Point(7, 326);
            this.txtInventoryEditor.Name = "txtInventoryEditor";
            this.txtInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtInventoryEditor.TabIndex = 23;
            this.txtInventoryEditor.Visible = false;
            this.txtInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtInventoryEditor_EditorButtonClick);
            // 
            // accountLocation
            // 
            this.accountLocation.ContextMenuShow = false;
            this.accountLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountLocation.FlatMode = false;
            this.accountLocation.Location = new System.Drawing.Point(0, 0);
            this.accountLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.Standard;
            this.accountLocation.Name = "accountLocation";
            this.accountLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.Terminal;
            this.accountLocation.ShowActiveOnly = true;
            this.accountLocation.ShowToolBar = true;
            this.accountLocation.Size = new System.Drawing.Size(229, 520);
            this.accountLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.CheckBox;
            this.accountLocation.TabIndex = 1;
            this.accountLocation.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.ALL;
            this.accountLocation.BeforeSelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.BeforeSelectedNodeChangedHandler(this.accountLocation_BeforeSelectedNodeChanged);
            this.accountLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.accountLocation_SelectedNodeChanged);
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
            this.splitter.Panel2.Controls.Add(this.txtGiftsEditor);
            this.splitter.Panel2.Controls.Add(this.txtNonInventoryEditor);
            this.splitter.Panel2.Controls.Add(this.txtInventoryEditor);
            this.splitter.Panel2.Controls.Add(grpGiftCardAccounts);
            this.splitter.Panel2.Controls.Add(grpNonInventoryAccounts);
            this.splitter.Panel2.Controls.Add(grpInventoryAccounts);
            this.splitter.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitter.Size = new System.Drawing.Size(689, 520);
            this.splitter.SplitterDistance = 229;
            this.splitter.TabIndex = 5;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            buttonTool9.SharedProps.Caption = "...";
            buttonTool10.SharedProps.Caption = "X";
            popupGrid.SharedProps.Caption = "popupGrid";
            popupGrid.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12});
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            popupGrid});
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
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).EndInit();
            grpGiftCardAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).EndInit();
            grpNonInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).EndInit();
            grpInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).EndInit();
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            this.splitter.Panel2.PerformLayout();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
