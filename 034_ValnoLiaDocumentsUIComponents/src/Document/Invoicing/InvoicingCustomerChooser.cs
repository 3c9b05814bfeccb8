/*
 * A modal dialog that finds customers by one chosen criterion, lists the matches in a grid and
 * hands back the picked customer with its last version id. On load the criteria combo is filled.
 * Search, by button or by Enter in the filter box, maps the criterion to a field name, runs the
 * facade query through SearchForCustomers, and SearchDate filters and binds the result, which
 * fires the column layout handler. Selection changes enable OK and View together. OK or a
 * double-click copies the selected row into _customer and _lastVersionId and closes with
 * DialogResult.OK. View and New open a hidden customer edit page whose Selected event either
 * patches the selected row or reloads the grid with the new customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Client;
using ValnoLia.Documents;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using WirelessClient;
using Client.UIP;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless;
using Infragistics.Win.Misc;


using ValnoLia.Client.BillPayment;

namespace ValnoLia.Documents.UI.Components.Document.Invoicing
{
	public class InvoicingCustomerChooser : FormBase
	{
		#region Fields
		GridHelper gridHelper;
		
		
		/// <summary>
		/// Stays null until btnOK_Click fills it; after that SelectedCustomer returns this object
		/// instead of reading the grid again.
		/// </summary>
		Customer _customer;
		/// <summary>
		/// Stays -1 until a row is read by SelectedCustomer or btnOK_Click; CustomerLastVersionId
		/// exposes it to the caller.
		/// </summary>
		int _lastVersionId = -1;
		private System.ComponentModel.IContainer components;
		#endregion

		#region UI controlls
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorSearchBy;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor teFiler;
		private Infragistics.Win.Misc.UltraButton btnSearch;
		private System.Windows.Forms.Panel panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager MaiToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel_Toolbars_Dock_Area_Bottom;
		private UltraGrid dgCustomers;
		private UltraButton btnCancel;
		private UltraButton btnOK;
		private Label lblSearch;
		private UltraLabel lblCount;
		#endregion

		#region Constructors & Destructors
		public InvoicingCustomerChooser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			gridHelper = new GridHelper(dgCustomers);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Casts the combo value to the enum, so a value must already be set; the Load handler sets
		/// PersonLastName before any search can run.
		/// </summary>
		private string SelectedCriteria
		{
			get
			{
				return CustomerSearchCriteriaConvert((CustomerSearchCriteria)comboEditorSearchBy.Value);
			}
		}

		/// <summary>
		/// True only when the grid is bound, has rows and has at least one selected row; this gates
		/// the OK button and the View tool.
		/// </summary>
		private bool SelectedExists
		{
			get
			{
				if (dgCustomers.DataSource == null)
					return false;
				if (dgCustomers.Rows.Count == 0)
					return false;
				if (dgCustomers.Selected.Rows.Count == 0)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Builds a Customer from the first selected row on each call unless OK has already stored
		/// one. Reading the property also sets _lastVersionId, so the version id follows whichever
		/// row was read last.
		/// </summary>
		public Customer SelectedCustomer
		{
			get
			{
				if(_customer != null)
					return _customer;

				if (dgCustomers.DataSource == null)
					return null;
				if (dgCustomers.Rows.Count == 0 || dgCustomers.Selected.Rows.Count == 0)
					return null;
				
				Customer customer = new Customer();
				UltraGridRow r = dgCustomers.Selected.Rows[0];

				// Direct ToString calls need a value in the cell, while the Convert.ToString calls
				// below turn a null value into an empty string.
				customer.AccountType = r.Cells["AccountType"].Value.ToString();
				customer.AddressCity = r.Cells["AddressCity"].Value.ToString();
				customer.AddressState = r.Cells["AddressState"].Value.ToString();
				customer.AddressStreetOne = r.Cells["AddressStreetOne"].Value.ToString();
				customer.AddressStreetTwo = r.Cells["AddressStreetTwo"].Value.ToString();
				customer.AddressZip = r.Cells["AddressZip"].Value.ToString();
				customer.CompanyName  = r.Cells["CompanyName"].Value.ToString();
				customer.CreditLimit = r.Cells["CreditLimit"].Value;
				// The unboxing casts here and for LastVersionId succeed only when the cell holds a
				// boxed int.
				customer.CustomerID  = (int)r.Cells["CustomerId"].Value;
				customer.DandBNumber = Convert.ToString(r.Cells["DandBNumber"].Value);
				customer.DOB = r.Cells["DOB"].Value;
				customer.DriverLicenseNumber = Convert.ToString(r.Cells["DriverLicenseNumber"].Value);			
				customer.DriverLicenseState = Convert.ToString(r.Cells["DriverLicenseState"].Value);
				customer.Email = Convert.ToString(r.Cells["Email"].Value);
				customer.Fax = Convert.ToString(r.Cells["Fax"].Value);
				customer.FirstName  = r.Cells["FirstName"].Value.ToString();
				customer.LastName  = r.Cells["LastName"].Value.ToString();
				customer.MI  = r.Cells["MI"].Value.ToString();
				customer.PrimaryPhone = Convert.ToString(r.Cells["PrimaryPhone"].Value);
				customer.SSN = Convert.ToString(r.Cells["SSN"].Value);
				_lastVersionId = (int)r.Cells["LastVersionId"].Value;
				return customer;
			}
		}

		public int CustomerLastVersionId
		{
			get
			{
				return _lastVersionId;
			}
		}
		#endregion

		#region Methods - Private methods
		/// <summary>
		/// Registers the search criteria with their display captions; the enum value is what
		/// SelectedCriteria later reads back.
		/// </summary>
		private void InvoicingCustomerChooser_Load(object sender, System.EventArgs e)
		{
			this.comboEditorSearchBy.Items.Add(CustomerSearchCriteria.PersonLastName, "Person Last Name");
			this.comboEditorSearchBy.Items.Add(CustomerSearchCriteria.CompanyName, "Company Name");
			this.comboEditorSearchBy.Items.Add(CustomerSearchCriteria.SSN, "SSN/Tax ID");
			this.comboEditorSearchBy.Items.Add(CustomerSearchCriteria.DriverLicense, "Driver License");
			this.comboEditorSearchBy.Items.Add(CustomerSearchCriteria.Phone, "Primary Phone");
			this.comboEditorSearchBy.Value = CustomerSearchCriteria.PersonLastName;
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// A blank or all-space filter stops the search with an error box, so the facade is
			// never called with an empty value.
			if(teFiler.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Please, enter information to search", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			SearchDate(this.SelectedCriteria, teFiler.Text.Trim());
			// Processes pending window messages after binding, before the first row is selected.
			Application.DoEvents();
			// Selecting and activating row 0 raises AfterSelectChange, which enables OK and View
			// for the new results.
			if (dgCustomers.Rows.Count != 0)
			{
				dgCustomers.Rows[0].Selected = true;
				dgCustomers.Rows[0].Activate();
				lblCount.Text = string.Format("{0} customers", dgCustomers.Rows.Count);
			}
			else
			{
				lblCount.Text = "No customers";
			}
		}

		/// <summary>
		/// Runs when a new table is bound. It orders and captions the visible columns and hides the
		/// rest; each key used here must be a column of the bound table.
		/// </summary>
		private void dgCustomers_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["CustomerID"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["CustomerID"].Header.Caption = "Cust #";

			e.Layout.Bands[0].Columns["AccountType"].Header.VisiblePosition = 1;
			e.Layout.Bands[0].Columns["AccountType"].Header.Caption = "Acc Type";
			// Cells store the codes P and B, and the value list shows them as Personal and
			// Business.
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("P", "Personal");
			vl.ValueListItems.Add("B", "Business");

			e.Layout.Bands[0].Columns["AccountType"].ValueList = vl;
			e.Layout.Bands[0].Columns["AccountType"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

			
			e.Layout.Bands[0].Columns["CompanyName"].Header.VisiblePosition = 2;
			e.Layout.Bands[0].Columns["CompanyName"].Header.Caption = "Company Name";
	
			e.Layout.Bands[0].Columns["LastName"].Header.VisiblePosition = 3;
			e.Layout.Bands[0].Columns["LastName"].Header.Caption = "Last Name";

			e.Layout.Bands[0].Columns["FirstName"].Header.VisiblePosition = 4;
			e.Layout.Bands[0].Columns["FirstName"].Header.Caption = "First Name";

			e.Layout.Bands[0].Columns["MI"].Header.VisiblePosition = 5;
			e.Layout.Bands[0].Columns["MI"].Header.Caption = "MI";

			e.Layout.Bands[0].Columns["SSN"].Header.VisiblePosition = 6;
			e.Layout.Bands[0].Columns["SSN"].Header.Caption = "SSN/Tax";

			e.Layout.Bands[0].Columns["DOB"].Hidden = true;

			e.Layout.Bands[0].Columns["DandBNumber"].Hidden = true;

			e.Layout.Bands[0].Columns["DriverLicenseNumber"].Header.VisiblePosition = 7;
			e.Layout.Bands[0].Columns["DriverLicenseNumber"].Header.Caption = "Driver License";

			e.Layout.Bands[0].Columns["DriverLicenseState"].Hidden = true;

			e.Layout.Bands[0].Columns["AddressStreetOne"].Hidden = true;

			e.Layout.Bands[0].Columns["AddressStreetTwo"].Hidden = true;

			e.Layout.Bands[0].Columns["AddressCity"].Hidden = true;

			e.Layout.Bands[0].Columns["AddressState"].Hidden = true;

			e.Layout.Bands[0].Columns["AddressZip"].Hidden = true;

			e.Layout.Bands[0].Columns["PrimaryPhone"].Header.VisiblePosition = 8;
			e.Layout.Bands[0].Columns["PrimaryPhone"].Header.Caption = "Primary Phone";

			e.Layout.Bands[0].Columns["WorkPhone"].Hidden = true;

			e.Layout.Bands[0].Columns["Email"].Header.VisiblePosition = 9;
			e.Layout.Bands[0].Columns["Email"].Header.Caption = "E-mail";

			e.Layout.Bands[0].Columns["Notes"].Hidden = true;

			e.Layout.Bands[0].Columns["IsNotTax"].Hidden = true;

			e.Layout.Bands[0].Columns["ReferralID"].Hidden = true;

			e.Layout.Bands[0].Columns["Fax"].Hidden = true;

			e.Layout.Bands[0].Columns["AcceptCheck"].Hidden = true;

			e.Layout.Bands[0].Columns["CreditLimit"].Hidden = true;

			e.Layout.Bands[0].Columns["Representative"].Hidden = true;

			e.Layout.Bands[0].Columns["LocationID"].Hidden = true;

			e.Layout.Bands[0].Columns["SubDealer"].Hidden = true;

			e.Layout.Bands[0].Columns["PriceProfileID"].Hidden = true;
			e.Layout.Bands[0].Columns["PriceProfileName"].Hidden = true;
			e.Layout.Bands[0].Columns["Duplicates"].Hidden = true;
			e.Layout.Bands[0].Columns["LastVersionId"].Hidden = true;

			// With IncludeBoth the mask literals are shown, so a phone value of ten digits such as
			// 1234567890 is displayed as (123) 456-7890, and nine SSN digits as ###-##-####.
			e.Layout.Bands[0].Columns["PrimaryPhone"].MaskInput = "(###) ###-####";
			e.Layout.Bands[0].Columns["SSN"].MaskInput = "###-##-####";
			e.Layout.Bands[0].Columns["PrimaryPhone"].MaskDisplayMode = e.Layout.Bands[0].Columns["SSN"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["PrimaryPhone"].CellDisplayStyle = e.Layout.Bands[0].Columns["SSN"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
		}

		/// <summary>
		/// Both tool keys create a hidden customer edit page through the task manager and differ
		/// only in the action started and the handler attached to its Selected event.
		/// </summary>
		private void MaiToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				// Reads the CustomerID of the first selected row, which relies on View being
				// enabled only while a row is selected.
				case "View":
					ISearchPage searchPage = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CustomerEditPage, WirelessClient.ApplicationClient.Instance);

					searchPage.Initialize(null);
					((Form)searchPage).Visible = false;
					// The update handler copies the edited values back into the current grid row
					// instead of searching again.
					searchPage.Selected += new ObjectSelectedEventHandler(searchPage_SelectedUpdate);
					((IIntellectualSearch)searchPage).TryToSearch(string.Format("Search By Id|{0}", dgCustomers.Selected.Rows[0].Cells["CustomerID"].Value));
					break;
				case "New":
					ISearchPage searchPage2 = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CustomerEditPage, WirelessClient.ApplicationClient.Instance);

					searchPage2.Initialize(null);
					((Form)searchPage2).Visible = false;
					// The new customer comes back through searchPage_Selected, which reloads the
					// grid with just that customer.
					searchPage2.Selected += new ObjectSelectedEventHandler(searchPage_Selected);
					((IIntellectualSearch)searchPage2).CreateNew();
					break;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Searches by the CUSTOMER_ID field directly rather than through the criteria map, then
		/// selects row 0, which expects the search to return at least one row.
		/// </summary>
		private void searchPage_Selected(object sender, ObjectSelectedEventArgs e)
		{
			Customer customer = (Customer)e.SelectedObjects[0];
			this.SearchDate("CUSTOMER_ID", customer.CustomerID.ToString());
			Application.DoEvents();
			this.dgCustomers.Rows[0].Selected = true;
			this.dgCustomers.Rows[0].Activate();
			lblCount.Text = string.Format("{0} customers", dgCustomers.Rows.Count);
		}

		/// <summary>
		/// Ignores the event when nothing is selected or the selected row belongs to another
		/// customer, so edits are applied only to the row they came from.
		/// </summary>
		private void searchPage_SelectedUpdate(object sender, ObjectSelectedEventArgs e)
		{
			Customer customer = (Customer)e.SelectedObjects[0];
			if (dgCustomers.Selected.Rows.Count == 0 || (int)dgCustomers.Selected.Rows[0].Cells["CustomerId"].Value != customer.CustomerID)
				return;
			UltraGridRow row = dgCustomers.Selected.Rows[0];
			// Null values become empty strings, and the finally block commits the row and ends the
			// grid update even when an assignment throws.
			try
			{
				dgCustomers.BeginUpdate();				
				row.Cells["CompanyName"].Value = customer.CompanyName;
				row.Cells["LastName"].Value = customer.LastName;
				row.Cells["FirstName"].Value = customer.FirstName;
				row.Cells["MI"].Value = customer.MI == null ? string.Empty : customer.MI.ToString();
				row.Cells["SSN"].Value = customer.SSN == null ? string.Empty : customer.SSN.ToString();
				row.Cells["DriverLicenseNumber"].Value = customer.DriverLicenseNumber == null ? string.Empty : customer.DriverLicenseNumber.ToString();
				row.Cells["PrimaryPhone"].Value = customer.PrimaryPhone == null ? string.Empty : customer.PrimaryPhone.ToString();
				row.Cells["Email"].Value = customer.Email == null ? string.Empty : customer.Email.ToString();
			}
			finally
			{
				row.Update();
				dgCustomers.EndUpdate();
			}
		}

		private void dgCustomers_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// The View key's SharedProps are shared by the toolbar button and the popup menu item,
			// so both are enabled or disabled with the OK button.
			btnOK.Enabled = MaiToolbarsManager.Tools["View"].SharedProps.Enabled = SelectedExists;
		}

		/// <summary>
		/// Selects the row under the pointer on any mouse button, so a right-click picks the row
		/// that the popup menu's View acts on.
		/// </summary>
		private void dgCustomers_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (dgCustomers.Rows.Count == 0)
				return;
			
			Type cellType = null;
			UltraGridCell cell = null;

			// The first cell's runtime type is used as the context type to find the grid cell
			// under the pointer.
			cellType=dgCustomers.Rows[0].Cells[0].GetType();
			cell=(UltraGridCell)dgCustomers.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(cellType);
			// Clicks on headers, scrollbars or empty space have no cell context and leave the
			// selection unchanged.
			if(cell==null) 
				return;

			// Clears the previous selection first so that only the clicked row stays selected.
			if(dgCustomers.Selected.Rows.Count>0)
				dgCustomers.Selected.Rows[0].Selected = false;
			dgCustomers.ActiveRow = cell.Row;
			cell.Row.Selected = true;
			cell.Row.Activate();
			Application.DoEvents();
		}

		/// <summary>
		/// Also wired to the grid's DoubleClick. The SelectedCustomer check returns without closing
		/// when no row is bound or selected.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (SelectedCustomer == null)
				return;
			// Storing the copy in _customer makes SelectedCustomer return it after the dialog has
			// closed.
			_customer = new Customer();
			UltraGridRow row = dgCustomers.Selected.Rows[0];
			_customer.AccountType = row.Cells["AccountType"].Value.ToString();
			_customer.AddressCity = row.Cells["AddressCity"].Value.ToString();
			_customer.AddressState = row.Cells["AddressState"].Value.ToString();
			_customer.AddressStreetOne = row.Cells["AddressStreetOne"].Value.ToString();
			_customer.AddressStreetTwo = row.Cells["AddressStreetTwo"].Value.ToString();
			_customer.AddressZip = row.Cells["AddressZip"].Value.ToString();
			_customer.CompanyName = row.Cells["CompanyName"].Value.ToString();
			_customer.CreditLimit = row.Cells["CreditLimit"].Value;
			_customer.CustomerID = (int)row.Cells["CustomerId"].Value;
			_customer.DandBNumber = Convert.ToString(row.Cells["DandBNumber"].Value);
			_customer.DOB = row.Cells["DOB"].Value;
			_customer.DriverLicenseNumber = Convert.ToString(row.Cells["DriverLicenseNumber"].Value);
			_customer.DriverLicenseState = Convert.ToString(row.Cells["DriverLicenseState"].Value);
			_customer.Email = Convert.ToString(row.Cells["Email"].Value);
			_customer.Fax = Convert.ToString(row.Cells["Fax"].Value);
			_customer.FirstName = row.Cells["FirstName"].Value.ToString();
			_customer.LastName = row.Cells["LastName"].Value.ToString();
			_customer.MI = row.Cells["MI"].Value.ToString();
			_customer.PrimaryPhone = Convert.ToString(row.Cells["PrimaryPhone"].Value);
			_customer.SSN = Convert.ToString(row.Cells["SSN"].Value);
			_lastVersionId = (int)row.Cells["LastVersionId"].Value;
			DialogResult = DialogResult.OK;
			Close();

		}
		/// <summary>
		/// Calls the facade search and binds a filtered copy of the result table, which fires
		/// dgCustomers_InitializeLayout.
		/// </summary>
		private void SearchDate(string FilterField, string FilterValue)
		{
			Modules.Contract.Customer.SimilarCustomerSchema ds;
			ds = this.SearchForCustomers(FilterField, FilterValue);

			string rowfilter = string.Empty;
			// With more than 101 rows, the filter keeps rows whose CustomerId is positive and
			// below the id at index 101; for example, if that row holds 540, the filter becomes
			// CustomerId > 0 and CustomerId < 540.
			if (ds.Customers.Rows.Count > 101)
			{
				rowfilter = string.Format("CustomerId > 0 and CustomerId < {0}", ds.Customers.Rows[101]["CustomerId"].ToString());
				MessageBox.Show("Customer count greater then 100, only part of date can be shown", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// Otherwise only rows with a non-positive CustomerId are left out.
				rowfilter = "CustomerId > 0";
			}

			// ToTable copies the current rows that pass the filter into a new DataTable, which
			// becomes the grid's data source.
			DataTable customers = new DataView(ds.Customers, rowfilter, null, DataViewRowState.CurrentRows).ToTable();
			dgCustomers.DataSource = customers;
		}

		/// <summary>
		/// Maps each criterion to the field name sent in the search row; any other value gives an
		/// empty string.
		/// </summary>
		private string CustomerSearchCriteriaConvert(CustomerSearchCriteria criteria)
		{
			switch (criteria)
			{
				case CustomerSearchCriteria.PersonLastName:
					return "LAST_NAME";				
				case CustomerSearchCriteria.Phone:
					return "PRIMARY_PHONE";									
				case CustomerSearchCriteria.CompanyName:
					return "COMPANY_NAME";									
				case CustomerSearchCriteria.SSN:
					return "SSN";																	
				case CustomerSearchCriteria.DriverLicense:
					return "DRIVER_LICENSE";																	
			}
			return string.Empty;
		}

		/// <summary>
		/// Enter typed in the filter box runs the search, and returning true consumes the key;
		/// other keys go to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			if (teFiler.Focused && (keyData == Keys.Enter))
			{
				btnSearch_Click(this, new EventArgs());
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		

		#endregion
		#region Methods - Internal methods

		/// <summary>
		/// Builds a request dataset holding one search row with the field and the value, runs it
		/// through the document facade under a fixed operation id, and casts the reply to the same
		/// schema.
		/// </summary>
		internal Modules.Contract.Customer.SimilarCustomerSchema SearchForCustomers(string FilterField, string FilterValue)
		{
			Modules.Contract.Customer.SimilarCustomerSchema CustomerService = new Modules.Contract.Customer.SimilarCustomerSchema();
			CustomerService.SearchCustomerService.AddSearchCustomerServiceRow(FilterField, FilterValue);
			return DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run("AE046F73-0574-482D-89BA-B6FCE4A4DC2E", CustomerService) as Modules.Contract.Customer.SimilarCustomerSchema;
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
	

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FirstName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MI");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SSN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DriverLicenseNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrimaryPhone");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoicingCustomerChooser));
			this.comboEditorSearchBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.teFiler = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnSearch = new Infragistics.Win.Misc.UltraButton();
			this.panel = new System.Windows.Forms.Panel();
			this.lblCount = new Infragistics.Win.Misc.UltraLabel();
			this.dgCustomers = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.MaiToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.lblSearch = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorSearchBy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teFiler)).BeginInit();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCustomers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaiToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// comboEditorSearchBy
			// 
			this.comboEditorSearchBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboEditorSearchBy.Location = new System.Drawing.Point(119, 12);
			this.comboEditorSearchBy.Name = "comboEditorSearchBy";
			this.comboEditorSearchBy.Size = new System.Drawing.Size(144, 21);
			this.comboEditorSearchBy.TabIndex = 0;
			// 
			// teFiler
			// 
			this.teFiler.Location = new System.Drawing.Point(311, 12);
			this.teFiler.Name = "teFiler";
			this.teFiler.Size = new System.Drawing.Size(246, 21);
			this.teFiler.TabIndex = 1;
			this.teFiler.Text = "*";
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(563, 10);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// panel
			// 
			this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel.Controls.Add(this.lblCount);
			this.panel.Controls.Add(this.dgCustomers);
			this.panel.Controls.Add(this._panel_Toolbars_Dock_Area_Left);
			this.panel.Controls.Add(this._panel_Toolbars_Dock_Area_Right);
			this.panel.Controls.Add(this._panel_Toolbars_Dock_Area_Top);
			this.panel.Controls.Add(this._panel_Toolbars_Dock_Area_Bottom);
			this.panel.Location = new System.Drawing.Point(0, 39);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(821, 346);
			this.panel.TabIndex = 3;
			// 
			// lblCount
			// 
			this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblCount.Appearance = appearance3;
			this.lblCount.Location = new System.Drawing.Point(681, 9);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(137, 15);
			this.lblCount.TabIndex = 20;
			this.lblCount.Text = "No customers";
			// 
			// dgCustomers
			// 
			this.MaiToolbarsManager.SetContextMenuUltra(this.dgCustomers, "popup");
			this.dgCustomers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.Caption = "Cust #";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 52;
			ultraGridColumn2.Header.Caption = "Acc Type";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 94;
			ultraGridColumn3.Header.Caption = "Company Name";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 94;
			ultraGridColumn4.Header.Caption = "Last Name";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 88;
			ultraGridColumn5.Header.Caption = "First Name";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 88;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 32;
			ultraGridColumn7.Header.Caption = "SSN/Tax";
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 88;
			ultraGridColumn8.Header.Caption = "Driver License";
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Width = 88;
			ultraGridColumn9.Header.Caption = "Primary Phone";
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.Width = 88;
			ultraGridColumn10.Header.Caption = "E-mail";
			ultraGridColumn10.Header.VisiblePosition = 9;
			ultraGridColumn10.Width = 88;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
			this.dgCustomers.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgCustomers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgCustomers.DisplayLayout.MaxColScrollRegions = 1;
			this.dgCustomers.DisplayLayout.MaxRowScrollRegions = 1;
			this.dgCustomers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgCustomers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgCustomers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgCustomers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dgCustomers.DisplayLayout.Override.FilterRowSpacingAfter = 2;
			this.dgCustomers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.dgCustomers.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.dgCustomers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dgCustomers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCustomers.Location = new System.Drawing.Point(0, 24);
			this.dgCustomers.Name = "dgCustomers";
			this.dgCustomers.Size = new System.Drawing.Size(821, 322);
			this.dgCustomers.TabIndex = 4;
			this.dgCustomers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgCustomers_MouseDown);
			this.dgCustomers.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.dgCustomers.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgCustomers_AfterSelectChange);
			this.dgCustomers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgCustomers_InitializeLayout);
			// 
			// _panel_Toolbars_Dock_Area_Left
			// 
			this._panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._panel_Toolbars_Dock_Area_Left.Name = "_panel_Toolbars_Dock_Area_Left";
			this._panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 322);
			this._panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.MaiToolbarsManager;
			// 
			// MaiToolbarsManager
			// 
			this.MaiToolbarsManager.DesignerFlags = 1;
			this.MaiToolbarsManager.DockWithinContainer = this.panel;
			this.MaiToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "MainToolBar";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			this.MaiToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool3.SharedProps.Caption = "View";
			buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool3.SharedProps.Enabled = false;
			buttonTool4.SharedProps.Caption = "New";
			buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			popupMenuTool1.SharedProps.Caption = "popup";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
			this.MaiToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            popupMenuTool1});
			this.MaiToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.MaiToolbarsManager_ToolClick);
			// 
			// _panel_Toolbars_Dock_Area_Right
			// 
			this._panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(821, 24);
			this._panel_Toolbars_Dock_Area_Right.Name = "_panel_Toolbars_Dock_Area_Right";
			this._panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 322);
			this._panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.MaiToolbarsManager;
			// 
			// _panel_Toolbars_Dock_Area_Top
			// 
			this._panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panel_Toolbars_Dock_Area_Top.Name = "_panel_Toolbars_Dock_Area_Top";
			this._panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(821, 24);
			this._panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.MaiToolbarsManager;
			// 
			// _panel_Toolbars_Dock_Area_Bottom
			// 
			this._panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 346);
			this._panel_Toolbars_Dock_Area_Bottom.Name = "_panel_Toolbars_Dock_Area_Bottom";
			this._panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(821, 0);
			this._panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MaiToolbarsManager;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(738, 393);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(646, 393);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblSearch
			// 
			this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearch.Image = ((System.Drawing.Image)(resources.GetObject("lblSearch.Image")));
			this.lblSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSearch.Location = new System.Drawing.Point(12, 10);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(96, 23);
			this.lblSearch.TabIndex = 6;
			this.lblSearch.Text = "Search by:";
			this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// InvoicingCustomerChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(821, 421);
			this.Controls.Add(this.lblSearch);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.teFiler);
			this.Controls.Add(this.comboEditorSearchBy);
			this.MinimumSize = new System.Drawing.Size(829, 448);
			this.Name = "InvoicingCustomerChooser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Customer Chooser";
			this.Load += new System.EventHandler(this.InvoicingCustomerChooser_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboEditorSearchBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teFiler)).EndInit();
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaiToolbarsManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
