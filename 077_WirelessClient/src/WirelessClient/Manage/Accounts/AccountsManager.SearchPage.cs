using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Documents.Sales;
using WirelessClient.Manage.Sales;
using ValnoLia.Client.ScannedDocuments;
using wscommon;
using scdContact = ValnoLia.Contract.ScannedDocuments;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The accounts manager as a search page (selection, filters), its selected-customer state,
	/// the customer's scanned documents and the toolbar, status bar and timer handlers.
	/// </summary>
	public partial class AccountsManager
	{
		/// <summary>
		/// Sorts the accounts grid's date of birth cells as dates; empty or unreadable dates sort
		/// first.
		/// </summary>
		public class DOBSortComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return System.Nullable.Compare(ToDate(x), ToDate(y));
			}

			private static DateTime? ToDate(object cell)
			{
				UltraGridCell gridCell = cell as UltraGridCell;
				object value = (gridCell != null) ? gridCell.Value : cell;
				if (value == null || value is DBNull)
				{
					return null;
				}
				if (value is DateTime)
				{
					return (DateTime)value;
				}
				DateTime date;
				return DateTime.TryParse(value.ToString(), out date) ? date : (DateTime?)null;
			}
		}

		#region ISearchPage

		public event ObjectSelectedEventHandler Selected;

		private bool _allowSelectNotActive;

		/// <summary>
		/// Raises Selected with the chosen customer.
		/// </summary>
		private void OnSelected()
		{
			if (this.Selected != null)
			{
				this.Selected(this, new ObjectSelectedEventArgs(this.SelectedItem));
			}
		}

		/// <summary>
		/// The customer of the selected accounts row; null when no row is selected.
		/// </summary>
		public object SelectedItem
		{
			get
			{
				UltraGridRow row = GetSelectedCustomerUltraRow();
				DataRowView view = (row != null) ? row.ListObject as DataRowView : null;
				WW.Common.Data.WirelessDataSet.customersRow customer = (view != null) ? view.Row as WW.Common.Data.WirelessDataSet.customersRow : null;
				if (customer == null)
				{
					return null;
				}
				return MelreVex.Wireless.Client.Sales.CustomerChooserPaintPage.FromSystemCustomer(customer);
			}
		}

		/// <summary>
		/// The customer of a customers row as spFindCustomer answers it (the register's and the
		/// repair module's look-ups by customer ID): its columns by name, as a system customer.
		/// </summary>
		public static Customer CreateCustomerFrom(DataRow row)
		{
			WW.Common.Data.WirelessDataSet.customersRow customer = new WW.Common.Data.WirelessDataSet.customersDataTable().NewcustomersRow();
			foreach (DataColumn column in customer.Table.Columns)
			{
				if (row.Table.Columns.Contains(column.ColumnName))
				{
					customer[column] = row[column.ColumnName];
				}
			}
			return ValnoLia.Client.CreditChecks.Pull.CustomerComponent.FromSystemCustomer(customer);
		}

		public bool AllowSelectNotActive
		{
			get { return _allowSelectNotActive; }
			set { _allowSelectNotActive = value; }
		}

		/// <summary>
		/// Opened as a search page: the select button is shown.
		/// </summary>
		public void Initialize(IDictionary initializeParam)
		{
			SetSelectMode();
		}

		/// <summary>
		/// A "LookUp" text filter becomes the search value. A null dictionary changes nothing.
		/// </summary>
		public void SetFilters(IDictionary filters)
		{
			if (filters == null)
			{
				return;
			}
			if (filters["LookUp"] is string)
			{
				this.txtSearchValue.Text = (string)filters["LookUp"];
			}
		}

		#endregion

		#region Selected customer

		public event PropertyChangedEventHandler PropertyChanged;

		private bool _hasSelectedCustomer;

		/// <summary>
		/// True while an account is selected; the add-file button is bound to it.
		/// </summary>
		public bool HasSelectedCustomer
		{
			get { return _hasSelectedCustomer; }
			set
			{
				if (_hasSelectedCustomer == value)
				{
					return;
				}
				_hasSelectedCustomer = value;
				if (this.PropertyChanged != null)
				{
					this.PropertyChanged(this, new PropertyChangedEventArgs("HasSelectedCustomer"));
				}
				if (this.HasSelectedCustomerChanged != null)
				{
					this.HasSelectedCustomerChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Raised with PropertyChanged: Mono's binding (the add-file button's Enabled) reads the property again on this event.
		/// </summary>
		public event EventHandler HasSelectedCustomerChanged;

		/// <summary>
		/// Address data a new customer is prefilled with (the phone); null for none.
		/// </summary>
		public ICustomerAddress CustomerForPrefilling { get; set; }

		/// <summary>
		/// The first selected accounts row, or the active one when none is selected.
		/// </summary>
		public UltraGridRow GetSelectedCustomerUltraRow()
		{
			if (this.dgAccounts.Selected.Rows.Count > 0)
			{
				return this.dgAccounts.Selected.Rows[0];
			}
			return this.dgAccounts.ActiveRow;
		}

		/// <summary>
		/// When set, closing the customer screen opened from here also closes this form.
		/// </summary>
		public bool CloseParentForm { get; set; }

		/// <summary>
		/// Set when this form was closed because the customer screen closed.
		/// </summary>
		private bool FormAlreadyClosed;

		public ArrayList ComboSources
		{
			get { return this.comboSources; }
		}

		public TabControl DetailsTab
		{
			get { return this.tbcnlDetails; }
		}

		/// <summary>
		/// Loads the referral names the accounts grid shows for ReferralID, through the referral
		/// facade the customer screen uses. Without that module the names stay empty.
		/// </summary>
		private void LoadReferrals()
		{
			try
			{
				dataset.referrals.Clear();
				Type t = Type.GetType("ValnoLia.Client.Referral.Facade, ValnoLia.Client.Referral");
				if (t == null)
				{
					return;
				}
				object instance = Activator.CreateInstance(t);
				DataSet theData = t.GetMethod("GetReferrals").Invoke(instance, null) as DataSet;
				if (theData != null && theData.Tables.Count > 0)
				{
					dataset.referrals.Merge(theData.Tables[0]);
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		/// <summary>
		/// Loads the details of the selected account once the selection has stayed for the delay
		/// set in dgAccounts_AfterSelectChange.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (DateTime.Now < this.time)
			{
				return;
			}
			this.timer1.Enabled = false;
			this.updateSalesOrActivations();
			this.CheckCreateActivationProcess();
		}

		/// <summary>
		/// A pending details reload is dropped when the account row is left.
		/// </summary>
		private void dgAccounts_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			this.timer1.Enabled = false;
		}

		/// <summary>
		/// Remembers the activation being left, so that a reload selects it again.
		/// </summary>
		private void dgActivations_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			UltraGridRow row = this.dgActivations.ActiveRow;
			if (row == null || !row.Band.Columns.Exists("lineNumber"))
			{
				return;
			}
			object lineNumber = row.Cells["lineNumber"].Value;
			if (lineNumber != null && !(lineNumber is DBNull))
			{
				this.prevRow = row;
				this.prevLineNumber = Convert.ToInt64(lineNumber);
			}
		}

		/// <summary>
		/// The status bar panels are drawn with the bar's font; the balance panel in dark red.
		/// </summary>
		private void sbrDetails_DrawItem(object sender, StatusBarDrawItemEventArgs sbdevent)
		{
			Color color = (sbdevent.Panel == this.sbpBalance) ? Color.DarkRed : SystemColors.ControlText;
			using (Brush brush = new SolidBrush(color))
			{
				StringFormat format = new StringFormat();
				format.LineAlignment = StringAlignment.Center;
				sbdevent.Graphics.DrawString(sbdevent.Panel.Text, this.sbrDetails.Font, brush, sbdevent.Bounds, format);
			}
		}

		#endregion

		#region Toolbars

		private void btnDoActivations_Click(object sender, EventArgs e)
		{
			CheckCreateActivationProcess();
			CheckCreateRenewalProcess();
			PopupMenuTool menu = this.ultraToolbarsManager2.Tools["CreateActivationProcess"] as PopupMenuTool;
			if (menu != null)
			{
				menu.ShowPopup();
			}
		}

		/// <summary>
		/// NewActivation and CreateNewRenewal of the create-activation menu.
		/// </summary>
		private void ultraToolbarsManager2_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "NewActivation":
					btnCreateActivation_Click(ActivationScreen.ActivationType.Activation, EventArgs.Empty);
					break;
				case "CreateNewRenewal":
					btnCreateActivation_Click(ActivationScreen.ActivationType.Renewal, EventArgs.Empty);
					break;
			}
		}

		/// <summary>
		/// The accounts grid's context menu.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "cmdOpenCashRegistry":
					btnCashRegister_Click(sender, EventArgs.Empty);
					break;
				case "cmdSalesSummary":
					this.tbcnlDetails.SelectedTab = this.tabSales;
					break;
				case "cmdSalesDetail":
					this.tbcnlDetails.SelectedTab = this.tabSales;
					btnSalesReceipt_Click(sender, EventArgs.Empty);
					break;
				case "cmdBillPayment":
					ActionManager.Instance.FireAction("ShowBillPayment");
					break;
			}
		}

		/// <summary>
		/// Puts the selected customer on the cash register: the one this manager was opened
		/// from, otherwise the register the menu opens.
		/// </summary>
		private void btnCashRegister_Click(object sender, EventArgs e)
		{
			Customer customer = this.SelectedItem as Customer;
			if (customer == null)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.NoAccountSelected), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			try
			{
				ICashRegister register = this.ParentCashRegister ?? new MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent().ShowCashRegister();
				if (register != null)
				{
					register.SetCustomer(customer, false);
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		/// <summary>
		/// Answer of the payments look-up of a sale to void on the pin pad terminal: after the
		/// user confirms, the sale is voided through VoidComponent, which reverses the card
		/// payments on the terminal.
		/// </summary>
		private void onGetPayments(string response)
		{
			if (!TryResponse(response) || dgSales.Selected.Rows.Count == 0)
			{
				return;
			}
			try
			{
				UltraGridRow sale = dgSales.Selected.Rows[0];
				bool isCard = sale.Cells["IsCardTransaction"].Value.ToString() == "1";
				ResponseMessage payments = ResponseMessage.RestoreObject(response);
				using (DataSet d = new DataSet())
				{
					if (!string.IsNullOrEmpty(payments.Data))
					{
						d.ReadXml(new StringReader(payments.Data));
					}
					// A sale with card payments in its payment rows goes through the terminal.
					if (d.Tables.Contains("sl_SaleReceiptPayments") && d.Tables["sl_SaleReceiptPayments"].Rows.Count > 0)
					{
						isCard = isCard || d.Tables["sl_SaleReceiptPayments"].Columns.Contains("ResponseTransactionID");
					}
				}

				if (MessageBox.Show(ResManager.GetString(ResourceMessage.ConfirmMessage), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				{
					return;
				}

				VoidComponent vc = new VoidComponent();
				ResponseMessage resp = vc.Void((int)sale.Cells["SalesReceiptID"].Value, isCard, null, "Transaction voided by user " + applicationClient.UserName);
				if (ApplicationProtocol.GENERAL_ERROR.ErrorCode == resp.Status)
				{
					MessageBox.Show(this, resp.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (resp.Data == "")
				{
					return;
				}
				using (DataSet d = new DataSet())
				{
					d.ReadXml(new StringReader(resp.Data));
					if (d.Tables.Contains("ww_ErrorMessage") && d.Tables["ww_ErrorMessage"].Rows.Count > 0)
					{
						MessageBox.Show(Convert.ToString(d.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						if (Convert.ToInt32(d.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0)
						{
							sale.Cells["Voided"].Value = GetLocalizedString("Voided");
							UpdateSelectedCustomerBalance();
						}
					}
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		#endregion

		#region Scanned documents

		/// <summary>
		/// Loads the selected customer's files from the scanned-documents service.
		/// </summary>
		private void updateFiles()
		{
			UltraGridRow customerRow = GetSelectedCustomerUltraRow();
			if (customerRow == null)
			{
				return;
			}
			int customerID = Convert.ToInt32(customerRow.Cells["CustomerID"].Value);
			try
			{
				if (this.service == null)
				{
					this.service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<scdContact.IScannedDocumentsService>();
				}
				scdContact.FileMetaDataSchema files = this.service.ServiceOperation(o => o.GetFileData(customerID));
				dgFiles.BeginUpdate();
				try
				{
					dgFiles.DataSource = files ?? new scdContact.FileMetaDataSchema();
				}
				finally
				{
					dgFiles.EndUpdate();
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
			UpdateFileButtons();
		}

		/// <summary>
		/// A finished upload or delete task reloads the files shown.
		/// </summary>
		private void OnTaskCompletedEvent(object sender, EventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(OnTaskCompletedEvent), sender, e);
				return;
			}
			if (this.tbcnlDetails.SelectedTab == this.tabSCD)
			{
				updateFiles();
			}
		}

		private scdContact.FileMetaDataSchema.FileMetaDataRow[] GetSelectedFileRows()
		{
			List<scdContact.FileMetaDataSchema.FileMetaDataRow> rows = new List<scdContact.FileMetaDataSchema.FileMetaDataRow>();
			foreach (UltraGridRow row in dgFiles.Selected.Rows)
			{
				DataRowView view = row.ListObject as DataRowView;
				scdContact.FileMetaDataSchema.FileMetaDataRow fileRow = (view != null) ? view.Row as scdContact.FileMetaDataSchema.FileMetaDataRow : null;
				if (fileRow != null)
				{
					rows.Add(fileRow);
				}
			}
			return rows.ToArray();
		}

		/// <summary>
		/// The file buttons follow the selected files and the documents permissions.
		/// </summary>
		private void UpdateFileButtons()
		{
			bool hasFiles = dgFiles.Selected.Rows.Count > 0;
			btnOpenFile.Enabled = hasFiles && ApplicationClient.ItemPermission(ITEM_VIEW_DOCUMENTS) == Accessible.Yes;
			btnPrintFile.Enabled = hasFiles && ApplicationClient.ItemPermission(ITEM_PRINT_DOCUMENTS) == Accessible.Yes;
			btnDeleteFile.Enabled = hasFiles && ApplicationClient.ItemPermission(ITEM_DELETE_DOCUMENTS) == Accessible.Yes;
			btnEditProfile.Enabled = dgFiles.Selected.Rows.Count == 1 && ApplicationClient.ItemPermission(ITEM_EDIT_DOCUMENT_PROFILE) == Accessible.Yes;
		}

		private void btnAddFile_Click(object sender, EventArgs e)
		{
			UltraGridRow customerRow = GetSelectedCustomerUltraRow();
			if (customerRow == null || ApplicationClient.ItemPermission(ITEM_ADD_DOCUMENTS) != Accessible.Yes)
			{
				return;
			}
			// The selected sales are the transactions the new files belong to.
			List<int> tranIDs = new List<int>();
			foreach (UltraGridRow sale in dgSales.Selected.Rows)
			{
				tranIDs.Add(Convert.ToInt32(sale.Cells["SalesReceiptID"].Value));
			}
			new FileProcessor().AddCustomerFile(Convert.ToInt32(customerRow.Cells["CustomerID"].Value), this, null, tranIDs.ToArray());
		}

		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			scdContact.FileMetaDataSchema.FileMetaDataRow[] rows = GetSelectedFileRows();
			if (rows.Length > 0)
			{
				new FileProcessor().OpenCustomerFile(rows, this, null);
			}
		}

		private void btnPrintFile_Click(object sender, EventArgs e)
		{
			scdContact.FileMetaDataSchema.FileMetaDataRow[] rows = GetSelectedFileRows();
			if (rows.Length > 0)
			{
				new FileProcessor().PrintCustomerFile(rows, this, null);
			}
		}

		private void btnDeleteFile_Click(object sender, EventArgs e)
		{
			scdContact.FileMetaDataSchema.FileMetaDataRow[] rows = GetSelectedFileRows();
			if (rows.Length == 0)
			{
				return;
			}
			if (MessageBox.Show(ResManager.GetString(ResourceMessage.ConfirmMessage), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				new FileProcessor().DeleteCustomerFile(rows, this, null);
			}
		}

		private void btnEditProfile_Click(object sender, EventArgs e)
		{
			scdContact.FileMetaDataSchema.FileMetaDataRow[] rows = GetSelectedFileRows();
			if (rows.Length == 1)
			{
				new FileProcessor().OpenProfileEditor(rows[0], this, null);
			}
		}

		private void dgFiles_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			UpdateFileButtons();
		}

		/// <summary>
		/// Files are deleted through the delete button (which asks first), not by the grid.
		/// </summary>
		private void dgFiles_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg = false;
			e.Cancel = true;
		}

		/// <summary>
		/// Identity columns are not shown.
		/// </summary>
		private void dgFiles_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			foreach (string key in new[] { "ID", "CustomerID" })
			{
				if (e.Layout.Bands[0].Columns.Exists(key))
				{
					e.Layout.Bands[0].Columns[key].Hidden = true;
				}
			}
		}

		/// <summary>
		/// Rows are read-only in the grid; edits go through the profile editor.
		/// </summary>
		private void dgFiles_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			e.Row.Activation = Activation.NoEdit;
		}

		/// <summary>
		/// A click outside the rows leaves no file selected.
		/// </summary>
		private void dgFiles_MouseClick(object sender, MouseEventArgs e)
		{
			UltraGridRow row = dgFiles.DisplayLayout.UIElement.ElementFromPoint(e.Location)?.GetContext(typeof(UltraGridRow)) as UltraGridRow;
			if (row == null)
			{
				dgFiles.Selected.Rows.Clear();
			}
			UpdateFileButtons();
		}

		#endregion
	}
}
