/*
 * A report window that collects a date range, store, customer, sales person, product filter and
 * grouping choice, then sends one stored-procedure request whose response goes to
 * onSubmitResponse. PrepareControls sends two lookup requests, and their shared handler merges the
 * returned tables into the dataset and turns the product filter button back on. The customer
 * picker and the product filter dialog are found by type name through reflection. Their results
 * are kept in sbxCustomer and the v-prefixed fields, which FillReport reads later. Hyperlinks and
 * drillthroughs in the rendered report open a sales receipt instead of navigating.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Reporting.WinForms;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

#endregion

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    /// <summary>
    ///     Create Sales Transaction Detail Report
    /// </summary>
	public class SalesTransactionDetailReport : BaseReportViewer
	{
		#region Fields (22) 

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label lblActivationDate;
        private System.Windows.Forms.Label lblTo;
        public UltraDateTimeEditor txtDateFrom;
        public UltraDateTimeEditor txtDateTo;
        private WW.Controls.DropDownBox cbxStore;
        private Label label1;
        private System.Windows.Forms.ComboBox cbxGroupBy;
        private System.Windows.Forms.CheckBox cbGroupByStore;
        private GroupBox groupBox1;
        private RadioButton rbtnCustomer2;
        private RadioButton rbtnCustomer1;
        public WW.Controls.SelectBox sbxCustomer;
        private Label label2;
        private WW.Controls.DropDownBox cbxSalesPerson;

        /// <summary>
        /// The product filter starts as -1 ids and an empty type, meaning no filter. Only an OK
        /// from the filter dialog changes these values, and FillReport turns each -1 into DBNull.
        /// </summary>
        private int vProductID = -1;
        private int vCategoryID = -1;
        private int vDepartmentID = -1;
        private string vProductType = string.Empty;
        private GroupBox gbProductFilter;
        private TextBox tbFilter;
        private Button btnSetFilter;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// MainTable names both the stored procedure and the return table used in FillReport.
		/// EnableHyperlinks is turned on so that report hyperlinks reach repViwer_Hyperlink.
		/// </summary>
		public SalesTransactionDetailReport(WirelessClient.ApplicationClient appClient)
            : base(appClient, "M010A027")
		{
			InitializeComponent();
			this.repViwer.LocalReport.EnableHyperlinks = true;
			MainTable = "spOLRSalesTransactionDetail";
			ReportName = "SalesTransactionDetail.rdlc";
			ReportID = "SalesTransactionDetailReport";
		}

		#endregion Constructors 

        #region Response Actions 

        /// <summary>
        /// Handles both lookup requests. The response's Data is XML, read into a temporary DataSet
        /// and merged into the shared dataset. Exceptions are only logged. The filter button is
        /// re-enabled whatever the outcome, so a failed load does not leave it disabled.
        /// </summary>
        private void onLoadingResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    var responseMsg = wscommon.ResponseMessage.RestoreObject(response);

                    using (var ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(responseMsg.Data));
                        // Cleared before the merge, only when the response carries this table, so
                        // repeated responses do not add duplicate rows.
                        if (ds.Tables.Contains(dataset.vw_DepartmentsCategories.TableName))
                        {
                            dataset.vw_DepartmentsCategories.Clear();
                        }
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                }
                catch (Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }

            }
            btnSetFilter.Enabled = true;
        }

        #endregion

        #region Objects events (3)

        /// <summary>
        /// Loads the account manager by its assembly-qualified name and switches it to select mode
        /// with a parameterless call. Its OnSelectCustomerEvent is then bound by name to
        /// OnGetSelectedCustomer, so that method must keep its name and a signature matching the
        /// event's handler type. The form opens without blocking, and the Shown and Closed handlers
        /// lock the report parameters while it is open.
        /// </summary>
        private void  sbxCustomer_SelectButtonClickedEvent()
		{
            var type = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary");
            var customersListForm = MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(type, null) as WirelessClient.WirelessBaseForm; 

            type.GetMethod("SetSelectMode", Type.EmptyTypes).Invoke(customersListForm, null);

            var onSelectCustomerEvent = type.GetEvent("OnSelectCustomerEvent");

		    var delegateCustomer = Delegate.CreateDelegate(onSelectCustomerEvent.EventHandlerType, this, "OnGetSelectedCustomer");
            onSelectCustomerEvent.AddEventHandler(customersListForm, delegateCustomer);

            customersListForm.Shown += OnShown;
            customersListForm.Closed += OnClosed;

             customersListForm.Show();
		}
        
        /// <summary>
        /// The filter dialog receives the dataset, which holds the lookup tables merged by
        /// onLoadingResponse; this is why the button stays disabled until they arrive. Cancel keeps
        /// the previous filter. On OK, the five properties replace the stored filter values.
        /// </summary>
        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            var type = Type.GetType("WirelessClient.Manage.Sales.ProductFilterForm, ClientLibrary");
            using (var frm = Activator.CreateInstance(type, new object[] { dataset }) as Form)
            if (DialogResult.OK == frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm))
            {
                this.tbFilter.Text = type.GetProperty("FilterString").GetValue(frm, null).ToString();
                this.vProductID = (int)type.GetProperty("ProductID").GetValue(frm, null);
                this.vCategoryID = (int)type.GetProperty("CategoryID").GetValue(frm, null);
                this.vDepartmentID = (int)type.GetProperty("DepartmentID").GetValue(frm, null);
                this.vProductType = type.GetProperty("Type").GetValue(frm, null).ToString();
            }
        }

        #endregion

        #region Actions on option dialog

        private void OnShown(object sender, EventArgs e)
        {
            this.ParametersEnabled = false;
            this.FilterEnabled = false;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            this.ParametersEnabled = true;
            this.FilterEnabled = true;
        }
                
        /// <summary>
        /// The display text comes from the static GetCustomerName, with arguments passed in the
        /// order AccountType, LastName, MI, FirstName, CompanyName. Checking rbtnCustomer1 is what
        /// makes FillReport send this customer's id.
        /// </summary>
        public void OnGetSelectedCustomer(DataRow p_DataRow)
        {
            this.sbxCustomer.Value = Convert.ToInt32(p_DataRow["CustomerID"]);

            Type type = Type.GetType("WirelessClient.Manage.Accounts.ActivationScreen, ClientLibrary");
            this.sbxCustomer.Text = type.GetMethod("GetCustomerName",
                    BindingFlags.Public | BindingFlags.Static)
                    .Invoke(null, new object[] { Convert.ToString(p_DataRow["AccountType"]),
                        Convert.ToString(p_DataRow["LastName"]), Convert.ToString(p_DataRow["MI"]), Convert.ToString(p_DataRow["FirstName"]), Convert.ToString(p_DataRow["CompanyName"]) })
                    .ToString();

            this.rbtnCustomer1.Checked = true;
        }
       
        #endregion

        #region Private support functions (1) 

        /// <summary>
        /// Grouping by store resets the store box to its first entry and locks it. GetStoreID in
        /// FillReport then reads that first entry.
        /// </summary>
        private void cbGroupByStore_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxStore.SelectedIndex = 0;
            this.cbxStore.Enabled = !this.cbGroupByStore.Checked;
        }

		private void SetDateTime()
		{
			txtDateFrom.DateTime = DefaultDateFrom;
			txtDateTo.DateTime = DefaultDateTo;
		}

		#endregion Private support functions  

		#region Client.Report.Base abstract class methods implementation (4) 

		/// <summary>
		/// Each lookup request disables the filter button only if it was actually sent. The
		/// defaults set here (first grouping, default dates, the all-customers radio) override the
		/// designer, which had checked rbtnCustomer1.
		/// </summary>
		protected override void PrepareControls()
		{
            wscommon.SelectMessage reqMsgDepCatPrd1 = new wscommon.SelectMessage("spGetDepartmentsCategoriesProducts", "sp_execute", "vw_DepartmentsCategoriesProducts");
            if (SendRequest(new onResponseFunctionPointer(onLoadingResponse), reqMsgDepCatPrd1.ToString()))
            {
                btnSetFilter.Enabled = false;
            }

            // Both requests share onLoadingResponse, which clears the departments table before
            // a merge that carries it.
            wscommon.SelectMessage reqMsgDepCatPrd = new wscommon.SelectMessage("vw_CarriersGroupsPlans");
            if (SendRequest(new onResponseFunctionPointer(onLoadingResponse), reqMsgDepCatPrd.ToString()))
            {
                btnSetFilter.Enabled = false;
            }

		    FillStores(cbxStore, true);
		    FillUsers(cbxSalesPerson, true, true);
			cbxGroupBy.SelectedIndex = 0;
			SetDateTime();
		    rbtnCustomer2.Checked = true;
		}

	    /// <summary>
	    /// An invalid range resets both dates to the defaults and returns false, so the user sees
	    /// the corrected values.
	    /// </summary>
	    protected override bool CheckControls()
		{
		    if (!CheckDateRange(txtDateFrom.DateTime, txtDateTo.DateTime))
		    {
		        SetDateTime();
		        return false;
		    }

		    return true;
		}

		/// <summary>
		/// The report parameters only label the output; the request below carries the actual
		/// filters. Grouping is sent as index plus one: "Products" at index 3 gives 4.
		/// pGroupByStore is 2 when checked and 1 otherwise.
		/// </summary>
		protected override void FillReport()
		{
            base.FillReport();
            SetMainParam("pDateFrom", txtDateFrom.DateTime);
            SetMainParam("pDateTo", txtDateTo.DateTime);
            SetMainParam("pStoreName", this.cbxStore.Text);
            SetMainParam("pGroupBy", this.cbxGroupBy.SelectedIndex + 1);
            SetMainParam("pGroupByStore", this.cbGroupByStore.Checked ? 2 : 1);

			wscommon.RequestMessage reqMsg
				= new wscommon.RequestMessage("sp_execute", "spOLRSalesTransactionDetail");
			reqMsg.addParameter("pDateFrom", txtDateFrom.DateTime);
			reqMsg.addParameter("pDateTo", txtDateTo.DateTime);
            reqMsg.addParameter("pStoresIDList", GetStoreID(cbxStore));
            // With the all-customers radio checked, pCustomerID is left out of the request
            // entirely.
            if (rbtnCustomer1.Checked)
            {
                reqMsg.addParameter("pCustomerID", (long)sbxCustomer.Value);
            }
            reqMsg.addParameter("pSalePerson", GetSelectedName(cbxSalesPerson));

            if (vProductType != string.Empty)
            {
                // The dialog's P maps to PRD and S maps to ACT. Any other non-empty type sends no
                // ProductType.
                if (vProductType == "P")
                {
                    reqMsg.addParameter("ProductType", "PRD");
                }
                else if (vProductType == "S")
                {
                    reqMsg.addParameter("ProductType", "ACT");
                }
            }
            // The -1 value means "no filter", so DBNull is sent instead of an id.
            reqMsg.addParameter("pProductID", vProductID != -1 ? (object)vProductID : DBNull.Value);
            reqMsg.addParameter("pDepartmentID", vDepartmentID != -1 ? (object)vDepartmentID : DBNull.Value);
            reqMsg.addParameter("pCategoryID", vCategoryID != -1 ? (object)vCategoryID : DBNull.Value);

            // Same index-plus-one value as the pGroupBy report parameter above, here sent as a
            // long.
            reqMsg.addParameter("pGroupBy", (long)(this.cbxGroupBy.SelectedIndex + 1));
			reqMsg.addParameter("pTZDiff", this.TZDiff);
			reqMsg.addParameter("pDaylightChanges", this.DaylightChanges);
			reqMsg.addReturnTable(MainTable);

			// The wait cursor is shown only when the request was sent.
			if (SendRequest(new onResponseFunctionPointer(onSubmitResponse), reqMsg.ToString()))
			{
				this.Cursor = Cursors.WaitCursor;
			}
		}

        /// <summary>
        /// A drillthrough opens the receipt for the pID parameter passed to it. The method returns
        /// false on both paths.
        /// </summary>
        protected override bool PrepareDrill(LocalReport localReport)
        {
            if (localReport.IsDrillthroughReport)
            {
                ShowSalesReceipt(getParam("pID", localReport.OriginalParametersToDrillthrough));
                return false;
            }
            return false;
        }

        /// <summary>
        /// Cancelling stops the viewer's own navigation. After the fixed prefix is removed, the
        /// text before the first '/' is the report name, and the rest splits on '&amp;' into
        /// key=value pairs. For example, SalesReceipt/ReceiptID=42&amp;Mode=1 gives repName
        /// SalesReceipt, pairs ReceiptID=42 and Mode=1, and opens receipt 42. A link with no '/'
        /// makes Substring throw, which the catch handles.
        /// </summary>
        private void repViwer_Hyperlink(object sender, HyperlinkEventArgs e)
        {
            e.Cancel = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var link = e.Hyperlink.Replace("http://localhost/Reports/", "");
                int indx = link.IndexOf("/");
                var repName = link.Substring(0, indx);
                var paramsArr = link.Replace(repName + "/", "").Split('&');

                if (repName == "SalesReceipt")
                {
                    var receiptID = 0;
                    foreach (var item in paramsArr)
                    {
                        var par = item.Split('=');
                        if (par[0] == "ReceiptID")
                        {
                            int.TryParse(par[1], out receiptID);
                        }
                    }

                    // A missing ReceiptID, or one that fails to parse, leaves receiptID at 0 and
                    // opens nothing.
                    if (receiptID != 0)
                    {
                        ShowSalesReceipt(receiptID);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                WorkspaceCore.HandleException(ex);
                return;
            }        
        }

		#endregion 

		#region Windows Form Designer generated code (1) 

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer-created components before the base viewer releases its own.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The date and store controls go on the main parameter panel and the other filters on the
        /// ci panel. The hyperlink, group-by-store, customer select and filter button handlers are
        /// wired here. Dates and the customer radio set here are replaced by PrepareControls.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbxStore = new WW.Controls.DropDownBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxGroupBy = new System.Windows.Forms.ComboBox();
            this.cbGroupByStore = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnCustomer2 = new System.Windows.Forms.RadioButton();
            this.rbtnCustomer1 = new System.Windows.Forms.RadioButton();
            this.sbxCustomer = new WW.Controls.SelectBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxSalesPerson = new WW.Controls.DropDownBox();
            this.gbProductFilter = new System.Windows.Forms.GroupBox();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.tbFilter = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            this.ci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbProductFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(575, 54);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(575, 54);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.lblStore);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.cbxStore);
            this.tpcMain.Size = new System.Drawing.Size(575, 54);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 78);
            this.repViwer.Size = new System.Drawing.Size(579, 587);
            this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
            // 
            // egbParameters
            // 
            this.egbParameters.Size = new System.Drawing.Size(579, 78);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(467, 16);
            // 
            // egbFilter
            // 
            this.egbFilter.Size = new System.Drawing.Size(289, 665);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.Size = new System.Drawing.Size(263, 248);
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.Size = new System.Drawing.Size(267, 271);
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // ci
            // 
            this.ci.Controls.Add(this.gbProductFilter);
            this.ci.Controls.Add(this.groupBox1);
            this.ci.Controls.Add(this.label2);
            this.ci.Controls.Add(this.cbGroupByStore);
            this.ci.Controls.Add(this.label1);
            this.ci.Controls.Add(this.cbxGroupBy);
            this.ci.Controls.Add(this.cbxSalesPerson);
            this.ci.Size = new System.Drawing.Size(263, 248);
            // 
            // lblStore
            // 
            this.lblStore.BackColor = System.Drawing.Color.Transparent;
            this.lblStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStore.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStore.Location = new System.Drawing.Point(300, 23);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(33, 16);
            this.lblStore.TabIndex = 788;
            this.lblStore.Text = "Store";
            this.lblStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(5, 19);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(60, 24);
            this.lblActivationDate.TabIndex = 789;
            this.lblActivationDate.Text = "From Date ";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(151, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(56, 24);
            this.lblTo.TabIndex = 790;
            this.lblTo.Text = "To Date";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateFrom
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.txtDateFrom.Appearance = appearance1;
            this.txtDateFrom.Location = new System.Drawing.Point(65, 19);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 21);
            this.txtDateFrom.TabIndex = 785;
            this.txtDateFrom.Value = null;
            // 
            // txtDateTo
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.txtDateTo.Appearance = appearance2;
            this.txtDateTo.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(208, 19);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 21);
            this.txtDateTo.TabIndex = 786;
            this.txtDateTo.Value = null;
            // 
            // cbxStore
            // 
            this.cbxStore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStore.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxStore.Location = new System.Drawing.Point(333, 19);
            this.cbxStore.Name = "cbxStore";
            this.cbxStore.SelectedKey = 0;
            this.cbxStore.Size = new System.Drawing.Size(102, 21);
            this.cbxStore.TabIndex = 787;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(16, 173);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 16);
            this.label1.TabIndex = 793;
            this.label1.Text = "Additional grouping";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxGroupBy
            // 
            this.cbxGroupBy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGroupBy.Items.AddRange(new object[] {
            "No Grouping",
            "Customers",
            "Sales Persons",
            "Products",
            "Referals"});
            this.cbxGroupBy.Location = new System.Drawing.Point(118, 172);
            this.cbxGroupBy.Name = "cbxGroupBy";
            this.cbxGroupBy.Size = new System.Drawing.Size(128, 21);
            this.cbxGroupBy.TabIndex = 792;
            // 
            // cbGroupByStore
            // 
            this.cbGroupByStore.BackColor = System.Drawing.Color.Transparent;
            this.cbGroupByStore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbGroupByStore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGroupByStore.Location = new System.Drawing.Point(35, 198);
            this.cbGroupByStore.Name = "cbGroupByStore";
            this.cbGroupByStore.Size = new System.Drawing.Size(99, 20);
            this.cbGroupByStore.TabIndex = 791;
            this.cbGroupByStore.Text = "Group by store";
            this.cbGroupByStore.UseVisualStyleBackColor = false;
            this.cbGroupByStore.CheckedChanged += new System.EventHandler(this.cbGroupByStore_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbtnCustomer2);
            this.groupBox1.Controls.Add(this.rbtnCustomer1);
            this.groupBox1.Controls.Add(this.sbxCustomer);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 64);
            this.groupBox1.TabIndex = 789;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Customer";
            // 
            // rbtnCustomer2
            // 
            this.rbtnCustomer2.Location = new System.Drawing.Point(12, 40);
            this.rbtnCustomer2.Name = "rbtnCustomer2";
            this.rbtnCustomer2.Size = new System.Drawing.Size(120, 22);
            this.rbtnCustomer2.TabIndex = 4;
            this.rbtnCustomer2.Text = " < All Customers >";
            // 
            // rbtnCustomer1
            // 
            this.rbtnCustomer1.Checked = true;
            this.rbtnCustomer1.Location = new System.Drawing.Point(12, 20);
            this.rbtnCustomer1.Name = "rbtnCustomer1";
            this.rbtnCustomer1.Size = new System.Drawing.Size(13, 13);
            this.rbtnCustomer1.TabIndex = 2;
            this.rbtnCustomer1.TabStop = true;
            // 
            // sbxCustomer
            // 
            this.sbxCustomer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sbxCustomer.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxCustomer.CausesValidation = false;
            this.sbxCustomer.DefaultText = "< No Customer >";
            this.sbxCustomer.DefaultValue = 0;
            this.sbxCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxCustomer.Location = new System.Drawing.Point(32, 16);
            this.sbxCustomer.Name = "sbxCustomer";
            this.sbxCustomer.ReadOnly = true;
            this.sbxCustomer.Size = new System.Drawing.Size(191, 20);
            this.sbxCustomer.TabIndex = 3;
            this.sbxCustomer.Text = " < No Customer>";
            this.sbxCustomer.Value = 0;
            this.sbxCustomer.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCustomer_SelectButtonClickedEvent);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(43, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 794;
            this.label2.Text = "Sales Person";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxSalesPerson
            // 
            this.cbxSalesPerson.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxSalesPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSalesPerson.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxSalesPerson.Location = new System.Drawing.Point(118, 140);
            this.cbxSalesPerson.Name = "cbxSalesPerson";
            this.cbxSalesPerson.SelectedKey = 0;
            this.cbxSalesPerson.Size = new System.Drawing.Size(128, 21);
            this.cbxSalesPerson.TabIndex = 790;
            // 
            // gbProductFilter
            // 
            this.gbProductFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbProductFilter.Controls.Add(this.btnSetFilter);
            this.gbProductFilter.Controls.Add(this.tbFilter);
            this.gbProductFilter.Location = new System.Drawing.Point(14, 85);
            this.gbProductFilter.Name = "gbProductFilter";
            this.gbProductFilter.Size = new System.Drawing.Size(229, 45);
            this.gbProductFilter.TabIndex = 795;
            this.gbProductFilter.TabStop = false;
            this.gbProductFilter.Text = "Products Filter";
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(199, 15);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(24, 23);
            this.btnSetFilter.TabIndex = 70;
            this.btnSetFilter.Text = "...";
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(9, 16);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.ReadOnly = true;
            this.tbFilter.Size = new System.Drawing.Size(189, 20);
            this.tbFilter.TabIndex = 5;
            this.tbFilter.Text = "<Any>";
            // 
            // SalesTransactionDetailReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 665);
            this.Name = "SalesTransactionDetailReport";
            this.Text = "Sales Transaction Detail Report";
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
            this.ci.ResumeLayout(false);
            this.ci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.gbProductFilter.ResumeLayout(false);
            this.gbProductFilter.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion 
	}
}
