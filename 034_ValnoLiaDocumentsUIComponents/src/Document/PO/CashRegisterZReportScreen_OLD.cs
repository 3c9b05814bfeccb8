/*
 * Shows a cash register Z-report: the user picks a store, a register and a date range, and
 * FillReport sends one "spCashRegisterZReport" request whose five result tables feed the local
 * report. The store list is bound in the constructor from the permission manager. The register
 * list is requested on Load and bound in onLoadResponse through the DataView m_dv, which the store
 * combo's handler filters again on each change. The four-argument constructor fixes store,
 * register and a single date; on load it locks the inputs, selects the matching register and runs
 * the report itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

using wscommon;
using WirelessClient;
using WirelessClient.CommonLibrary.Permissions;
using ValnoLia.Documents.UI.Base;
using Microsoft.Reporting.WinForms;
using wscommon.UserAccessControl;

namespace ValnoLia.Documents.UI.Components.Document.PO {
    public partial class CashRegisterZReportScreen_OLD : BaseReportViewer {
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label label1;
        private WW.Controls.DropDownBox cbxCashRegister_bad;
        private WW.Controls.DropDownBox cbxStore_bad;
        private WW.Controls.DropDownBox cbxUserStores;

        /// <summary>
        /// View over sl_RegisterList bound to the register combo; it stays null until
        /// onLoadResponse, so the store handler does nothing before the register list arrives.
        /// </summary>
        private DataView m_dv;
        /// <summary>
        /// Set only by the four-argument constructor; it switches Load, onLoadResponse and
        /// FillReport to the fixed store, register and date.
        /// </summary>
        private bool m_bOnClose;
        private int m_storeID;
        private WW.Controls.DropDownBox cbxStore;
        private WW.Controls.DropDownBox cbxCashRegister;
        private string m_registerID = "";
        private DateTime m_date = DateTime.MinValue;
        /// <summary>
        /// Zero marks the "all" cases: the register row added in onLoadResponse has StoreID 0, and
        /// a store key of 0 selects the all-stores filter.
        /// </summary>
        private const int cnstNewValue = 0;
        /// <summary>
        /// Replaced on Load by a localized string, or by this same text if none is found;
        /// FillReport and GetRegistersName compare the register combo text with it.
        /// </summary>
        private string cnstAllAvialable = "<All Available>";

        #region Constructors
        public CashRegisterZReportScreen_OLD() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the report table, file and id before FillControls, which needs the form's Signature
        /// to ask for allowed stores.
        /// </summary>
        public CashRegisterZReportScreen_OLD(ApplicationClient applicationClient)
            : base(applicationClient, "M010A039") {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            InitializeComponent();
            FilterVisible = false;
            ParametersVisible = true;
            this.MainTable = "spCashRegisterZReport_Sales";
            this.ReportName = "CashRegisterZReport_OLD.rdlc";
            this.ReportID = "CashRegisterZReport_OLD";
            FillControls();
        }

        /// <summary>
        /// Chains to the main constructor, so FillControls has already run with default values; the
        /// fields set here are only applied later, in onLoadResponse and FillReport.
        /// </summary>
        public CashRegisterZReportScreen_OLD(ApplicationClient applicationClient, int storeID, string registerID, DateTime date)
            : this(applicationClient) {
            m_bOnClose = true;
            m_storeID = storeID;
            m_registerID = registerID;
            m_date = date;
        }
        #endregion

        #region Functions
        #region CoreBase
        protected void FillControls() {
            // From date is the 1st of the current month: on the 15th, Day - 1 = 14, and going back
            // 14 days lands on the 1st. To date is today at 23:59:59.
            txtDateFrom.Value = DateTime.Now.AddDays(-(DateTime.Now.Day - 1)).Date;
            txtDateTo.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            //cbxStore
            cbxStore.DataSource = applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(new ItemSignature(Signature), false, true);
            cbxStore.DisplayMember = "NickName";
            cbxStore.ValueMember = "ID";
            if (cbxStore.Items.Count > 0) {
                // Keeps the current index if there is one, otherwise takes the first row, and
                // copies that row's ID into SelectedKey; an empty list leaves the key at 0.
                int i = (cbxStore.SelectedIndex != -1) ? cbxStore.SelectedIndex : 0;
                cbxStore.SelectedKey = (int) ((DataRowView)cbxStore.Items[i]).Row["ID"];
            } else {
                cbxStore.SelectedKey = 0;
            }
        }

        /// <summary>
        /// Builds a RowFilter OR-chain that starts with StoreID = 0, so the added "all" register
        /// row stays visible, then adds the first column of every store item from index 1 on. With
        /// items at index 1 and 2 holding IDs 5 and 7 it returns "StoreID = 0 OR StoreID = 5 OR
        /// StoreID = 7".
        /// </summary>
        private string GetAvailableCashRegister() {
            string strFilter = "StoreID = " + cnstNewValue.ToString();
            for (int i = 1; i < cbxStore.Items.Count; i++) {
                DataRowView drv = cbxStore.Items[i] as DataRowView;
                if (drv != null)
                    strFilter += " OR StoreID = " + Convert.ToInt32(drv.Row.ItemArray[0]).ToString();
            }
            return strFilter;
        }

        /// <summary>
        /// For the all-stores option, splits the allowed-store CSV, finds each ID by primary key in
        /// the shared stores table and joins the Nick values with ", ", skipping IDs without a row;
        /// otherwise returns the combo text.
        /// </summary>
        private string GetStoresName() {
            if (ScreenFunctionPermissionManager.isSelectedOptionAllStore(cbxStore)) {
                string[] storesID = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new ItemSignature(Signature), false).Split(',');
                string strStoresName = "";
                for (int i = 0; i < storesID.Length; i++) {
                    int storeID = Convert.ToInt32(storesID[i].Trim());
                    System.Data.DataRow row = ApplicationClient.dataset.stores.Rows.Find(storeID);
                    if (row != null) {
                        if (strStoresName.Length > 0) {
                            strStoresName += ", ";
                        }
                        strStoresName += (string) row["Nick"];
                    }
                }
                return strStoresName;
            } else {
                return cbxStore.Text;
            }
        }
        
        private string GetRegistersName() {
            string registers = string.Empty;
            // With more than one register item and no selection or the "all" entry selected, joins
            // every other register name with ", " and removes the final separator; with one item
            // or none it returns an empty string.
            if (cbxCashRegister.Items.Count > 1) {
                if (cbxCashRegister.SelectedValue == null || cbxCashRegister.Text == cnstAllAvialable) {
                    foreach (object cr in cbxCashRegister.Items) {
                        if (((DataRowView)cr)["CashRegister"].ToString() != cnstAllAvialable) {
                            registers += ((DataRowView)cr)["CashRegister"] + ", ";
                        }
                    }
                    return registers.Remove(registers.Length - 2, 2);
                } else {
                    return registers = cbxCashRegister.Text;
                }
            } else {
                return registers;
            }
        }

        /// <summary>
        /// Clears all five result tables first so a new run never shows rows from the previous one.
        /// </summary>
        protected override void FillReport() {
            dataset.spCashRegisterZReport_Sales.Clear();
            dataset.spCashRegisterZReport_ActivationsByCarrier.Clear();
            dataset.spCashRegisterZReport_PaymentsRefunds.Clear();
            dataset.spCashRegisterZReport_SalesTotals.Clear();
            dataset.CashRegisterZReport_DepositsbyCarrier.Clear();

            base.FillReport();

            // An invalid range resets both dates to today and ends through FinishGenerated without
            // sending any request.
            if (!CheckDateRange(txtDateFrom.DateTime, txtDateTo.DateTime)) {
                txtDateFrom.Value = DateTime.Now.Date;
                txtDateTo.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                FinishGenerated();
                return;
            } else {
                string strReportInterval = "";

                // Fixed mode covers one day, so only the from date is shown.
                if (m_bOnClose) {
                    strReportInterval = txtDateFrom.DateTime.Date.ToShortDateString();
                } else {
                    strReportInterval = txtDateFrom.DateTime.Date.ToShortDateString() + " - " + txtDateTo.DateTime.Date.ToShortDateString();
                }

                SetMainParam("DateRange", strReportInterval);
                SetMainParam("StoresList", GetStoresName());
                SetMainParam("RegistersList", GetRegistersName());

                SetMainDataSource("ActivationsByCarrier", dataset.spCashRegisterZReport_ActivationsByCarrier);
                SetMainDataSource("PaymentsRefunds", dataset.spCashRegisterZReport_PaymentsRefunds);
                SetMainDataSource("SalesTotals", dataset.spCashRegisterZReport_SalesTotals);
                SetMainDataSource("DepositsbyCarrier", dataset.CashRegisterZReport_DepositsbyCarrier);

                // Fixed mode sends the stored date's day in UTC as invariant-culture strings,
                // ending one second before the next day; otherwise it sends DateTime values plus
                // the local dates, and DBNull as register when the "all" entry is chosen.
                wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spCashRegisterZReport");
                if (m_bOnClose) {
                    message.addParameter("StoresIdList", (long)m_storeID);
                    message.addParameter("pRegisterID", m_registerID);
                    message.addParameter("pDateFrom", m_date.Date.ToUniversalTime().ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    message.addParameter("pDateTo", m_date.Date.ToUniversalTime().AddDays(1).AddSeconds(-1).ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo));
                } else {
                    if (!ScreenFunctionPermissionManager.isSelectedOptionAllStore(cbxStore)) {
                        message.addParameter("StoresIdList", cbxStore.SelectedKey);
                    } else {
                        message.addParameter("StoresIdList", applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(Signature, false));
                    }

                    message.addParameter("pRegisterID", cbxCashRegister.Text != cnstAllAvialable ? cbxCashRegister.Text : Convert.DBNull);
                    message.addParameter("pDateFrom", txtDateFrom.DateTime.Date.ToUniversalTime());
                    message.addParameter("pDateTo", txtDateTo.DateTime.Date.ToUniversalTime().AddDays(1).AddSeconds(-1));

                    message.addParameter("pDateFromLocal", txtDateFrom.DateTime.Date);
                    message.addParameter("pDateToLocal", txtDateTo.DateTime.Date);
                }

                message.addReturnTable("spCashRegisterZReport_Sales");
                message.addReturnTable("spCashRegisterZReport_SalesTotals");
                message.addReturnTable("spCashRegisterZReport_PaymentsRefunds");
                message.addReturnTable("spCashRegisterZReport_ActivationsByCarrier");
                message.addReturnTable("CashRegisterZReport_DepositsbyCarrier");

                // Turned off so the returned tables can be merged without constraint checks.
                dataset.EnforceConstraints = false;
                // The wait cursor is shown only when the request was actually sent.
                if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), message.ToString())) {
                    this.Cursor = Cursors.WaitCursor;
                }
            }
        }

        /// <summary>
        /// After the base handling, an empty DepositsbyCarrier table gets one row with "-" in its
        /// first two columns, so that data source never reaches the report empty.
        /// </summary>
        private void onSubmitResponse(string response) {
            base.onSubmitResponse(response);
            if (dataset.CashRegisterZReport_DepositsbyCarrier.Count == 0) {
                DataRow row = dataset.CashRegisterZReport_DepositsbyCarrier.NewRow();
                row[0] = "-";
                row[1] = "-";
                dataset.CashRegisterZReport_DepositsbyCarrier.Rows.Add(row);
            }
        }
        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Disables Get Report in fixed mode, localizes the "all" text, then requests the register
        /// list; binding happens in onLoadResponse.
        /// </summary>
        private void CashRegisterZReportScreen_OLD_Load(object sender, EventArgs e) {

            if (m_bOnClose) {
                btnGetReport.Enabled = false;
            }

            cnstAllAvialable = GetLocalizedString("cbxCashRegister/:(key=0,)");

            if (string.IsNullOrEmpty(cnstAllAvialable))
                cnstAllAvialable = "<All Available>";

            SelectMessage message = new SelectMessage("sl_RegisterList");

            if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onLoadResponse), message.ToString())) {
                this.Cursor = Cursors.WaitCursor;
            }

        }

        private void onLoadResponse(string response) {
            // Reset first, so the cursor is restored even when the response fails or throws.
            this.Cursor = Cursors.Arrow;

            if (TryResponse(response)) {
                try {
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet()) {
                        // The returned XML is read into a temporary DataSet and merged into the
                        // form's dataset by column type.
                        ds.ReadXml(new StringReader(message.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(this.dataset, ds);
                    }

                    m_dv = new DataView(((dataset.sl_RegisterList)));
                    // The "all" row is added after m_dv is created; a DataView follows its table's
                    // changes, so the combo still shows it.
                    DataRow dr = dataset.sl_RegisterList.NewRow();
                    dr["CashRegister"] = cnstAllAvialable;
                    dr["StoreID"] = cnstNewValue;
                    dr["isSytem"] = cnstNewValue;
                    dataset.sl_RegisterList.Rows.Add(dr);

                    cbxCashRegister.DataSource = m_dv;
                    cbxCashRegister.DisplayMember = "CashRegister";
                    cbxCashRegister.ValueMember = "StoreID";

                    m_dv.Sort = "CashRegister";
                    // A specific store filters to its registers only; store key 0 uses the
                    // OR-chain of all listed stores.
                    if (cbxStore.SelectedKey != cnstNewValue) {
                        m_dv.RowFilter = "StoreID = " + cbxStore.SelectedKey.ToString();
                    }
                    else {
                        m_dv.RowFilter = GetAvailableCashRegister();
                    }

                    // Fixed mode locks the inputs, applies the stored store and date, selects the
                    // register whose first column equals m_registerID, then runs the report
                    // through the Get Report click handler.
                    if (m_bOnClose) {
                        cbxStore.Enabled = cbxCashRegister.Enabled = txtDateFrom.Enabled = txtDateTo.Enabled = false;
                        cbxStore.SelectedKey = m_storeID;
                        txtDateFrom.Value = m_date;
                        txtDateTo.Value = m_date;

                        foreach (object cr in cbxCashRegister.Items) {
                            if ((string)((DataRowView)cr).Row.ItemArray[0] == m_registerID) {
                                cbxCashRegister.SelectedItem = (DataRowView)cr;
                                break;
                            }
                        }
                        btnGetReport_Click(null, null);
                    }
                } catch (Exception exc) {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
                }

            }
        }

        /// <summary>
        /// A specific store shows its registers plus the StoreID 0 "all" row; key 0 uses the full
        /// OR-chain. The register selection is then reset to key 0.
        /// </summary>
        private void cbxStore_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_dv != null) {
                if (cbxStore.SelectedKey != cnstNewValue) {
                    m_dv.RowFilter = "StoreID = " + cbxStore.SelectedKey.ToString() + " OR StoreID = " + cnstNewValue.ToString();
                }
                else {
                    m_dv.RowFilter = GetAvailableCashRegister();
                }
                cbxCashRegister.SelectedKey = 0;
            }
        }

        #endregion
    }
}
