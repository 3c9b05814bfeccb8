/*
 * Lets a user pick, per system account, which account coupons default to, in a grid bound to the
 * ConfigAccounts table. selectAccount opens a chart-of-accounts dialog and writes the choice into
 * the active row, while clearAccount falls back to the inherited account text. Both add the row's
 * SystemAccountID to sysAccountsID, which reloadData empties, and both repaint the account cell
 * through updateColor.
 */
using ValnoLia.Contract.QBIntegration;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;
using ValnoLia.Documents.UI.Coordinator;
using wireless.exchange.Configuration;

namespace ValnoLia.Client.QBIntegration {
	public partial class CouponPreferencePage : cfg.uip.common.ConfigurationPropertyPage {

		#region Constructor
		/// <summary>
		/// The grid is created by InitializeComponent, so styling must come after it.
		/// </summary>
		public CouponPreferencePage() {
			this.InitializeComponent();
			FormBase.SetGridStyle(this.dgCouponAccounts);
		}
		#endregion

		#region Method Overrides

		/// <summary>
		/// Called by the Configuration infrastructure before any configuration is to be loaded/saved
		/// </summary>
		/// <param name="environment">Configuration should save off the environment for use in its other methods.</param>
		public override void Init(ConfigurationEnvironment environment) {
			base.Init(environment);
		}

        #endregion

        #region Methods

        /// <summary>
        /// A failure while clearing the table goes to the workspace handler, so the changed-ID list
        /// is still emptied and the grid recolored.
        /// </summary>
        private void reloadData() {
			int contextID = base.Environment.ActiveContext.ContextIdentity;

			CouponListSchema schema = new CouponListSchema();

			try {
				this.configAccountsSchema.Clear ();
			}
			catch(Exception ex) {
				ValnoLia.Documents.UI.WorkspaceCore.HandleException (ex);
			}
			this.sysAccountsID.Clear();

			this.updateColor(this.dgCouponAccounts);
		}

		/// <summary>
		/// Gray marks a row whose shown account equals its inherited account, e.g. both "100 -
		/// Cash"; any difference, or a null in either field, gives black.
		/// </summary>
		private void updateColor(UltraGrid grid) {
			foreach(UltraGridRow row in grid.Rows) {
				ConfigAccountsSchema.ConfigAccountsRow configAccount =
					(ConfigAccountsSchema.ConfigAccountsRow)
					((DataRowView)row.ListObject).Row;

				if(!configAccount.IsInheritedAccountNull() &&
					!configAccount.IsAccountNumberWithNameNull()) {

					if(configAccount.InheritedAccount == configAccount.AccountNumberWithName) {
						row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Gray;
					}
					else {
						row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
					}
				}
				else {
					row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
				}
			}
		}

		private void selectAccount() {
			ConfigAccountsSchema.ConfigAccountsRow configAccount =
					(ConfigAccountsSchema.ConfigAccountsRow)
					((DataRowView)this.dgCouponAccounts.ActiveRow.ListObject).
					Row;

			// A row with no own account passes -1 instead of an ID.
			ChartOfAccountsManagerForm form =
				new ChartOfAccountsManagerForm(true,
				configAccount.AccountTypeName,
				configAccount.IsAccountIDNull()?
					-1 : configAccount.AccountID);
			form.MdiParent = null;
			DialogResult result = form.ShowDialog(ApplicationClient.ApplicationMainForm);

			// Only Cancel leaves the row unchanged; any other result is taken as a selection.
			if(DialogResult.Cancel == result) {
				return;
			}

			// An explicit choice ends inheritance for this row.
			configAccount.IsInherited = false;
			configAccount.AccountID = form.Selected.ID;
			configAccount.AccountNumberWithName =
				string.Format("{0} - {1}",
				form.Selected.AccountNumber,
				form.Selected.AccountName);
			// Each changed system account is listed at most once.
			if(!this.sysAccountsID.Contains(configAccount.SystemAccountID)) {
				this.sysAccountsID.Add(configAccount.SystemAccountID);
			}
			updateColor(this.dgCouponAccounts);
		}

		private void clearAccount() {
			ConfigAccountsSchema.ConfigAccountsRow configAccount =
					(ConfigAccountsSchema.ConfigAccountsRow)
					((DataRowView)this.dgCouponAccounts.ActiveRow.ListObject).
					Row;

			// Inherited rows cannot be cleared, only warned about.
			if(!configAccount.IsIsInheritedNull() && configAccount.IsInherited) {
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.Cannot_change_inherited_account), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int id = base.Environment.ActiveContext.ContextIdentity;
			// A positive context identity with no own account means the row already shows the
			// inherited value.
			if(0 < id && configAccount.IsAccountIDNull()) {
				// Do not allow the pseudo inheritance.
				this.dgCouponAccounts.PerformAction(UltraGridAction.ExitEditMode);
				return;
			}

			// -1 marks no own account, and the cell falls back to the inherited text or empty.
			configAccount.AccountID = -1;
			configAccount.AccountNumberWithName =
				configAccount.IsInheritedAccountNull() ?
				string.Empty : configAccount.InheritedAccount;
			if(!this.sysAccountsID.Contains(configAccount.SystemAccountID)) {
				this.sysAccountsID.Add(configAccount.SystemAccountID);
			}
			updateColor(this.dgCouponAccounts);
        }
        #endregion
    }
}
