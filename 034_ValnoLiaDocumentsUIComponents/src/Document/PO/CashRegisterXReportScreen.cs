/*
 * Collects a date range, a set of stores and a grouping choice, sends them as one "sp_execute"
 * request that names six return tables, and binds five of those tables to a local RDLC report. The
 * property setters keep the private fields and the editors in step, while the control events write
 * back only the fields, so the request reads whatever was set last. When rendering begins, the
 * payments rows whose PaymentMedia is "Rounding 5c" are deleted from that view and copied into a
 * separate rounding table. The subreport handler hands every subreport the main data sources plus
 * that table, or a one-row default when none was built. Report hyperlinks are intercepted and
 * turned into drill-down report screens.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;

using MelreVex.Wireless.Documents.Sales;

using ValnoLia.Documents;
using Microsoft.Reporting.WinForms;


namespace ValnoLia.Documents.UI.Components.Document.PO
{
    public class CashRegisterXReportScreen : BaseReportViewer
    {

        #region Fields

        /// <summary>
        /// Holds a date-only value when set through the DateFrom property, but the editor's
        /// ValueChanged handler copies the editor's DateTime unchanged.
        /// </summary>
        private DateTime dateFrom;
        private DateTime dateTill;
        /// <summary>
        /// Store IDs. cmbStores_ItemChecked rebuilds this array from the combo's comma-separated
        /// selection, and it stays null when that selection holds no IDs.
        /// </summary>
        private int[] storesList;
        private ReportGrouping groupBy;
        /// <summary>
        /// Built during rendering by SetRoundingParameter and reset to null at the start of each
        /// FillReport, so a table from an earlier run is not passed to subreports.
        /// </summary>
        private ReportDataSource ds5cRounding;
        /// <summary>
        /// Fallback dsTotalRounding table, created in the Load handler and used by the subreport
        /// handler whenever ds5cRounding is null.
        /// </summary>
        private System.Data.DataTable defaultRoundingTable;

        private System.ComponentModel.IContainer components = null;
        private ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl cmbStores;
        private System.Windows.Forms.Label lblActivationDate;
        private System.Windows.Forms.Label lblTo;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private System.Windows.Forms.Label lblStores;
        private System.Windows.Forms.Label lblGroupBy;
        private WW.Controls.DropDownBox dbxGroupBy;

        #endregion

        #region Constructor

        /// <summary>
        /// Sets MainTable, ReportName and ReportID before FillControls, which loads the store list
        /// and applies the default dates and grouping.
        /// </summary>
        public CashRegisterXReportScreen(WirelessClient.ApplicationClient appClient) 
            : base(appClient, "M010A037")
        {
            repViwer.LocalReport.EnableHyperlinks = true;         
            InitializeComponent();

            base.MainTable = "spOLRCashRegisterXReport_Log";
            base.ReportName = "CashRegisterXReport.rdlc";
            base.ReportID = "CashRegisterXReport";
            FillControls();
        }

        /// <summary>
        /// Chains to the basic constructor first, so the controls exist before these setters write
        /// into them.
        /// </summary>
        public CashRegisterXReportScreen(WirelessClient.ApplicationClient appClient, DateTime dateFrom, DateTime dateTill,
            int[] storesList, ReportGrouping groupBy)
            : this(appClient)
        {
            this.DateFrom = dateFrom;
            this.DateTill = dateTill;
            this.StoresList = storesList;
            this.GroupBy = groupBy;
        }
        #endregion


        #region Client logic
        /// <summary>
        /// Sorting the view by PaymentMedia is required before FindRows and Find can search on that
        /// column. The method returns without building a table when no "Rounding 5c" row exists.
        /// </summary>
        private void SetRoundingParameter(ReportDataSource source)
        {
            (source.Value as System.Data.DataView).Sort = "PaymentMedia";
            var rowViewArray = (source.Value as System.Data.DataView).FindRows("Rounding 5c");
            if (rowViewArray == null || rowViewArray.Length == 0)
                return;

            var dtRounding = new System.Data.DataTable("dsTotalRounding");
            dtRounding.Columns.Add("StoreID",typeof(int));
            dtRounding.Columns.Add("RegisterID", typeof(string));
            dtRounding.Columns.Add("Rounding", typeof(float));

            foreach (var row in rowViewArray)
            {
                // Find returns the view index of one matching row, or -1, so each pass deletes one
                // rounding row. With two matches for stores 3 and 5, two rows are removed and two
                // rounding rows are added.
                var index = (source.Value as System.Data.DataView).Find("Rounding 5c");               
                if(index != -1)
                {
                    (source.Value as System.Data.DataView).Delete(index);
                }
                // NetAmount is read as a double and stored in the float column "Rounding".
                dtRounding.Rows.Add(new object[] { Convert.ToInt32(row["StoreID"]), row["RegisterID"].ToString(), Convert.ToDouble(row["NetAmount"]) });
            }
            // The data source is named after the table, dsTotalRounding, which is the name the
            // subreports receive.
            this.ds5cRounding = new ReportDataSource(dtRounding.TableName, dtRounding);
        }

        /// <summary>
        /// Fills the stores unselected, applies the default dates truncated to midnight, then
        /// selects every store.
        /// </summary>
        protected  void FillControls()
        {
            FillStoresMultipleSelection();

            this.DateFrom = this.DefaultDateFrom.Date;
            this.DateTill = this.DefaultDateTo.Date;
            cmbStores.SelectAll();
            // GetHashCode on an enum yields its underlying integer, so NoGrouping through
            // StoreAndRegister map to 0 through 3, in the order of the four dbxGroupBy items.
            this.dbxGroupBy.SelectedIndex = this.GroupBy.GetHashCode();
        }

        private void FillStoresMultipleSelection()
        {
            this.FillStores(cmbStores, false);
            cmbStores.UnSelectAll();            
        }        

        /// <summary>
        /// Parameters and data sources are set on the report first. The server request then refills
        /// the same dataset tables, which are cleared beforehand so earlier results do not mix in.
        /// </summary>
        protected override void FillReport()
        {
            ds5cRounding = null;
            base.FillReport();
            repViwer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            SetMainParam("DateFrom", this.DateFrom);
            SetMainParam("DateTill", this.DateTill);
            // The report receives a null StoresList parameter, while the real selection goes to
            // the server in availStores.
            base.SetMainParam("StoresList", (string)null);
            SetMainParam("GroupBy", this.GroupBy.GetHashCode());
            SetMainDataSource("spOLRCashRegisterXReport_Pays", this.dataset.spOLRCashRegisterXReport_Pays);
            SetMainDataSource("spOLRCashRegisterXReport_Discounts", this.dataset.spOLRCashRegisterXReport_Discounts);
            SetMainDataSource("spOLRCashRegisterXReport_Coupons", this.dataset.spOLRCashRegisterXReport_Coupons);
            SetMainDataSource("spOLRCashRegisterXReport_Deposits", this.dataset.spOLRCashRegisterXReport_Deposits);
            SetMainDataSource("spOLRCashRegisterXReport_Sales", this.dataset.spOLRCashRegisterXReport_Sales);
            var requestMessage = new wscommon.RequestMessage("sp_execute", "spOLRCashRegisterX_Report");
            // Builds a comma-wrapped ID list: stores [3, 7] give ",3,7,", and an empty array gives
            // ",".
            string availStores = "";
            foreach (var store in StoresList)
                availStores += "," + store;
            availStores += ",";

            requestMessage.addParameter("DateFrom", this.DateFrom);
            requestMessage.addParameter("DateTill", this.DateTill);
            requestMessage.addParameter("StoresList", availStores);            
            requestMessage.addParameter("TZDiff", TZDiff);
            requestMessage.addParameter("DaylightChanges", DaylightChanges);
            requestMessage.addReturnTable(base.MainTable);
            requestMessage.addReturnTable("spOLRCashRegisterXReport_Pays");
            requestMessage.addReturnTable("spOLRCashRegisterXReport_Discounts");
            requestMessage.addReturnTable("spOLRCashRegisterXReport_Coupons");
            requestMessage.addReturnTable("spOLRCashRegisterXReport_Deposits");
            requestMessage.addReturnTable("spOLRCashRegisterXReport_Sales");
            
            // Clears the returned tables before sending so they hold only the rows from this
            // request.
            this.dataset.spOLRCashRegisterXReport_Log.Clear();
            this.dataset.spOLRCashRegisterXReport_Pays.Clear();
            this.dataset.spOLRCashRegisterXReport_Discounts.Clear();
            this.dataset.spOLRCashRegisterXReport_Coupons.Clear();
            this.dataset.spOLRCashRegisterXReport_Deposits.Clear();
            this.dataset.spOLRCashRegisterXReport_Sales.Clear();

            // The wait cursor is set only when SendRequest reports success, and
            // ApplicationClient.Invoke sets it on that control's thread.
            if (base.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onSubmitResponse), requestMessage.ToString()) == true)
            {
                WirelessClient.ApplicationClient.Instance.Invoke(new Action(() =>
                {
                    this.Cursor = Cursors.WaitCursor;
                }));
            }
        }

        /// <summary>
        /// Has the same three columns as the table built in SetRoundingParameter, with one row:
        /// StoreID -1, RegisterID "-1" and Rounding 0.
        /// </summary>
        private void InitializeDefaultRoundingTable()
        {
            defaultRoundingTable = new System.Data.DataTable("dsTotalRounding");
            defaultRoundingTable.Columns.Add("StoreID", typeof(int));
            defaultRoundingTable.Columns.Add("RegisterID", typeof(string));
            defaultRoundingTable.Columns.Add("Rounding", typeof(float));
            defaultRoundingTable.Rows.Add(new object[] { -1, -1, 0 });
        }
        

        /// <summary>
        /// Public entry point that reruns FillReport with the current field values.
        /// </summary>
        public void RefillReport()
        {
            this.FillReport();
        }

        private void SetIsParamsEnabled(bool isEnable)
        {
        }

        /// <summary>
        /// On an invalid date range both dates are reset to today. An empty selection or a lone
        /// comma shows an error, reselects all stores and returns false.
        /// </summary>
        protected override bool CheckControls()
        {
            if (!CheckDateRange(this.txtDateFrom.DateTime, this.txtDateTo.DateTime))
            {
                this.DateFrom = DateTime.Now.Date;
                this.DateTill = DateTime.Now.Date;
                return false;
            }

            if (cmbStores.SelectedRecords == "" || cmbStores.SelectedRecords == ",")
            {
                ShowError("Please, select store(s)");
                cmbStores.SelectAll();
                return false;
            }
            return true;
        }

        #endregion 


        #region Getter / Setter
        /// <summary>
        /// The setter truncates to the date and also writes the editor, whose ValueChanged handler
        /// then stores the editor's value in the field again.
        /// </summary>
        public DateTime DateFrom
        {
            set {
                dateFrom = value.Date;
                this.txtDateFrom.Value = value.Date;
            }
            get { return dateFrom; }
        }

        public DateTime DateTill
        {
            set {
                dateTill = value.Date;
                this.txtDateTo.Value = value.Date;
            }
            get { return dateTill; }
        }

        /// <summary>
        /// The setter rebuilds the combo selection: [3, 7] becomes ",3,7," and an empty array
        /// becomes ",".
        /// </summary>
        public int[] StoresList
        {
            get { return storesList; }
            set {
                storesList = value;
                string selectedFacilitiesStr = "";
                foreach (int OID in value)
                {
                    selectedFacilitiesStr = selectedFacilitiesStr + "," + OID.ToString();
                }
                if (selectedFacilitiesStr.Length == 1)
                {
                    cmbStores.UnSelectAll(); 
                }
                else
                {
                    cmbStores.SelectedRecords = selectedFacilitiesStr + ",";
                }   
            }
        }

        /// <summary>
        /// The setter keeps dbxGroupBy in step, using the enum's integer value as the item index.
        /// </summary>
        public ReportGrouping GroupBy
        {
            get { return groupBy; }
            set
            {
                groupBy = value;
                this.dbxGroupBy.SelectedIndex = groupBy.GetHashCode();
            }
        }
        #endregion;

        #region Designer overrided methods
        /// <summary>
        /// Member order must match the dbxGroupBy items, because the index and the enum value are
        /// converted directly into each other.
        /// </summary>
        public enum ReportGrouping { NoGrouping, Store, Register, StoreAndRegister };

        /// <summary>
        /// Disposes designer components, then lets the base viewer dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the handlers the screen depends on: Hyperlink,
        /// RenderingBegin, ItemChecked, both date ValueChanged events, the grouping
        /// SelectedIndexChanged and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbStores = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblStores = new System.Windows.Forms.Label();
            this.lblGroupBy = new System.Windows.Forms.Label();
            this.dbxGroupBy = new WW.Controls.DropDownBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(798, 60);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(798, 60);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.lblGroupBy);
            this.tpcMain.Controls.Add(this.dbxGroupBy);
            this.tpcMain.Controls.Add(this.lblStores);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.cmbStores);
            this.tpcMain.Size = new System.Drawing.Size(798, 60);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.EnableHyperlinks = true;
            this.repViwer.LocalReport.ReportEmbeddedResource = "ValnoLia.Documents.UI.Components.Document.PO.CashRegisterXReport.rdlc";
            this.repViwer.Size = new System.Drawing.Size(802, 586);
            this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
            this.repViwer.RenderingBegin += new System.ComponentModel.CancelEventHandler(this.RepViwer_RenderingBegin);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(802, 84);
            this.egbParameters.Size = new System.Drawing.Size(802, 84);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(690, 21);
            // 
            // egbFilter
            // 
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 670);
            this.egbFilter.Size = new System.Drawing.Size(289, 670);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // cmbStores
            // 
            this.cmbStores.AllButtonEnable = true;
            this.cmbStores.AllButtonVisible = false;
            this.cmbStores.BackColor = System.Drawing.SystemColors.Control;
            this.cmbStores.Caption = "Stores";
            this.cmbStores.DataMember = "";
            this.cmbStores.DataSource = null;
            this.cmbStores.EnabledSelectAllButton = true;
            this.cmbStores.Location = new System.Drawing.Point(356, 26);
            this.cmbStores.MaxCheckedItems = 0;
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.SelectedRecords = "";
            this.cmbStores.ShowToolTip = false;
            this.cmbStores.Size = new System.Drawing.Size(115, 21);
            this.cmbStores.TabIndex = 788;
            this.cmbStores.ItemChecked += new ValnoLia.Documents.UI.Components.Document.Control.ItemCheckedHandler(this.cmbStores_ItemChecked);
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(7, 24);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(60, 24);
            this.lblActivationDate.TabIndex = 791;
            this.lblActivationDate.Text = "Date From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(155, 24);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(56, 24);
            this.lblTo.TabIndex = 792;
            this.lblTo.Text = "Date To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(67, 26);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 21);
            this.txtDateFrom.TabIndex = 789;
            this.txtDateFrom.Value = null;
            this.txtDateFrom.ValueChanged += new System.EventHandler(this.txtDateFrom_ValueChanged);
            // 
            // txtDateTo
            // 
            this.txtDateTo.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(214, 26);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 21);
            this.txtDateTo.TabIndex = 790;
            this.txtDateTo.Value = null;
            this.txtDateTo.ValueChanged += new System.EventHandler(this.txtDateTo_ValueChanged);
            // 
            // lblStores
            // 
            this.lblStores.BackColor = System.Drawing.Color.Transparent;
            this.lblStores.Location = new System.Drawing.Point(308, 24);
            this.lblStores.Name = "lblStores";
            this.lblStores.Size = new System.Drawing.Size(44, 24);
            this.lblStores.TabIndex = 795;
            this.lblStores.Text = "Stores";
            this.lblStores.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupBy
            // 
            this.lblGroupBy.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupBy.Location = new System.Drawing.Point(482, 24);
            this.lblGroupBy.Name = "lblGroupBy";
            this.lblGroupBy.Size = new System.Drawing.Size(54, 24);
            this.lblGroupBy.TabIndex = 797;
            this.lblGroupBy.Text = "Group By";
            this.lblGroupBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dbxGroupBy
            // 
            this.dbxGroupBy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dbxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbxGroupBy.Items.AddRange(new object[] {
            "No grouping",
            "Store",
            "Register",
            "Store and Register"});
            this.dbxGroupBy.Location = new System.Drawing.Point(539, 26);
            this.dbxGroupBy.Name = "dbxGroupBy";
            this.dbxGroupBy.SelectedKey = 0;
            this.dbxGroupBy.Size = new System.Drawing.Size(123, 21);
            this.dbxGroupBy.TabIndex = 796;
            this.dbxGroupBy.SelectedIndexChanged += new System.EventHandler(this.dbxGroupBy_SelectedIndexChanged);
            // 
            // CashRegisterXReportScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 670);
            this.MinimumSize = new System.Drawing.Size(630, 700);
            this.Name = "CashRegisterXReportScreen";
            this.Text = "X - Report";
            this.Load += new System.EventHandler(this.CashRegisterXReportScreen_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Events

        /// <summary>
        /// Strips the rounding rows from the payments source before the report draws, so they
        /// appear only in the separate rounding table.
        /// </summary>
        private void RepViwer_RenderingBegin(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
            foreach (var ds in repViwer.LocalReport.DataSources)
            {
                if (ds.Name.Equals("spOLRCashRegisterXReport_Pays"))
                {
                    SetRoundingParameter(ds);
               }
            }
        }

        /// <summary>
        /// The default rounding table must exist before any subreport is processed, because the
        /// subreport handler falls back to it.
        /// </summary>
        private void CashRegisterXReportScreen_Load(object sender, EventArgs e)
        {
            this.InitializeDefaultRoundingTable();
            this.ParametersExpanded = true;
        }

        /// <summary>
        /// Default navigation is cancelled. After a fixed prefix is removed, the link has the form
        /// action/key=value&amp;key=value. For example, DenominationCount/BatchID=12 gives the
        /// action "DenominationCount" and the parameters ["BatchID=12"].
        /// </summary>
        private void repViwer_Hyperlink(object sender, HyperlinkEventArgs e)
        {

            e.Cancel = true;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                string href = e.Hyperlink.Replace("http://localhost/Reports/", "");
                int index = href.IndexOf("/");
                string action = href.Substring(0, index);
                // Replace removes every occurrence of action plus "/", not only the leading one.
                string[] parameters = href.Replace(action + "/", "").Split('&');

                BaseReportViewer form = null;

                switch (action)
                {
                    case "DenominationCount":
                        {
                            // BatchID stays 0 when it is missing or not numeric.
                            int batchID = 0;
                            foreach (string param in parameters)
                            {
                                string[] valuePair = param.Split('=');
                                if (valuePair[0] == "BatchID")
                                    int.TryParse(valuePair[1], out batchID);
                            }
                            form = new CashRegisterDenominationReport(applicationClient, batchID);

                        }
                        break;
                    case "CRTByPayType":
                        {
                            int batchID = 0;
                            // Defaults to CASH. Enum.Parse throws on an unknown name, and the
                            // catch below passes that to WorkspaceCore.HandleException.
                            RegisterSaleSlip.PAYMENT_TYPES? paymentType = RegisterSaleSlip.PAYMENT_TYPES.CASH;
                            // Only the exact text "True" sets this flag.
                            bool isExternal = false;
                            foreach (string param in parameters)
                            {
                                string[] valuePair = param.Split('=');
                                if (valuePair[0] == "BatchID")
                                    int.TryParse(valuePair[1], out batchID);
                                else if (valuePair[0] == "PaymentType")
                                    paymentType = (RegisterSaleSlip.PAYMENT_TYPES)Enum.Parse(typeof(RegisterSaleSlip.PAYMENT_TYPES), valuePair[1]);
                                else if (valuePair[0] == "IsExternal")
                                    isExternal = valuePair[1] == "True" ? true : false;
                            }
                            form = new CashRegisterTransactionByPayTypeReport(applicationClient, batchID, (RegisterSaleSlip.PAYMENT_TYPES)paymentType, isExternal);
                        }
                        break ;
                    case "SaleTransDetailsZ":
                        {
                            // Dates stay null when they are missing or cannot be parsed.
                            DateTime? dateFrom = null;
                            DateTime? dateTill = null;
                            string storeID = null;
                            string registerID = null;
                            int categoryID = 0;
                            foreach (string param in parameters)
                            {
                                string[] valuePair = param.Split('=');
                                switch (valuePair[0])
                                {
                                    case "DateFrom":
                                        DateTime outDateFrom;
                                        if (DateTime.TryParse(valuePair[1], out outDateFrom))
                                            dateFrom = outDateFrom;
                                        break;

                                    case "DateTill":
                                        DateTime outDateTill;
                                        if (DateTime.TryParse(valuePair[1], out outDateTill))
                                            dateTill = outDateTill;
                                        break;

                                    // A numeric StoreID of 5 gives ",5,". Any other value falls
                                    // back to all current stores, so [3, 7] gives ",3,7,".
                                    case "StoreID":
                                        int outStoreID;
                                        if (int.TryParse(valuePair[1], out outStoreID))
                                        {
                                            storeID = "," + outStoreID.ToString() + ",";
                                        }
                                        else
                                        {
                                            foreach (int store in StoresList)
                                            {
                                                storeID = storeID + "," + store.ToString();
                                            }
                                            storeID += ",";
                                        }
                                        break;

                                    case "RegisterID":
                                        // An empty value or the text "NULL" leaves the register
                                        // unset.
                                        if (valuePair[1] != null && valuePair[1] != "" && valuePair[1] != "NULL")
                                            registerID = valuePair[1];
                                        break;

                                    case "CategoryID":
                                        {
                                            int.TryParse(valuePair[1], out categoryID);
                                        }
                                        break;
                                }

                            }
                            form = new CashRegisterTransactionForZReportScreen(applicationClient,dateFrom,dateTill,
                             storeID,registerID,categoryID);
                        }
                        break;
                }

                // An unknown action leaves form null, so nothing opens.
                if (form != null)
                {
                    // Without an MDI parent the drill-down opens modally. Otherwise it joins the
                    // same MDI parent as a non-modal child.
                    if (this.MdiParent == null)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        form.MdiParent = null;                      
                        form.ShowDialog();
                    }
                    else
                    {
                        form.MdiParent = this.MdiParent;
                        form.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while parsing or opening the drill-down restores the cursor before
                // the exception is handled.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// A cleared editor (null value) gives today's date, as CheckControls reads it.
        /// </summary>
        private void txtDateFrom_ValueChanged(object sender, EventArgs e)
        {
            // Copies the editor value without truncating it to the date, unlike the DateFrom
            // setter.
            this.dateFrom = this.txtDateFrom.DateTime;
        }

        private void txtDateTo_ValueChanged(object sender, EventArgs e)
        {
            this.dateTill = this.txtDateTo.DateTime;
        }

        /// <summary>
        /// Rebuilds storesList from the selection string, growing the array one element at a time.
        /// For ",3,7," the split gives "", "3", "7", "", and the result is [3, 7]; int.Parse throws
        /// on a non-numeric entry.
        /// </summary>
        private void cmbStores_ItemChecked(object sender, EventArgs e)
        {
            storesList = null;
            string[] strOIDList = cmbStores.SelectedRecords.Split(new char[] { ',' });
            foreach (string strOID in strOIDList)
            {
                if (strOID != null && strOID.Length > 0)
                {
                    Array.Resize<int>(ref storesList, (storesList == null ? 1 : storesList.Length + 1));
                    storesList.SetValue(int.Parse(strOID), storesList.Length - 1);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each subreport gets every main data source plus exactly one dsTotalRounding source: the
        /// computed table when one exists, otherwise the default row.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            foreach (var ds in repViwer.LocalReport.DataSources)
                e.DataSources.Add(ds);
            if (ds5cRounding != null)
            {
                e.DataSources.Add(ds5cRounding);
            }
            else
            {
                e.DataSources.Add(new ReportDataSource(defaultRoundingTable.TableName, defaultRoundingTable));
            }

        }

        private void dbxGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is parsed as a numeric enum string, so index 2 gives Register.
            this.groupBy = (ReportGrouping)Enum.Parse(typeof(ReportGrouping), this.dbxGroupBy.SelectedIndex.ToString());
        }
    }
}
