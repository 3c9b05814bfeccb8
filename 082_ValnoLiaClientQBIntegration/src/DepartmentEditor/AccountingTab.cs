/*
 * Edits, for one department, which chart-of-accounts account is mapped to each system account at a
 * chosen location, in three groups: inventory products, non-inventory products and gift cards.
 * Choosing a node in the location tree loads each group's mapping from COAService into its own
 * dataset and grid. The Account cell's buttons, or the Delete key on that cell, open the account
 * picker or reset the row to its inherited account. Each edit records the row's SystemAccountID in
 * that group's pending list, and only listed rows are sent when the department editor raises
 * DepartmentSaved. The key field holds the location the grids were loaded for, and the processing
 * flag lets a save started from the leave-location prompt take over the reload that the node
 * change would otherwise do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Contract.QBIntegration;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Coordinator;
using FormBase = ValnoLia.Documents.UI.Core.FormBase;
using ValnoLia.Client.QBIntegration.Properties;

using MelreVex.Wireless.Client;

using WirelessClient;
using WirelessClient.Manage.Products;


namespace ValnoLia.Client.QBIntegration.DepartmentEditor
{
	public partial class AccountingTab : ValnoLia.Localization.LocalizationUserControlBase
	{
		/// <summary>
		/// SystemAccountIDs of inventory rows changed since the last load or save. Save sends only
		/// these rows, and a non-empty list triggers the save prompt before the location changes.
		/// The next two lists do the same for the non-inventory and gift card grids.
		/// </summary>
		private List<Int32> sysInvAccountsID;
		private List<Int32> sysNonInvAccountsID;
		private List<Int32> sysGiftAccountsID;

		private WirelessClient.Manage.Products.DepartmentEditor _editor;
		/// <summary>
		/// True from the moment the user answers Yes to the save prompt until
		/// editor_DepartmentSaved finishes. While it is set, accountLocation_SelectedNodeChanged
		/// skips its reload.
		/// </summary>
		private Boolean processing;
		public AccountingTab(WirelessClient.Manage.Products.DepartmentEditor editor)
		{
			InitializeComponent();

			this.sysInvAccountsID = new List<Int32>();
			this.sysNonInvAccountsID = new List<Int32>();
			this.sysGiftAccountsID = new List<Int32>();
			this._editor = editor;
			// Both subscriptions are removed again in editor_FormClosed.
			this._editor.FormClosed += new FormClosedEventHandler(editor_FormClosed);
			this._editor.DepartmentSaved += new DepartmentCreatedHandler(editor_DepartmentSaved);
			FormBase.SetGridStyle(dgInventory);
			FormBase.SetGridStyle(dgNonInventory);
			FormBase.SetGridStyle(dgGifts);
		}

		/// <summary>
		/// Location ID used by save, taken from the selected node's key by the node-change and save
		/// handlers. It stays -1 until one of them runs with a node selected.
		/// </summary>
		private Int32 key = -1;
		/// <summary>
		/// Replaces all three datasets with the server's mapping for the selected location and the
		/// editor's department. The one request row is reused, and only its SystemAccountGroupID
		/// changes between calls: 2 loads inventory, 3 non-inventory, 4 gift cards. A failing call
		/// goes to WorkspaceCore.HandleException and leaves that dataset empty, while the other
		/// groups still load. The pending lists are emptied, so reloading drops unsaved edits.
		/// </summary>
		private void reloadData()
		{
			// With no node selected nothing is cleared or fetched, and the grids keep their
			// current rows.
			if (null == this.accountLocation.GetSelectedNode)
			    return;

			this.sysInvAccountsID.Clear();
			this.sysNonInvAccountsID.Clear();
			this.sysGiftAccountsID.Clear();

			// The node key must be a numeric string; Convert.ToInt32 throws otherwise.
			Int32 locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			ConfigAccountsRequestSchema request = new ConfigAccountsRequestSchema();
			ConfigAccountsRequestSchema.ConfigAccountsRequestRow dr = request.ConfigAccountsRequest.NewConfigAccountsRequestRow();
			dr.LocationID = locationID;
            dr.DepartmentID = this._editor.vDepartmentCode;
			dr.SystemAccountGroupID = 2;
			request.ConfigAccountsRequest.AddConfigAccountsRequestRow(dr);
			try
			{
				// Cleared before the merge so rows from the previous location don't remain
				// alongside the new ones.
				this.dsInventory.Clear();
				this.dsInventory.Merge(
				    COAService.Instance.ServiceOperation(o => { return o.GetAccountMapping(request); }));
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
			}
			this.sysInvAccountsID.Clear();

			dr.SystemAccountGroupID = 3;
			try
			{
				this.dsNonInventory.Clear();
				this.dsNonInventory.Merge(
				    COAService.Instance.ServiceOperation(o => { return o.GetAccountMapping(request); }));
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
			}
			this.sysNonInvAccountsID.Clear();

			dr.SystemAccountGroupID = 4;
			try
			{
				this.dsGiftCards.Clear();
				this.dsGiftCards.Merge(
				    COAService.Instance.ServiceOperation(o => { return o.GetAccountMapping(request); }));
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
			}
			this.sysGiftAccountsID.Clear();

			// Recoloring runs after all three loads, so inherited accounts show in gray from the
			// start.
			this.updateColor(this.dgInventory);
			this.updateColor(this.dgNonInventory);
			this.updateColor(this.dgGifts);
		}

		/// <summary>
		/// Works on the grid's active row, which must exist. Opens the account picker modally,
		/// filtered by the row's account type and preselecting its current account, or -1 when it
		/// has none. Any result except Cancel stores the picked account as an explicit,
		/// non-inherited mapping. The display text is built from number and name, e.g. "4000 -
		/// Sales". The row is then marked pending and the grid recolored.
		/// </summary>
		private void selectInventoryAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			ChartOfAccountsManagerForm accountsForm = new ChartOfAccountsManagerForm(true,
			    dr.AccountTypeName, dr.IsAccountIDNull() ? -1 : dr.AccountID);
			accountsForm.MdiParent = null;
			DialogResult result = accountsForm.ShowDialog(ApplicationClient.ApplicationMainForm);
			if (DialogResult.Cancel == result)
			{
			    accountsForm.Dispose();
			    return;
			}

			dr.IsInherited = false;
			dr.AccountID = accountsForm.Selected.ID;
			dr.AccountNumberWithName = string.Format("{0} - {1}", accountsForm.Selected.AccountNumber, accountsForm.Selected.AccountName);
			accountsForm.Dispose();
			if (!this.sysInvAccountsID.Contains(dr.SystemAccountID))
				this.sysInvAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgInventory);
		}
		/// <summary>
		/// Resets the active row to its inherited account. AccountID becomes -1, the text shows
		/// InheritedAccount (empty when that is null) and IsInherited is set, so save later sends
		/// the row without an AccountID. A row that is already inherited only gets a warning. When
		/// the location key is positive and the row has no AccountID, there is nothing to clear and
		/// the row is left alone. With a key of zero or less, the reset goes ahead regardless.
		/// </summary>
		private void clearInventoryAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			if (!dr.IsIsInheritedNull() && dr.IsInherited)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.SetNullValueFail), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Int32 locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			if (0 < locationID && dr.IsAccountIDNull())
				return;

			dr.AccountID = -1;
			dr.AccountNumberWithName = dr.IsInheritedAccountNull() ? string.Empty : dr.InheritedAccount;
			dr.IsInherited = true;

			if (!this.sysInvAccountsID.Contains(dr.SystemAccountID))
				this.sysInvAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgInventory);
		}


		/// <summary>
		/// Same steps as selectInventoryAccount, for the non-inventory grid and its pending list.
		/// </summary>
		private void selectNonInventoryAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			ChartOfAccountsManagerForm accountsForm = new ChartOfAccountsManagerForm(true,
			    dr.AccountTypeName, dr.IsAccountIDNull() ? -1 : dr.AccountID);
			accountsForm.MdiParent = null;
			DialogResult result = accountsForm.ShowDialog(ApplicationClient.ApplicationMainForm);
			if (DialogResult.Cancel == result)
			{
				accountsForm.Dispose();
				return;
			}

			dr.IsInherited = false;
			dr.AccountID = accountsForm.Selected.ID;
			dr.AccountNumberWithName = string.Format("{0} - {1}", accountsForm.Selected.AccountNumber, accountsForm.Selected.AccountName);
			accountsForm.Dispose();

			if (!this.sysNonInvAccountsID.Contains(dr.SystemAccountID))
				this.sysNonInvAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgNonInventory);
		}
		/// <summary>
		/// Same steps as clearInventoryAccount, for the non-inventory grid and its pending list.
		/// </summary>
		private void clearNonInventoryAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			if (!dr.IsIsInheritedNull() && dr.IsInherited)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.SetNullValueFail), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Int32 locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			if (0 < locationID && dr.IsAccountIDNull())
				return;

			dr.AccountID = -1;
			dr.AccountNumberWithName = dr.IsInheritedAccountNull() ? string.Empty : dr.InheritedAccount;
			dr.IsInherited = true;

			if (!this.sysNonInvAccountsID.Contains(dr.SystemAccountID))
				this.sysNonInvAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgNonInventory);
		}

		/// <summary>
		/// Same steps as selectInventoryAccount, for the gift card grid and its pending list.
		/// </summary>
		private void selectGiftsAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgGifts.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;

			ChartOfAccountsManagerForm accountsForm = new ChartOfAccountsManagerForm(true,
			    dr.AccountTypeName, dr.IsAccountIDNull() ? -1 : dr.AccountID);
			accountsForm.MdiParent = null;
			DialogResult result = accountsForm.ShowDialog(ApplicationClient.ApplicationMainForm);
			if (DialogResult.Cancel == result)
			{
				accountsForm.Dispose();
				return;
			}

			dr.IsInherited = false;
			dr.AccountID = accountsForm.Selected.ID;
			dr.AccountNumberWithName = string.Format("{0} - {1}", accountsForm.Selected.AccountNumber, accountsForm.Selected.AccountName);
			accountsForm.Dispose();


			if (!this.sysGiftAccountsID.Contains(dr.SystemAccountID))
				this.sysGiftAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgGifts);
		}
		/// <summary>
		/// Same steps as clearInventoryAccount, for the gift card grid and its pending list.
		/// </summary>
		private void clearGiftsAccount()
		{
			ConfigAccountsSchema.ConfigAccountsRow dr = (this.dgGifts.ActiveRow.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
			if (!dr.IsIsInheritedNull() && dr.IsInherited)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.SetNullValueFail), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Int32 locationID = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
			if (0 < locationID && dr.IsAccountIDNull())
				return;

			dr.AccountID = -1;
			dr.AccountNumberWithName = dr.IsInheritedAccountNull() ? string.Empty : dr.InheritedAccount;
			dr.IsInherited = true;

			if (!this.sysGiftAccountsID.Contains(dr.SystemAccountID))
				this.sysGiftAccountsID.Add(dr.SystemAccountID);

			this.updateColor(this.dgGifts);
		}

		/// <summary>
		/// Colors each row's Account cell gray when IsInherited is true, and black when it is false
		/// or null. It is called after each load and after each select or clear, so the color
		/// follows the flag.
		/// </summary>
		private void updateColor(Infragistics.Win.UltraWinGrid.UltraGrid grid)
		{
			foreach (UltraGridRow row in grid.Rows)
			{
				ConfigAccountsSchema.ConfigAccountsRow dr = (row.ListObject as DataRowView).Row as ConfigAccountsSchema.ConfigAccountsRow;
				if (!dr.IsIsInheritedNull())
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = dr.IsInherited ? Color.Gray : Color.Black;
				}
				else
				{
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
				}
			}
		}

		/// <summary>
		/// Sends, group by group, one modify row per pending system account for the given
		/// department. The location is taken from key rather than the selected node, so a save
		/// prompted while leaving a location still writes to the location whose rows were edited. A
		/// group with no pending rows makes no service call. After a group is sent, its pending
		/// list is emptied and the request cleared for the next group. If a call throws, the error
		/// is reported and rethrown, and the later groups are neither sent nor cleared.
		/// </summary>
		private void save(Int32 departmentID)
		{
			ConfigAccountsModifySchema request = new ConfigAccountsModifySchema();
			Int32 locationID = Convert.ToInt32(this.key);
			foreach (ConfigAccountsSchema.ConfigAccountsRow dr in this.dsInventory.ConfigAccounts)
			{
				if (this.sysInvAccountsID.Contains(dr.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow req = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					req.LocationID = locationID;
					req.DepartmentID = departmentID;
					req.SystemAccountID = dr.SystemAccountID;
					// Every pending row had AccountID assigned by a select or a clear. A value of
					// -1 marks a cleared row and leaves AccountID unset in the request.
					if (-1 != dr.AccountID)
						req.AccountID = dr.AccountID;
					req.ModifiedUser = ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(req);
				}
			}
			try
			{
				if (0 < request.ConfigAccountsModify.Count)
				    COAService.Instance.ServiceOperation(o => { o.SaveAccountMapping(request); });
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
				throw e;
			}
			this.sysInvAccountsID.Clear();
			request.Clear();


			foreach (ConfigAccountsSchema.ConfigAccountsRow dr in this.dsNonInventory.ConfigAccounts)
			{
				if (this.sysNonInvAccountsID.Contains(dr.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow req = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					req.LocationID = locationID;
					req.DepartmentID = departmentID;
					req.SystemAccountID = dr.SystemAccountID;
					if (-1 != dr.AccountID)
						req.AccountID = dr.AccountID;
					req.ModifiedUser = ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(req);
				}
			}
			try
			{
				if (0 < request.ConfigAccountsModify.Count)
					COAService.Instance.ServiceOperation(o => { o.SaveAccountMapping(request); });
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
				throw e;
			}
			this.sysNonInvAccountsID.Clear();
			request.Clear();

			foreach (ConfigAccountsSchema.ConfigAccountsRow dr in this.dsGiftCards.ConfigAccounts)
			{
				if (this.sysGiftAccountsID.Contains(dr.SystemAccountID))
				{
					ConfigAccountsModifySchema.ConfigAccountsModifyRow req = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
					req.LocationID = locationID;
					req.DepartmentID = departmentID;
					req.SystemAccountID = dr.SystemAccountID;
					if (-1 != dr.AccountID)
						req.AccountID = dr.AccountID;
					req.ModifiedUser = ApplicationClient.Instance.UserName;
					request.ConfigAccountsModify.AddConfigAccountsModifyRow(req);
				}
			}
			try
			{
				if (0 < request.ConfigAccountsModify.Count)
					COAService.Instance.ServiceOperation(o => { o.SaveAccountMapping(request); });
			}
			catch (Exception e)
			{
				WorkspaceCore.HandleException(e);
				throw e;
			}
			this.sysGiftAccountsID.Clear();
		}

		/// <summary>
		/// Removes the two subscriptions the constructor added.
		/// </summary>
		private void editor_FormClosed(object sender, FormClosedEventArgs e)
		{
			this._editor.FormClosed -= new FormClosedEventHandler(editor_FormClosed);
			this._editor.DepartmentSaved -= new DepartmentCreatedHandler(editor_DepartmentSaved);
		}

		/// <summary>
		/// Saves the pending mappings for the department ID the editor passes in. On failure,
		/// processing is reset and the exception continues to the editor. When processing is set,
		/// the save came from the leave-location prompt. In that case key moves to the selected
		/// node and the grids are reloaded here, because accountLocation_SelectedNodeChanged skips
		/// reloading while the flag is set.
		/// </summary>
		private void editor_DepartmentSaved(Int32 departmentID)
		{
			try
			{
				this.save(departmentID);
			}
			catch
			{
				this.processing = false;
				throw;
			}
			if (this.processing)
			{
				if (null != this.accountLocation.GetSelectedNode)
				    this.key = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
				this.reloadData();
			}
			this.processing = false;
		}
		/// <summary>
		/// Runs before the tree selection moves. If any group has pending edits, the user is asked
		/// whether to save. Yes sets processing and calls the editor's DoDepartmentSave with false.
		/// No empties the pending lists, and the edited rows are replaced by the next reload.
		/// </summary>
		private void accountLocation_BeforeSelectedNodeChanged(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			// A change that selects no node isn't checked.
			if (0 == e.NewSelections.Count)
			    return;

			if (0 < this.sysInvAccountsID.Count || 0 < this.sysNonInvAccountsID.Count || 0 < this.sysGiftAccountsID.Count)
			{
				DialogResult result = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration,
				    ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.Yes == result)
				{
					this.processing = true;
					this._editor.DoDepartmentSave(false);
				}
				else if (DialogResult.No == result)
				{
					this.sysInvAccountsID.Clear();
					this.sysNonInvAccountsID.Clear();
					this.sysGiftAccountsID.Clear();
				}
			}
		}
		/// <summary>
		/// Loads the newly selected location unless a prompted save is in progress; in that case
		/// editor_DepartmentSaved reloads when it runs.
		/// </summary>
		private void accountLocation_SelectedNodeChanged(object sender, EventArgs e)
		{
			if (!this.processing)
			{
				if (null != this.accountLocation.GetSelectedNode)
				    this.key = Convert.ToInt32(this.accountLocation.GetSelectedNode.Key);
				this.reloadData();
			}
		}

		/// <summary>
		/// The "Select" button opens the picker; any other key, here the "X" Delete button, resets
		/// the row. Either way, the grid is asked to enter edit mode again afterwards.
		/// </summary>
		private void txtInventoryEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if ("Select" == e.Button.Key)
			{
				this.selectInventoryAccount();
				this.dgInventory.PerformAction(UltraGridAction.EnterEditMode);
			}
			else
			{
				this.clearInventoryAccount();
				this.dgInventory.PerformAction(UltraGridAction.EnterEditMode);
			}
		}
		private void dgInventory_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete clears the mapping only when the active cell is in the Account column. The
			// key is not marked handled, so the grid still receives it.
			if (Keys.Delete == e.KeyData && null != this.dgInventory.ActiveCell && "AccountNumberWithName" == this.dgInventory.ActiveCell.Column.Key)
			{
				this.clearInventoryAccount();
			}
		}

		/// <summary>
		/// Same dispatch as txtInventoryEditor_EditorButtonClick, for the non-inventory grid.
		/// </summary>
		private void txtNonInventoryEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if ("Select" == e.Button.Key)
			{
				this.selectNonInventoryAccount();
				this.dgNonInventory.PerformAction(UltraGridAction.EnterEditMode);
			}
			else
			{
				this.clearNonInventoryAccount();
				this.dgNonInventory.PerformAction(UltraGridAction.EnterEditMode);
			}
		}
		private void dgNonInventory_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyData && null != this.dgNonInventory.ActiveCell && "AccountNumberWithName" == this.dgNonInventory.ActiveCell.Column.Key)
			{
				this.clearNonInventoryAccount();
			}
		}

		/// <summary>
		/// Same dispatch as txtInventoryEditor_EditorButtonClick, for the gift card grid.
		/// </summary>
		private void txtGiftsEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if ("Select" == e.Button.Key)
			{
				this.selectGiftsAccount();
				this.dgGifts.PerformAction(UltraGridAction.EnterEditMode);
			}
			else
			{
				this.clearGiftsAccount();
				this.dgGifts.PerformAction(UltraGridAction.EnterEditMode);
			}
		}
		private void dgGifts_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyData && null != this.dgGifts.ActiveCell && "AccountNumberWithName" == this.dgGifts.ActiveCell.Column.Key)
			{
				this.clearGiftsAccount();
			}
		}

		/// <summary>
		/// On each mouse release, GridHelper is given the pointer position to select the row under
		/// the cursor. The select and clear methods act on the grid's active row.
		/// </summary>
		private void dgInventory_MouseUp(object sender, MouseEventArgs e)
		{
			new GridHelper(this.dgInventory).SelectRowUnderCursor(e.Location);
		}
		private void dgNonInventory_MouseUp(object sender, MouseEventArgs e)
		{
			new GridHelper(this.dgNonInventory).SelectRowUnderCursor(e.Location);
		}
		private void dgGifts_MouseUp(object sender, MouseEventArgs e)
		{
			new GridHelper(this.dgGifts).SelectRowUnderCursor(e.Location);
		}
	}
}
