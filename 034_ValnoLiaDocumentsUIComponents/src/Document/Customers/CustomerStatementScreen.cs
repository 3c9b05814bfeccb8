/*
 * Collects the options for a customer statement, checks them, and turns them into report
 * parameters and a "sp_execute" request for the "spCustomerStatement" procedure, with the reply
 * going to onSubmitResponse. CheckControls rejects a bad date range or an incomplete customer
 * choice. FillReport reads the same controls to build the request. The radio-button handlers
 * enable only the controls that the chosen mode reads. The customer picker opens an accounts form
 * through reflection, and that form's selection event writes the chosen ID and name back into
 * sbxCustomers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using wscommon;
using WirelessClient;
using WW.Controls;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Documents.UI.Components.Document.Customers
{
    /// <summary>
    /// Summary description for CustomerStatementScreen.
    /// </summary>
    public class CustomerStatementScreen : BaseReportViewer
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtStatementDate;
        private System.Windows.Forms.Panel panel_middle;
        private System.Windows.Forms.GroupBox groupBoxCustomer;
        private WW.Controls.DropDownBox cbxCustomerType;
        private System.Windows.Forms.RadioButton rbCustomersByType;
        private System.Windows.Forms.RadioButton rbOneCustomer;
        private System.Windows.Forms.RadioButton rbAllCustomers;
        private System.Windows.Forms.GroupBox groupBoxDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDateTo;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDateFrom;
        private System.Windows.Forms.RadioButton rbPeriodTrans;
        private System.Windows.Forms.RadioButton rbAllTrans;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unDueDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbDetails;
        private System.Windows.Forms.CheckBox cbPaidInFull;

		/// <summary>
		/// A Value of 0 means no single customer is chosen. The reset handler and the designer
		/// defaults both set 0, and the One Customer checks reject it.
		/// </summary>
		public WW.Controls.SelectBox sbxCustomers;
		private System.Windows.Forms.CheckBox cbShowDueDate;
        private System.Windows.Forms.CheckBox cbxNoZeroBalanceInvoices;        

        /// <summary>
        /// The report settings are assigned after InitializeComponent so that the designer-created
        /// controls exist. Selecting index 0 means a by-type run starts with the first customer
        /// type instead of no selection.
        /// </summary>
        public CustomerStatementScreen(WirelessClient.ApplicationClient appClient) : base(appClient, "M002A005")
        {
            repViwer.LocalReport.EnableHyperlinks = true;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            FilterVisible = false;
            this.ParametersVisible = true;
            this.MainTable = "spCustomerStatement";
            this.ReportName = "CustomerStatement.rdlc";
            this.ReportID = "CustomerStatement";
            repViwer.LocalReport.EnableHyperlinks = true;
            // Only the From date gets a default from the base class. The To date keeps the
            // editor's own initial value.
            this.dtDateFrom.DateTime = this.DefaultDateFrom;

            this.cbxCustomerType.SelectedIndex = 0;
        }

        /// <summary>
        /// Returning false stops the run. An invalid range is replaced with the month ending on the
        /// statement date, so the user sees a corrected range and must run again. For example, a
        /// statement date of 15 March gives 16 February to 15 March.
        /// </summary>
        protected override bool CheckControls()
        {
            if(!CheckDateRange(dtDateFrom.DateTime, dtDateTo.DateTime))
            {
                dtDateTo.Value = dtStatementDate.Value;
                dtDateFrom.Value = ((DateTime)(dtStatementDate.Value)).AddMonths(-1).AddDays(1);
                return false;
            }

            if(rbCustomersByType.Checked)
            {
                if (cbxCustomerType.SelectedIndex == -1)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CustomerType));
                    return false;
                }
            }
            else if(rbOneCustomer.Checked)
            {
                // A single-customer run needs a picked customer, and 0 is the "none" value. This
                // case shows the same message resource as the customer-type case.
                if (sbxCustomers.Value == 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CustomerType));
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// The report parameters are set first. Then the procedure request is built from the same
        /// controls.
        /// </summary>
        protected override void FillReport()
        {
            base.FillReport();

            // The day count is sent even when due dates are hidden. In that case its editor is
            // disabled and keeps its last value, which starts at 30.
            SetMainParam("DueDate", (int)unDueDate.Value);
            SetMainParam("StatementDate", dtStatementDate.DateTime.Date);
            SetMainParam("ShowDueDate", cbShowDueDate.Checked);
            SetMainParam("ShowDetails", cbDetails.Checked);

            // These are the values sent for All Customers: ID -1 and an empty group.
            int CustomerID = -1;
	        string CustomerGroup = "", sCustomerGroup = "";

			if (rbCustomersByType.Checked) 
			{
				int indexValue = 0;
                // Invoke runs the read on the combo box's own thread, which lets FillReport be
                // called from a non-UI thread.
                cbxCustomerType.Invoke(new Action(() =>
                {
                    indexValue = this.cbxCustomerType.SelectedIndex;
                }));

				if (indexValue == -1) 
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CustomerType)); return;
				}
                cbxCustomerType.Invoke(new Action(() =>
                {
                    sCustomerGroup = this.cbxCustomerType.SelectedItem.ToString();
                }));
                // Only the first letter of the type is sent, so "Personal" becomes "P" and
                // "Business" becomes "B".
                CustomerGroup = sCustomerGroup.Substring(0, 1);
			}
			else if (rbOneCustomer.Checked) 
			{
                if (sbxCustomers.Value == 0)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CustomerType)); return;
				}
                CustomerID = sbxCustomers.Value;
			}

			RequestMessage request = new RequestMessage("sp_execute", "spCustomerStatement");

			// Numeric and flag parameters are passed as long values.
			request.addParameter("pCustomerID", (long)CustomerID);
			request.addParameter("pCustomerGroup", CustomerGroup);

			if (rbAllTrans.Checked) 
			{
				// All open transactions has no lower bound, so DBNull is sent, and the upper bound
				// is the end of the statement day in UTC, so that day is fully included.
				request.addParameter("pDateStmtFrom", DBNull.Value);
				request.addParameter("pDateStmtTo", DateTimeUtil.GetDayEndTimeUTC(dtStatementDate.DateTime));
			}
			else 
			{
				// A period run covers the whole From day through the whole To day. Both bounds are
				// converted to UTC.
				request.addParameter("pDateStmtFrom", DateTimeUtil.GetDayStartTimeUTC(dtDateFrom.DateTime));
				request.addParameter("pDateStmtTo", DateTimeUtil.GetDayEndTimeUTC(dtDateTo.DateTime));
			}

			// Checkbox states are encoded as 1 for checked and 0 for unchecked.
			request.addParameter("pDetails", (long)(cbDetails.Checked ? 1 : 0));
			request.addParameter("pFullPaid", (long)(cbPaidInFull.Checked ? 1 : 0));
            // The flag is inverted. Ticking "Do not create zero balance statements" sends 0, and
            // leaving it clear sends 1.
            request.addParameter("pZeroBalanceInvoices", (long)((cbxNoZeroBalanceInvoices.Checked == false)? 1:0));
			// RETURN_TABLE names the result table, and it matches the MainTable set in the
			// constructor.
			request.addParameter("RETURN_TABLE", MainTable);
			SendRequest(new onResponseFunctionPointer(onSubmitResponse), request.ToString());

        }

        #region methods for select/filter bar
        /// <summary>
        /// The due-day editor is usable only while due dates are shown. It starts disabled with the
        /// value 30.
        /// </summary>
        private void cbShowDueDate_CheckedChanged(object sender, EventArgs e)
        {
            this.unDueDate.Enabled = this.cbShowDueDate.Checked;
        }

        /// <summary>
        /// The accounts form's type is loaded by name from ClientLibrary and created through
        /// TaskManager. It is put into select mode, and its selection event is wired up, before it
        /// is shown non-modally.
        /// </summary>
        private void sbxCustomer_SelectButtonClickedEvent()
        {
            Type tp = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary");
            WirelessBaseForm ctrl = TaskManager.Instance.CreateForm(tp, null) as WirelessBaseForm;
            tp.GetMethod("SetSelectMode").Invoke(ctrl, null);
            System.Reflection.EventInfo eventInfo = tp.GetEvent("OnSelectCustomerEvent");
            
			// The handler is bound by its method name as a string. Renaming OnGetSelectedCustomer
			// therefore fails at run time, not at compile time.
			Delegate d = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, "OnGetSelectedCustomer");
			eventInfo.AddEventHandler(ctrl, d);

            ctrl.Show();
        }

        /// <summary>
        /// The selected row supplies the ID directly. The display name comes from the static
        /// GetCustomerName method on ActivationScreen, which receives account type, last name, MI,
        /// first name and company name in that order.
        /// </summary>
        private void OnGetSelectedCustomer(DataRow p_DataRow)
		{
			sbxCustomers.Value = Convert.ToInt32(p_DataRow["CustomerID"]);

            Type oTpe = Type.GetType("WirelessClient.Manage.Accounts.ActivationScreen, ClientLibrary");
            sbxCustomers.Text = oTpe.GetMethod("GetCustomerName", 
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).
                Invoke(null, new object[]{Convert.ToString(p_DataRow["AccountType"]),
                            Convert.ToString(p_DataRow["LastName"]),
                            Convert.ToString(p_DataRow["MI"]),
                            Convert.ToString(p_DataRow["FirstName"]),
                            Convert.ToString(p_DataRow["CompanyName"]),
                                     }).ToString(); 

		}

        /// <summary>
        /// All three customer radios share this handler. It acts only for the button that became
        /// checked, because the button being cleared also raises CheckedChanged.
        /// </summary>
        private void rbAllCustomers_CheckedChanged(object sender, EventArgs e)
        {
            if((sender as RadioButton).Checked)
            {
                if (sender.Equals(this.rbAllCustomers))
                {
                    this.sbxCustomers.Enabled = false;
                    this.cbxCustomerType.Enabled = false;
                }
                else if (sender.Equals(this.rbOneCustomer))
                {
                    this.sbxCustomers.Enabled = true;
                    this.cbxCustomerType.Enabled = false;
                }
                else if (sender.Equals(this.rbCustomersByType))
                {
                    this.sbxCustomers.Enabled = false;
                    this.cbxCustomerType.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clearing the picker restores the "none" state, Value 0, which the One Customer checks
        /// reject.
        /// </summary>
        private void sbxCustomer_ResetValueEvent()
        {
            this.sbxCustomers.Value = 0;
            this.sbxCustomers.Text = "";
        }

        /// <summary>
        /// The date range is disabled for all-open runs because FillReport then sends no lower
        /// bound and uses the statement date instead.
        /// </summary>
        private void rbAllTrans_CheckedChanged(object sender, EventArgs e)
        {
            this.dtDateFrom.Enabled = this.dtDateTo.Enabled = !this.rbAllTrans.Checked;
        }
        #endregion

        /// <summary>
        /// The designer container is released before the base class disposes the rest of the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.cbShowDueDate = new System.Windows.Forms.CheckBox();
			this.unDueDate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel_middle = new System.Windows.Forms.Panel();
			this.groupBoxCustomer = new System.Windows.Forms.GroupBox();
			this.sbxCustomers = new WW.Controls.SelectBox();
			this.cbxCustomerType = new WW.Controls.DropDownBox();
			this.rbCustomersByType = new System.Windows.Forms.RadioButton();
			this.rbOneCustomer = new System.Windows.Forms.RadioButton();
			this.rbAllCustomers = new System.Windows.Forms.RadioButton();
			this.groupBoxDate = new System.Windows.Forms.GroupBox();
			this.dtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.dtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.rbPeriodTrans = new System.Windows.Forms.RadioButton();
			this.rbAllTrans = new System.Windows.Forms.RadioButton();
			this.panel_top = new System.Windows.Forms.Panel();
			this.cbxNoZeroBalanceInvoices = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dtStatementDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.cbPaidInFull = new System.Windows.Forms.CheckBox();
			this.cbDetails = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
			this.tcToolBar.SuspendLayout();
			this.tpcsMain.SuspendLayout();
			this.tpcMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
			this.tcAdvToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unDueDate)).BeginInit();
			this.panel_middle.SuspendLayout();
			this.groupBoxCustomer.SuspendLayout();
			this.groupBoxDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).BeginInit();
			this.panel_top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtStatementDate)).BeginInit();
			this.SuspendLayout();
			// 
			// tcToolBar
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			this.tcToolBar.Appearance = appearance1;
			this.tcToolBar.Size = new System.Drawing.Size(754, 156);
			// 
			// tcToolBar.SharedControlsPage
			// 
			this.tcToolBar.TabPageMargins.ForceSerialization = true;
			// 
			// tpcsMain
			// 
			this.tpcsMain.Size = new System.Drawing.Size(754, 156);
			// 
			// tcFilter
			// 
			this.tcFilter.TabPageMargins.ForceSerialization = true;
			this.tcFilter.Visible = false;
			// 
			// tpcMain
			// 
			this.tpcMain.Controls.Add(this.panel_middle);
			this.tpcMain.Controls.Add(this.panel_top);
			this.tpcMain.Controls.Add(this.cbShowDueDate);
			this.tpcMain.Controls.Add(this.unDueDate);
			this.tpcMain.Controls.Add(this.label4);
			this.tpcMain.Controls.Add(this.label3);
			this.tpcMain.Size = new System.Drawing.Size(754, 156);
			// 
			// tcAdvToolBar.SharedControlsPage
			// 
			this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
			// 
			// repViwer
			// 
			this.repViwer.LocalReport.ReportEmbeddedResource = "";
			this.repViwer.Location = new System.Drawing.Point(0, 180);
			this.repViwer.Size = new System.Drawing.Size(758, 346);
			// 
			// egbParameters
			// 
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			this.egbParameters.Appearance = appearance2;
			this.egbParameters.ExpandedSize = new System.Drawing.Size(758, 180);
			this.egbParameters.Size = new System.Drawing.Size(758, 180);
			// 
			// btnGetReport
			// 
			this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGetReport.Location = new System.Drawing.Point(644, 120);
			// 
			// egbFilter
			// 
			this.egbFilter.Expanded = false;
			this.egbFilter.Size = new System.Drawing.Size(22, 526);
			// 
			// cbShowDueDate
			// 
			this.cbShowDueDate.BackColor = System.Drawing.Color.Transparent;
			this.cbShowDueDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbShowDueDate.Location = new System.Drawing.Point(12, 120);
			this.cbShowDueDate.Name = "cbShowDueDate";
			this.cbShowDueDate.Size = new System.Drawing.Size(204, 24);
			this.cbShowDueDate.TabIndex = 14;
			this.cbShowDueDate.Text = "Show due dates on the invoice";
			this.cbShowDueDate.UseVisualStyleBackColor = false;
			this.cbShowDueDate.CheckedChanged += new System.EventHandler(this.cbShowDueDate_CheckedChanged);
			// 
			// unDueDate
			// 
			this.unDueDate.Enabled = false;
			this.unDueDate.Location = new System.Drawing.Point(284, 120);
			this.unDueDate.Name = "unDueDate";
			this.unDueDate.Size = new System.Drawing.Size(100, 21);
			this.unDueDate.TabIndex = 15;
			this.unDueDate.Value = 30;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(388, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 23);
			this.label4.TabIndex = 55;
			this.label4.Text = "days";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(228, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 54;
			this.label3.Text = "Due Date:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel_middle
			// 
			this.panel_middle.BackColor = System.Drawing.Color.Transparent;
			this.panel_middle.Controls.Add(this.groupBoxCustomer);
			this.panel_middle.Controls.Add(this.groupBoxDate);
			this.panel_middle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_middle.Location = new System.Drawing.Point(0, 32);
			this.panel_middle.Name = "panel_middle";
			this.panel_middle.Size = new System.Drawing.Size(754, 76);
			this.panel_middle.TabIndex = 49;
			// 
			// groupBoxCustomer
			// 
			this.groupBoxCustomer.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxCustomer.Controls.Add(this.sbxCustomers);
			this.groupBoxCustomer.Controls.Add(this.cbxCustomerType);
			this.groupBoxCustomer.Controls.Add(this.rbCustomersByType);
			this.groupBoxCustomer.Controls.Add(this.rbOneCustomer);
			this.groupBoxCustomer.Controls.Add(this.rbAllCustomers);
			this.groupBoxCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxCustomer.Location = new System.Drawing.Point(368, 0);
			this.groupBoxCustomer.Name = "groupBoxCustomer";
			this.groupBoxCustomer.Size = new System.Drawing.Size(386, 76);
			this.groupBoxCustomer.TabIndex = 11;
			this.groupBoxCustomer.TabStop = false;
			this.groupBoxCustomer.Text = "Select Customer";
			// 
			// sbxCustomers
			// 
			this.sbxCustomers.BackColor = System.Drawing.SystemColors.ControlLight;
			this.sbxCustomers.CausesValidation = false;
			this.sbxCustomers.DefaultText = " < None >";
			this.sbxCustomers.DefaultValue = 0;
			this.sbxCustomers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbxCustomers.Location = new System.Drawing.Point(116, 48);
			this.sbxCustomers.Name = "sbxCustomers";
			this.sbxCustomers.ReadOnly = true;
			this.sbxCustomers.Size = new System.Drawing.Size(256, 20);
			this.sbxCustomers.TabIndex = 13;
			this.sbxCustomers.Text = " < Any >";
			this.sbxCustomers.Value = 0;
			this.sbxCustomers.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCustomer_SelectButtonClickedEvent);
			this.sbxCustomers.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this.sbxCustomer_ResetValueEvent);
			// 
			// cbxCustomerType
			// 
			this.cbxCustomerType.BackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxCustomerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCustomerType.Enabled = false;
			this.cbxCustomerType.Items.AddRange(new object[] {
            "Personal",
            "Business"});
			this.cbxCustomerType.Location = new System.Drawing.Point(236, 16);
			this.cbxCustomerType.Name = "cbxCustomerType";
			this.cbxCustomerType.SelectedKey = 0;
			this.cbxCustomerType.Size = new System.Drawing.Size(132, 21);
			this.cbxCustomerType.TabIndex = 11;
			// 
			// rbCustomersByType
			// 
			this.rbCustomersByType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbCustomersByType.Location = new System.Drawing.Point(116, 16);
			this.rbCustomersByType.Name = "rbCustomersByType";
			this.rbCustomersByType.Size = new System.Drawing.Size(124, 24);
			this.rbCustomersByType.TabIndex = 10;
			this.rbCustomersByType.Text = "Customers of Type";
			this.rbCustomersByType.CheckedChanged += new System.EventHandler(this.rbAllCustomers_CheckedChanged);
			// 
			// rbOneCustomer
			// 
			this.rbOneCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbOneCustomer.Location = new System.Drawing.Point(8, 44);
			this.rbOneCustomer.Name = "rbOneCustomer";
			this.rbOneCustomer.Size = new System.Drawing.Size(100, 24);
			this.rbOneCustomer.TabIndex = 12;
			this.rbOneCustomer.Text = "One Customer";
			this.rbOneCustomer.CheckedChanged += new System.EventHandler(this.rbAllCustomers_CheckedChanged);
			// 
			// rbAllCustomers
			// 
			this.rbAllCustomers.Checked = true;
			this.rbAllCustomers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbAllCustomers.Location = new System.Drawing.Point(8, 16);
			this.rbAllCustomers.Name = "rbAllCustomers";
			this.rbAllCustomers.Size = new System.Drawing.Size(100, 24);
			this.rbAllCustomers.TabIndex = 9;
			this.rbAllCustomers.TabStop = true;
			this.rbAllCustomers.Text = "All Customers";
			this.rbAllCustomers.CheckedChanged += new System.EventHandler(this.rbAllCustomers_CheckedChanged);
			// 
			// groupBoxDate
			// 
			this.groupBoxDate.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDate.Controls.Add(this.dtDateTo);
			this.groupBoxDate.Controls.Add(this.label2);
			this.groupBoxDate.Controls.Add(this.dtDateFrom);
			this.groupBoxDate.Controls.Add(this.rbPeriodTrans);
			this.groupBoxDate.Controls.Add(this.rbAllTrans);
			this.groupBoxDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBoxDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxDate.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDate.Name = "groupBoxDate";
			this.groupBoxDate.Size = new System.Drawing.Size(368, 76);
			this.groupBoxDate.TabIndex = 10;
			this.groupBoxDate.TabStop = false;
			this.groupBoxDate.Text = "Select Date";
			// 
			// dtDateTo
			// 
			this.dtDateTo.Location = new System.Drawing.Point(272, 44);
			this.dtDateTo.Name = "dtDateTo";
			this.dtDateTo.Size = new System.Drawing.Size(88, 21);
			this.dtDateTo.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(244, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "To";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtDateFrom
			// 
			this.dtDateFrom.Location = new System.Drawing.Point(152, 44);
			this.dtDateFrom.Name = "dtDateFrom";
			this.dtDateFrom.Size = new System.Drawing.Size(84, 21);
			this.dtDateFrom.TabIndex = 7;
			// 
			// rbPeriodTrans
			// 
			this.rbPeriodTrans.Checked = true;
			this.rbPeriodTrans.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbPeriodTrans.Location = new System.Drawing.Point(12, 44);
			this.rbPeriodTrans.Name = "rbPeriodTrans";
			this.rbPeriodTrans.Size = new System.Drawing.Size(140, 24);
			this.rbPeriodTrans.TabIndex = 6;
			this.rbPeriodTrans.TabStop = true;
			this.rbPeriodTrans.Text = "Statement Period From";
			// 
			// rbAllTrans
			// 
			this.rbAllTrans.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbAllTrans.Location = new System.Drawing.Point(12, 20);
			this.rbAllTrans.Name = "rbAllTrans";
			this.rbAllTrans.Size = new System.Drawing.Size(280, 20);
			this.rbAllTrans.TabIndex = 5;
			this.rbAllTrans.Text = "All open transactions as of statement date";
			this.rbAllTrans.CheckedChanged += new System.EventHandler(this.rbAllTrans_CheckedChanged);
			// 
			// panel_top
			// 
			this.panel_top.BackColor = System.Drawing.Color.Transparent;
			this.panel_top.Controls.Add(this.cbxNoZeroBalanceInvoices);
			this.panel_top.Controls.Add(this.label1);
			this.panel_top.Controls.Add(this.dtStatementDate);
			this.panel_top.Controls.Add(this.cbPaidInFull);
			this.panel_top.Controls.Add(this.cbDetails);
			this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_top.Location = new System.Drawing.Point(0, 0);
			this.panel_top.Name = "panel_top";
			this.panel_top.Size = new System.Drawing.Size(754, 32);
			this.panel_top.TabIndex = 48;
			// 
			// cbxNoZeroBalanceInvoices
			// 
			this.cbxNoZeroBalanceInvoices.BackColor = System.Drawing.Color.Transparent;
			this.cbxNoZeroBalanceInvoices.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbxNoZeroBalanceInvoices.Location = new System.Drawing.Point(216, 4);
			this.cbxNoZeroBalanceInvoices.Name = "cbxNoZeroBalanceInvoices";
			this.cbxNoZeroBalanceInvoices.Size = new System.Drawing.Size(220, 24);
			this.cbxNoZeroBalanceInvoices.TabIndex = 2;
			this.cbxNoZeroBalanceInvoices.Text = "Do not create zero balance statements";
			this.cbxNoZeroBalanceInvoices.UseVisualStyleBackColor = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(28, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 21);
			this.label1.TabIndex = 7;
			this.label1.Text = "Statement Date:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtStatementDate
			// 
			this.dtStatementDate.Location = new System.Drawing.Point(116, 4);
			this.dtStatementDate.Name = "dtStatementDate";
			this.dtStatementDate.Size = new System.Drawing.Size(88, 21);
			this.dtStatementDate.TabIndex = 1;
			// 
			// cbPaidInFull
			// 
			this.cbPaidInFull.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPaidInFull.Location = new System.Drawing.Point(448, 4);
			this.cbPaidInFull.Name = "cbPaidInFull";
			this.cbPaidInFull.Size = new System.Drawing.Size(160, 24);
			this.cbPaidInFull.TabIndex = 3;
			this.cbPaidInFull.Text = "Paid in full invoices only";
			// 
			// cbDetails
			// 
			this.cbDetails.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbDetails.Location = new System.Drawing.Point(624, 4);
			this.cbDetails.Name = "cbDetails";
			this.cbDetails.Size = new System.Drawing.Size(120, 24);
			this.cbDetails.TabIndex = 4;
			this.cbDetails.Text = "Show Details";
			// 
			// CustomerStatementScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 526);
			this.Name = "CustomerStatementScreen";
			this.Text = "Customer Statement";
			((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
			this.tcToolBar.ResumeLayout(false);
			this.tpcsMain.ResumeLayout(false);
			this.tpcMain.ResumeLayout(false);
			this.tpcMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
			this.tcAdvToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unDueDate)).EndInit();
			this.panel_middle.ResumeLayout(false);
			this.groupBoxCustomer.ResumeLayout(false);
			this.groupBoxDate.ResumeLayout(false);
			this.groupBoxDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).EndInit();
			this.panel_top.ResumeLayout(false);
			this.panel_top.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtStatementDate)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
