/*
 * Guards leaving a carrier with unsaved changes, rebuilds the carrier tree, and loads, saves,
 * picks and clears a carrier's income account, deposit account and export name. CanClose commits
 * pending grid rows and, if the form is modified, asks whether to save. Both the tree's
 * BeforeSelect and the form's FormClosing cancel when CanClose returns false. reloadAccountData
 * and saveAccountData exchange a one-row "Carrier" DataSet with ServicePlanManager custom
 * commands. Each account editor keeps the chosen account ID in Tag, with DBNull.Value meaning no
 * account.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using wireless.exchange;
using Infragistics.Win.UltraWinGrid;




namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public partial class CarriersForm : WirelessClient.WirelessBaseForm
	{
		
		private bool CanClose()
		{			

			// Commit any row still being edited in each grid first, so in-progress cell edits are
			// part of the data checked by IsFormModified below.
			ContractTypesGrid.GridControl.PerformAction(UltraGridAction.CommitRow);			
			ContractTermsGrid.GridControl.PerformAction(UltraGridAction.CommitRow);			
			CommissionTypesGrid.GridControl.PerformAction(UltraGridAction.CommitRow);	
			DealerCodesGrid.GridControl.PerformAction(UltraGridAction.CommitRow);
			ActNoteRulesGrid.GridControl.PerformAction(UltraGridAction.CommitRow);

			if (IsFormModified() == true)
			{
				if (ShowWarning(GetLocalizedString("warn_DoYouWantToSaveChanges"),System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					if (IsFormValid() == true)
					{
						Save();
					}
					else
					{
						// Validation failed: restore the node caption to the stored carrier name
						// and return false, so the caller cancels the close or selection and the
						// user stays on the form.
						CarriersTree.TreeControl.SelectedNodes[0].Text = CurrentCarrier.Name;						
						return false;
					}
				}
				else
				{
					// Declining to save undoes the caption that edCarrierName_TextChanged may have
					// changed while typing, and lets the user leave without saving.
					CarriersTree.TreeControl.SelectedNodes[0].Text = CurrentCarrier.Name;
					return true;
				}
			}
			// Reached when nothing was modified, or after a successful Save.
			return true;
		}


		private void TreeControl_BeforeSelect(object sender, BeforeSelectEventArgs e)
		{
			// While OKInProcess is true no prompt is shown and the selection always proceeds.
			if (OKInProcess == false)
			{
				e.Cancel = !CanClose();				
			}
		}

		private void CarrierHeadPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void ultraCheckEditor1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void CarriersTree_Load(object sender, System.EventArgs e)
		{			
			// AdminMode is true only when the permission for ReferenceNumberSignature is
			// Accessible.Yes.
			AdminMode = WirelessClient.ApplicationClient.ItemPermission(ReferenceNumberSignature) == wscommon.Accessible.Yes ? true : false;			
			ReLoadCarriers();
		}

		private void ReLoadCarriers()
		{

			// The root caption is read before the tree is rebuilt, and InitCarriersTree runs
			// before LoadCarriersTree fills it.
			CARRIERS_ROOT_NAME = GetLocalizedString("root_Carriers");

			InitCarriersTree();
			LoadCarriersTree();			
		}
				
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CarriersForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{			
			e.Cancel = !CanClose();			
		}

		private void edCarrierName_TextChanged(object sender, System.EventArgs e)
		{
			// Text set programmatically while UpdateCarriersEditsInProcess is true leaves the tree
			// caption alone; only user edits update it.
			if (UpdateCarriersEditsInProcess == true)
			{
				return;
			}

			MelreVex.Wireless.Business2.ServicePlanManagements.Carrier vCurrentCarrier = CurrentCarrier;

			/// Refresh the tree
			CarriersTree.TreeControl.SelectedNodes[0].Text = 
				GetCarrierNodeText(edCarrierName.Text,edReferenceNum.Text);
			
		}

		private void chActiveFilter_AfterCheckStateChanged(object sender, System.EventArgs e)
		{
			// Toggling the active filter rebuilds the whole tree rather than hiding nodes.
			ReLoadCarriers();
		}

		private void chkUnavailable_AfterCheckStateChanged(object sender, System.EventArgs e)
		{
			// Checking Unavailable disables all four SIM fields, and unchecking enables them
			// again.
			chkSimRequired.Enabled = !chkUnavailable.Checked;
			txtSimMinLength.Enabled = !chkUnavailable.Checked;
			txtSimMaxLength.Enabled = !chkUnavailable.Checked;
			txtSimFormat.Enabled = !chkUnavailable.Checked;
		}

		private void CarrierHeadPanel_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void ActNoteRulesGrid_Load(object sender, System.EventArgs e)
		{
		
		}

		private void reloadAccountData(MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier)
		{
			// Editors are blanked and marked unmodified before the query, so on failure or an
			// empty result they show no account (Tag DBNull.Value).
			txtQBCarrierName.Text = string.Empty;
			txtQBCarrierName.Modified = false;
			txtCarrierIncomeAccount.Text = string.Empty;
			txtCarrierIncomeAccount.Tag = DBNull.Value;
			txtCarrierIncomeAccount.Modified = false;
			txtCarrierDepositAccount.Text = string.Empty;
			txtCarrierDepositAccount.Tag = DBNull.Value;
			txtCarrierDepositAccount.Modified = false;

			DataSet request = new DataSet();
			DataTable table = request.Tables.Add("Carrier");
			table.Columns.Add("CarrierID").DataType = typeof(int);
			// The request holds one row with only the carrier's identity.
			table.Rows.Add(new object[]{carrier.Identity});

			DataSet result = null;
			try
			{
				result = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.ExecuteCustomCommand("LoadCarrierAccounts", request, null);
			}
			catch (Exception ex)
			{
				// On error the exception goes to HandleException and the editors stay blank.
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
				return;
			}
			if (result.Tables.Count == 0)
			{
				return;
			}
			table = result.Tables[0];
			if (table.Rows.Count == 0)
			{
				return;
			}
			DataRow row = table.Rows[0];
			// An account is shown only when both its ID and name are non-null; otherwise that
			// editor stays blank.
			if (DBNull.Value != row["CommissionIncomeAccountID"] && DBNull.Value != row["CommissionIncomeAccountName"])
			{
				txtCarrierIncomeAccount.Text = row["CommissionIncomeAccountName"].ToString();
				txtCarrierIncomeAccount.Tag = (int)row["CommissionIncomeAccountID"];
				txtCarrierIncomeAccount.Modified = false;
			}
			if (DBNull.Value != row["DepositAccountID"] && DBNull.Value != row["DepositAccountName"])
			{
				txtCarrierDepositAccount.Text = row["DepositAccountName"].ToString();
				txtCarrierDepositAccount.Tag = (int)row["DepositAccountID"];
				txtCarrierDepositAccount.Modified = false;
			}
			if (DBNull.Value != row["CarrierExportName"])
			{
				txtQBCarrierName.Text = row["CarrierExportName"].ToString();
				txtQBCarrierName.Modified = false;
			}
		}

		private void saveAccountData()
		{
			DataSet request = new DataSet();
			DataTable table = request.Tables.Add("Carrier");
			table.Columns.Add("CarrierID").DataType = typeof(int);
			table.Columns.Add("CommissionIncomeAccountID").DataType = typeof(int);
			table.Columns.Add("DepositAccountID").DataType = typeof(int);
			table.Columns.Add("CarrierExportName").DataType = typeof(string);
			table.Columns.Add("ModifiedUser").DataType = typeof(string);
			// Values follow the column order above. A Tag of DBNull.Value sends a null account ID,
			// and the export name is sent as typed.
			table.Rows.Add(new object[]{
				GetCurrentCarrier().Identity,
				txtCarrierIncomeAccount.Tag,
				txtCarrierDepositAccount.Tag,
				txtQBCarrierName.Text,
				WirelessClient.ApplicationClient.Instance.UserName});
			try
			{
				MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.ExecuteCustomCommand("SaveCarrierAccounts", request, null);
			}
			catch (Exception ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
				return;
			}
			// Modified flags are cleared only after the command succeeds; after an exception they
			// stay set.
			txtCarrierIncomeAccount.Modified = false;
			txtCarrierDepositAccount.Modified = false;
			this.txtQBCarrierName.Modified = false;
		}

		private void txtCarrierIncomeAccount_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if("Select" == e.Button.Key)
			{
				// The income and deposit editors differ only in the account-type number passed to
				// selectAccount: 6 here, 8 for deposits.
				selectAccount(txtCarrierIncomeAccount, 6);
				return;
			}
			if("Clear" == e.Button.Key)
			{
				clearAccount(this.txtCarrierIncomeAccount);
				return;
			}
		}
		private void txtCarrierDepositAccount_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if("Select" == e.Button.Key)
			{
				selectAccount(txtCarrierDepositAccount, 8);
				return;
			}
			if("Clear" == e.Button.Key)
			{
				clearAccount(this.txtCarrierDepositAccount);
				return;
			}
		}

		private void txtCarrierIncomeAccount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData must equal Keys.Delete exactly, so Delete with Shift or Ctrl held does not
			// clear.
			if(Keys.Delete == e.KeyData)
			{
				clearAccount(this.txtCarrierIncomeAccount);
			}
		}
		private void txtCarrierDepositAccount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(Keys.Delete == e.KeyData)
			{
				clearAccount(this.txtCarrierDepositAccount);
			}
		}

		private void selectAccount(Infragistics.Win.UltraWinEditors.UltraTextEditor editor, int accType)
		{
			if (editor == null)
			{
				return;
			}
			// The account chooser is reached by reflection: the "Enterprise" assembly is loaded
			// and ChartOfAccountsComponent is looked up by name.
			Type componentType = System.Reflection.Assembly.Load("Enterprise").GetType("ValnoLia.Client.QBIntegration.ChartOfAccountsComponent");
			object account = null;
			// Invoke with a null target calls a static SelectAccount. With no current account the
			// one-argument overload is used; otherwise the current ID is passed as the second
			// argument.
			if (editor.Tag == DBNull.Value)
			{
				account = componentType.GetMethod("SelectAccount", new Type[]{typeof(Int32)}).Invoke(null, new object[]{accType});
			}
			else
			{
				account = componentType.GetMethod("SelectAccount", new Type[]{typeof(Int32), typeof(Int32)}).Invoke(null, new object[]{accType, (int)editor.Tag});	
			}
			// A null result means nothing was chosen, and the editor is left unchanged.
			if (account == null)
			{
				return;
			}
			DataRow selectedAccount = account as DataRow;
			int accountId = (int)selectedAccount["ID"];
			// For example, AccountNumber 4000 and AccountName Sales display as "4000 - Sales",
			// while Tag holds the row's ID.
			editor.Text = string.Format("{0} - {1}", selectedAccount["AccountNumber"], selectedAccount["AccountName"]);
			editor.Tag = accountId;
			editor.Modified = true;
		}
		private void clearAccount(Infragistics.Win.UltraWinEditors.UltraTextEditor editor)
		{
			// Clearing marks the editor modified, so a later save sends a null account ID.
			editor.Text = string.Empty;
			editor.Tag = DBNull.Value;
			editor.Modified = true;
		}



		private void ultraTextEditor1_BeforeEditorButtonDropDown(object sender, Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventArgs e)
		{
		}

		private void ChargebackGrid_BindingContextChanged(object sender, System.EventArgs e)
		{
		
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// When disposing is true, the components container is disposed before the base form's
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}			
			}
			base.Dispose(disposing);
		}



		#endregion
		
	}
}
