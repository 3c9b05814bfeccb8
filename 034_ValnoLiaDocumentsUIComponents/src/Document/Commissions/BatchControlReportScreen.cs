/*
 * A WinForms report screen that collects filter choices, runs the activation-commission stored
 * procedure through the client's request channel, and shows the returned rows in an RDLC report.
 * The constructor that takes an ApplicationClient fills the filter combos and asks for the active
 * user list asynchronously. Changing the carrier refills the contract term, contract type and
 * dealer code combos. StartGetReport sends only the filters that are not set to "All", and
 * onResponse merges the reply into the shared WirelessDataSet, rewrites ESNs to hex when asked,
 * and calls FillReport. Both response handlers write into that one dataset, so it must exist
 * before any request is sent.
 */
namespace ValnoLia.Documents.UI.Components.Document.Commissions
{
    using MelreVex.Wireless.Business2.ServicePlanManagements;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.UIP;
    using Infragistics.Win.UltraWinEditors;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using WirelessClient;
    using wscommon;
    using wscommon.UserAccessControl;
    using WW.Common;
    using WW.Common.Data;

    public class BatchControlReportScreen : BaseReportViewer
    {
        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractTerm;
        private Label label16;
        private GroupBox groupBox3;
        public UltraDateTimeEditor txtDateTo;
        private Label lblTo;
        public UltraDateTimeEditor txtDateFrom;
        private Label label13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractType;
        private Label label14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxDealerCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCommissionReceived;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxRecordType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxCarrier;
        private Label label12;
        private RadioButton rbEsnHex;
        private RadioButton rbEsnDec;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label3;
        private Label lblCarrier;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewStore;
        private Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxUser;
        private CheckBox chk_ShowZero;
        /// <summary>
        /// Matches any single non-digit character; ConvertEsnToHex treats one match anywhere in the
        /// string as a rejection.
        /// </summary>
        private static Regex rexNonNum = new Regex("[^0-9]", RegexOptions.Compiled);

        /// <summary>
        /// Runs InitializeComponent and sets the report names. Unlike the other constructor, it
        /// creates no WirelessDataSet and fills no combos, so the response handlers and FillReport
        /// have no dataset to use after this constructor alone.
        /// </summary>
        public BatchControlReportScreen()
        {
            this.InitializeComponent();
            this.MainTable = "vw_acActivationCommissions";
            this.ReportID = "BatchControlReportScreen";
            this.ReportName = "BatchControlReportScreen.rdlc";
        }

        /// <summary>
        /// The dataset is created before FillControls because FillUsers starts a request whose
        /// handler, onResponseUsers, clears and merges into this.dataset. EnforceConstraints is off
        /// so rows merged from responses are not checked against the typed dataset's constraints.
        /// </summary>
        public BatchControlReportScreen(ApplicationClient applicationClient) : base(applicationClient, "M014A002")
        {
            this.InitializeComponent();
            this.MainTable = string.Empty;
            this.ReportID = "BatchControlReportScreen";
            this.ReportName = "BatchControlReportScreen.rdlc";
            this.dataset = new WirelessDataSet();
            this.dataset.EnforceConstraints = false;
            this.FillControls();
        }

        /// <summary>
        /// True when a specific item, not the added "All" entry, is chosen; StartGetReport uses it
        /// to decide whether a filter parameter is sent at all.
        /// </summary>
        private bool NotAllSelected(Infragistics.Win.UltraWinEditors.UltraComboEditor cmb) => 
            !UltraComboBoxHelper.IsAllSelected(cmb);

        /// <summary>
        /// Every combo gets an extra "All" entry, and the store list holds only the stores allowed
        /// for this screen's Signature. The contract term, type and dealer code combos are not
        /// filled here; cbxCarrier_SelectionChanged fills them. Both dates start as the current
        /// date and time, and StartGetReport later cuts them to whole days.
        /// </summary>
        private void FillControls()
        {
            CarrierDictionary dictionary1 = new CarrierDictionary();
            UltraComboBoxHelper.FillCombo(this.cbxCarrier, dictionary1.Carriers, ValueListHelper.AdditionalElementType.All);
            CommissionItemDictionary dictionary = new CommissionItemDictionary();
            UltraComboBoxHelper.FillCombo(this.cbxRecordType, dictionary, ValueListHelper.AdditionalElementType.All);
            UltraComboBoxHelper.FillCombo(this.cmbCommissionReceived, CommissionReceivedStatusDictionary.All, ValueListHelper.AdditionalElementType.All);
            UltraComboBoxHelper.FillCombo(this.viewStore, this.applicationClient.MyPermissionManager.GetAllowedStoresForItem(this.Signature), ValueListHelper.AdditionalElementType.All);
            this.FillUsers();
            this.txtDateFrom.Value = DateTime.Now;
            this.txtDateTo.Value = DateTime.Now;
        }

        /// <summary>
        /// Requests active rows of SYS_users; the reply arrives in onResponseUsers. The wait cursor
        /// is set only when SendRequest reports that the request was sent.
        /// </summary>
        public void FillUsers()
        {
            SelectMessage message1 = new SelectMessage("SYS_users");
            message1.Where = "Active = 1";
            if (base.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onResponseUsers), message1.ToString()))
            {
                base.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// With "All" carriers the full term dictionary is listed, otherwise only the chosen
        /// carrier's active terms. Because of these two sources, StartGetReport accepts either a
        /// ContractTerm or a CarrierContractTerm as the selected value.
        /// </summary>
        private void SetContractTerm()
        {
            if (this.IsCarrierNull)
            {
                ContractTermDictionary dictionary1 = new ContractTermDictionary();
                UltraComboBoxHelper.FillCombo(this.viewContractTerm, dictionary1.Terms, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(this.viewContractTerm, this.SelectedCarrier.ContractTerms.ActiveContractTerms, ValueListHelper.AdditionalElementType.All);
            }
        }

        /// <summary>
        /// Same split as SetContractTerm: the full contract type dictionary, or the selected
        /// carrier's active types. StartGetReport handles both ContractType and CarrierContractType
        /// values.
        /// </summary>
        private void SetContractType()
        {
            if (this.IsCarrierNull)
            {
                ContractTypeDictionary dictionary1 = new ContractTypeDictionary();
                UltraComboBoxHelper.FillCombo(this.viewContractType, dictionary1.ContractTypes, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(this.viewContractType, this.SelectedCarrier.ContractTypes.ActiveContractTypes, ValueListHelper.AdditionalElementType.All);
            }
        }

        /// <summary>
        /// Lists all dealer codes when no carrier is chosen, otherwise the chosen carrier's active
        /// codes.
        /// </summary>
        private void SetDealerCode()
        {
            if (this.IsCarrierNull)
            {
                UltraComboBoxHelper.FillCombo(this.cbxDealerCode, CarrierDealerCodeDictionary.All, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(this.cbxDealerCode, this.SelectedCarrier.DealerCodes.AllActive, ValueListHelper.AdditionalElementType.All);
            }
        }

        /// <summary>
        /// The range is tested only when both dates have a value, so a missing date passes. When
        /// base.CheckDateRange rejects the pair, both editors are reset to today at midnight and
        /// false is returned.
        /// </summary>
        protected override bool CheckControls()
        {
            if ((this.txtDateFrom.Value != null) && ((this.txtDateTo.Value != null) && !base.CheckDateRange(this.txtDateFrom.DateTime, this.txtDateTo.DateTime)))
            {
                DateTime time = DateTime.Now.Date;
                this.txtDateTo.DateTime = time;
                this.txtDateFrom.DateTime = time;
                return false;
            }
            return true;
        }

        /// <summary>
        /// If the user has no allowed stores for this Signature, a message is shown and no request
        /// is sent.
        /// </summary>
        protected override void StartGetReport()
        {
            RequestMessage message = new RequestMessage("sp_execute", "spacActivationCommissions");
            if (this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new ItemSignature(this.Signature), false).Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Sec_NoListBuildItem), ResManager.DefaultMessageCaption);
            }
            else
            {
                // The range covers whole days: From is cut to midnight, and To is moved to the
                // last second of its day. For example, a To value of 15:30 on some day becomes
                // 23:59:59 on that same day.
                message.addParameter("pDateFrom", this.txtDateFrom.DateTime.Date);
                message.addParameter("pDateTo", this.txtDateTo.DateTime.Date.AddDays(1.0).AddSeconds(-1.0));
                message.addParameter("UserName", this.applicationClient.UserName);
                message.addParameter("Signature", this.Signature);
                // Each optional filter below is added only when a specific item is chosen; for
                // "All", the parameter is omitted entirely.
                if (this.NotAllSelected(this.viewStore))
                {
                    message.addParameter("pStoreID", (long) ((Location) this.viewStore.SelectedItem.DataValue).LocationIdentity);
                }
                if (this.NotAllSelected(this.cbxCarrier))
                {
                    message.addParameter("pCarrierID", (long) ((Carrier) this.cbxCarrier.SelectedItem.DataValue).Identity);
                }
                if (this.NotAllSelected(this.cbxRecordType))
                {
                    message.addParameter("ContractItemsId", (long) ((CommissionItem) this.cbxRecordType.SelectedItem.DataValue).ID);
                }
                if (this.NotAllSelected(this.viewContractType))
                {
                    // The contract type list may hold either a carrier-independent or a
                    // carrier-specific type, depending on how SetContractType filled it, so the
                    // value's type is checked before casting.
                    if (this.viewContractType.SelectedItem.DataValue is ContractType)
                    {
                        message.addParameter("ContractTypeId", (long) ((ContractType) this.viewContractType.SelectedItem.DataValue).Identity);
                    }
                    else
                    {
                        message.addParameter("ContractTypeId", (long) ((CarrierContractType) this.viewContractType.SelectedItem.DataValue).Identity);
                    }
                }
                if (this.NotAllSelected(this.viewContractTerm))
                {
                    // As with the contract type, the term's value type depends on whether a
                    // carrier was selected when SetContractTerm last ran.
                    if (this.viewContractTerm.SelectedItem.DataValue is ContractTerm)
                    {
                        message.addParameter("ContractTermId", (long) ((ContractTerm) this.viewContractTerm.SelectedItem.DataValue).Identity);
                    }
                    else
                    {
                        message.addParameter("ContractTermId", (long) ((CarrierContractTerm) this.viewContractTerm.SelectedItem.DataValue).Identity);
                    }
                }
                if (this.NotAllSelected(this.cbxDealerCode))
                {
                    message.addParameter("pDealerCode", (long) ((CarrierDealerCode) this.cbxDealerCode.SelectedItem.DataValue).Identity);
                }
                if (this.NotAllSelected(this.cmbCommissionReceived))
                {
                    // Unlike the other filters, this Identity is passed without a cast to long.
                    message.addParameter("pCommissionReceived", ((CommissionReceivedStatus) this.cmbCommissionReceived.SelectedItem.DataValue).Identity);
                }
                if (this.NotAllSelected(this.cbxUser))
                {
                    // cbxUser is filled with username strings in onResponseUsers, so the value
                    // sent here is the username itself.
                    message.addParameter("pEmployeeName", this.cbxUser.SelectedItem.DataValue);
                }
                // Always sent, as 1 when the checkbox is ticked and 0 otherwise; the checkbox is
                // ticked by default in InitializeComponent.
                message.addParameter("pShowZero", (long) (this.chk_ShowZero.Checked ? 1 : 0));
                // The returned table name matches the typed table that onResponse clears, merges
                // into and checks for rows.
                message.addReturnTable("vw_acActivationCommissions");
                base.Cursor = Cursors.WaitCursor;
                base.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onResponse), message.ToString());
            }
        }

        /// <summary>
        /// Lets a caller render whatever is already in ReportDataSet without sending a request.
        /// </summary>
        public void DisplayReport()
        {
            this.FillReport();
        }

        /// <summary>
        /// Binds three tables of this.dataset to the report's named data sources. The company and
        /// store tables come from the ApplicationClient.dataset merge in onResponse. AllUsers is
        /// always true, and StoreID is the user's default store rather than the store chosen in
        /// viewStore. The display mode and zoom are each set twice; the final state is Normal mode
        /// at page width.
        /// </summary>
        protected override void FillReport()
        {
            base.FillReport();
            base.SetMainDataSource("dsCompany", this.dataset.ww_MyCompany);
            base.SetMainDataSource("stores", this.dataset.stores);
            base.SetMainDataSource("dsMain", this.dataset.vw_acActivationCommissions);
            base.SetMainParam("DateFrom", this.txtDateFrom.DateTime);
            base.SetMainParam("DateTo", this.txtDateTo.DateTime);
            // Only tells the report which format is shown; the ESN values themselves were already
            // rewritten in onResponse.
            base.SetMainParam("Hex", this.rbEsnHex.Checked);
            base.SetMainParam("AllUsers", true);
            base.SetMainParam("StoreID", this.applicationClient.UserDefaultStore);
            base.repViwer.SetDisplayMode(DisplayMode.PrintLayout);
            base.repViwer.SetDisplayMode(DisplayMode.Normal);
            base.repViwer.ZoomMode = ZoomMode.FullPage;
            base.repViwer.ZoomMode = ZoomMode.PageWidth;
            base.repViwer.RefreshReport();
        }

        /// <summary>
        /// Accepts only an 11-character string of digits and returns null otherwise. The first 3
        /// digits become hex padded to at least 2 characters, and the last 8 become hex padded to
        /// at least 6. For example, "00100000010" gives "01" plus "000010", which is "01000010". At
        /// the top end, 999 is "3E7" and 99999999 is "5F5E0FF", so results run from 8 to 10
        /// characters.
        /// </summary>
        private string ConvertEsnToHex(string strEsn)
        {
            if ((strEsn.Length <= 0) || (strEsn.Length != 11))
            {
                return null;
            }
            if (!BatchControlReportScreen.rexNonNum.Match(strEsn).Success)
            {
                string paddedEsn = strEsn.PadLeft(11, '0');
                string str = $"{int.Parse(paddedEsn.Substring(0, 3)):X}";
                if (str.Length < 2)
                {
                    str = str.PadLeft(2, '0');
                }
                str = str + $"{int.Parse(paddedEsn.Substring(3, 8)):X}".PadLeft(6, '0');
                return str;
            }
            return null;
        }

        /// <summary>
        /// True when the "All" carrier entry is selected; the three Set methods use it to choose
        /// their source list.
        /// </summary>
        bool IsCarrierNull => 
            UltraComboBoxHelper.IsAllSelected(this.cbxCarrier);

        /// <summary>
        /// The cast is valid only when a specific carrier is chosen, so callers check IsCarrierNull
        /// first.
        /// </summary>
        Carrier SelectedCarrier => 
            ((Carrier) this.cbxCarrier.SelectedItem.DataValue);

        public bool TopPanelVisible
        {
            get => 
                this.egbParameters.Visible;
            set => 
                this.egbParameters.Visible = value;
        }

        public bool ShowEsnAsHex
        {
            get => 
                this.rbEsnHex.Checked;
            set => 
                this.rbEsnHex.Checked = value;
        }

        public DateTime DateFrom
        {
            get => 
                this.txtDateFrom.DateTime;
            set => 
                this.txtDateFrom.DateTime = value;
        }

        public DateTime DateTo
        {
            get => 
                this.txtDateTo.DateTime;
            set => 
                this.txtDateTo.DateTime = value;
        }

        /// <summary>
        /// Setting this replaces the dataset that FillReport binds and the response handlers merge
        /// into; together with DisplayReport, it lets a caller supply its own data.
        /// </summary>
        public WirelessDataSet ReportDataSet
        {
            get => 
                this.dataset;
            set
            {
                this.dataset = value;
            }
        }

        /// <summary>
        /// The user table is cleared before the merge so repeated calls do not pile up rows.
        /// Usernames are copied into a plain list, so cbxUser items carry strings as their values.
        /// Any exception is written to the log and the combo keeps its previous contents.
        /// </summary>
        public void onResponseUsers(string response)
        {
            if (base.TryResponse(response))
            {
                try
                {
                    this.dataset.SYS_users.Clear();
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    using (DataSet set = new DataSet())
                    {
                        set.ReadXml(new StringReader(message.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(this.dataset, set);
                    }
                    ArrayList list = new ArrayList();
                    foreach (DataRow row in this.dataset.SYS_users.Rows)
                    {
                        list.Add(Convert.ToString(row["username"]));
                    }
                    UltraComboBoxHelper.FillCombo(this.cbxUser, list, ValueListHelper.AdditionalElementType.All);
                }
                catch (Exception exception)
                {
                    ApplicationClient.WriteExceptionToLog(exception);
                }
                finally
                {
                    // The wait cursor set in FillUsers is cleared here when TryResponse accepts
                    // the response, and in the else branch when it does not.
                    base.Cursor = Cursors.Default;
                }
            }
            else
            {
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The dependent combos are rebuilt on every carrier change, so any term, type or dealer
        /// code chosen earlier is replaced by the new list.
        /// </summary>
        private void cbxCarrier_SelectionChanged(object sender, EventArgs e)
        {
            this.SetContractTerm();
            this.SetContractType();
            this.SetDealerCode();
        }

        /// <summary>
        /// The commission table is cleared before the merge so rows from an earlier run do not
        /// remain. When there are rows, the shared ApplicationClient.dataset is merged in, ESNs may
        /// be rewritten, and the report is refreshed. An empty result only shows a message and
        /// leaves the previous report on screen. The cursor returns to Arrow in every case.
        /// </summary>
        public void onResponse(string response)
        {
            if (base.TryResponse(response))
            {
                try
                {
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    this.dataset.vw_acActivationCommissions.Clear();
                    using (DataSet set = new DataSet())
                    {
                        set.ReadXml(new StringReader(message.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(this.dataset, set);
                    }
                    if (this.dataset.vw_acActivationCommissions.Rows.Count > 0)
                    {
                        this.dataset.Merge(ApplicationClient.dataset);
                        if (this.rbEsnHex.Checked)
                        {
                            int count = this.dataset.vw_acActivationCommissions.Rows.Count;
                            for (int i = 0; i < count; i++)
                            {
                                DataRow row1 = this.dataset.vw_acActivationCommissions.Rows[i];
                                if (!row1.IsNull("ESN"))
                                {
                                    // The ESN is trimmed first so padded values still meet the
                                    // 11-character check. Values that fail conversion keep their
                                    // original text.
                                    string str = this.ConvertEsnToHex(((string) row1["ESN"]).Trim());
                                    if (str != null)
                                    {
                                        row1["ESN"] = str;
                                    }
                                }
                            }
                        }
                        this.FillReport();
                    }
                    else
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.No_database_rows_in_query), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                catch (Exception exception)
                {
                    ApplicationClient.WriteExceptionToLog(exception);
                }
            }
            base.Cursor = Cursors.Arrow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed designer dates are overwritten by FillControls when the client constructor
        /// runs. Decimal ESN display and "Show 0 Expected Commissions" start selected, and the
        /// filter panel starts hidden. Only cbxCarrier gets an event handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.chk_ShowZero = new CheckBox();
            this.cbxUser = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.viewStore = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.viewContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.viewContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.cbxDealerCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbCommissionReceived = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxRecordType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxCarrier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.rbEsnHex = new System.Windows.Forms.RadioButton();
            this.rbEsnDec = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCarrier = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) this.tcToolBar).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.egbParameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.egbFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tcAdvToolBar).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.tcFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dataset_internal).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxUser).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.viewStore).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.viewContractTerm).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.txtDateTo).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.txtDateFrom).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.viewContractType).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxDealerCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cmbCommissionReceived).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxRecordType).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxCarrier).BeginInit();
            base.SuspendLayout();
            this.tcToolBar.Size = new System.Drawing.Size(0x37e, 0x7a);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            this.tpcsMain.Size = new System.Drawing.Size(0x37e, 0x7a);
            this.tpcMain.Controls.Add(this.chk_ShowZero);
            this.tpcMain.Controls.Add(this.cbxUser);
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Controls.Add(this.viewStore);
            this.tpcMain.Controls.Add(this.viewContractTerm);
            this.tpcMain.Controls.Add(this.label16);
            this.tpcMain.Controls.Add(this.groupBox3);
            this.tpcMain.Controls.Add(this.viewContractType);
            this.tpcMain.Controls.Add(this.label14);
            this.tpcMain.Controls.Add(this.cbxDealerCode);
            this.tpcMain.Controls.Add(this.cmbCommissionReceived);
            this.tpcMain.Controls.Add(this.cbxRecordType);
            this.tpcMain.Controls.Add(this.cbxCarrier);
            this.tpcMain.Controls.Add(this.label12);
            this.tpcMain.Controls.Add(this.rbEsnHex);
            this.tpcMain.Controls.Add(this.rbEsnDec);
            this.tpcMain.Controls.Add(this.label11);
            this.tpcMain.Controls.Add(this.label10);
            this.tpcMain.Controls.Add(this.label9);
            this.tpcMain.Controls.Add(this.label3);
            this.tpcMain.Controls.Add(this.lblCarrier);
            this.tpcMain.Size = new System.Drawing.Size(0x37e, 0x7a);
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 0x92);
            this.repViwer.Size = new System.Drawing.Size(0x382, 0x1a1);
            this.egbParameters.ExpandedSize = new System.Drawing.Size(0x382, 0x92);
            this.egbParameters.Size = new System.Drawing.Size(0x382, 0x92);
            this.btnGetReport.Location = new System.Drawing.Point(0x2e9, 0x53);
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(0x121, 0x233);
            this.egbFilter.Size = new System.Drawing.Size(0x16, 0x233);
            this.egbFilter.Visible = false;
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            this.chk_ShowZero.BackColor = Color.Transparent;
            this.chk_ShowZero.CheckAlign = ContentAlignment.MiddleRight;
            this.chk_ShowZero.Checked = true;
            this.chk_ShowZero.CheckState = CheckState.Checked;
            this.chk_ShowZero.Location = new System.Drawing.Point(0x233, 90);
            this.chk_ShowZero.Name = "chk_ShowZero";
            this.chk_ShowZero.Size = new System.Drawing.Size(0xb6, 20);
            this.chk_ShowZero.TabIndex = 0x4b;
            this.chk_ShowZero.Text = "Show 0 Expected Commissions";
            this.chk_ShowZero.UseVisualStyleBackColor = false;
            this.cbxUser.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxUser.Location = new System.Drawing.Point(0x189, 0x5c);
            this.cbxUser.Name = "cbxUser";
            this.cbxUser.Size = new System.Drawing.Size(160, 0x15);
            this.cbxUser.TabIndex = 0x4a;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0x166, 0x60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x20, 13);
            this.label1.TabIndex = 0x49;
            this.label1.Text = "User:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.viewStore.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewStore.Location = new System.Drawing.Point(0x71, 20);
            this.viewStore.Name = "viewStore";
            this.viewStore.Size = new System.Drawing.Size(0xae, 0x15);
            this.viewStore.TabIndex = 0x48;
            this.viewContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewContractTerm.Location = new System.Drawing.Point(0x189, 20);
            this.viewContractTerm.Name = "viewContractTerm";
            this.viewContractTerm.Size = new System.Drawing.Size(160, 0x15);
            this.viewContractTerm.TabIndex = 0x47;
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Location = new System.Drawing.Point(0x137, 0x18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0x4d, 13);
            this.label16.TabIndex = 70;
            this.label16.Text = "Contract Term:";
            this.label16.TextAlign = ContentAlignment.MiddleRight;
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.txtDateTo);
            this.groupBox3.Controls.Add(this.lblTo);
            this.groupBox3.Controls.Add(this.txtDateFrom);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Location = new System.Drawing.Point(0x22d, 0x10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(0x102, 0x2e);
            this.groupBox3.TabIndex = 0x43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Service Date";
            this.txtDateTo.DateTime = new System.DateTime(0x7d4, 5, 9, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(0xa2, 20);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(0x58, 0x15);
            this.txtDateTo.TabIndex = 0x2b;
            this.txtDateTo.Value = new System.DateTime(0x7d4, 5, 9, 0, 0, 0, 0);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(0x88, 0x18);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(0x17, 13);
            this.lblTo.TabIndex = 0x2a;
            this.lblTo.Text = "To:";
            this.lblTo.TextAlign = ContentAlignment.MiddleRight;
            this.txtDateFrom.DateTime = new System.DateTime(0x7d4, 5, 9, 0, 0, 0, 0);
            this.txtDateFrom.Location = new System.Drawing.Point(0x2e, 20);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(0x58, 0x15);
            this.txtDateFrom.TabIndex = 0x29;
            this.txtDateFrom.Value = new System.DateTime(0x7d4, 5, 9, 0, 0, 0, 0);
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 0x18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0x21, 13);
            this.label13.TabIndex = 40;
            this.label13.Text = "From:";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            this.viewContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewContractType.Location = new System.Drawing.Point(0x71, 0x5c);
            this.viewContractType.Name = "viewContractType";
            this.viewContractType.Size = new System.Drawing.Size(0xae, 0x15);
            this.viewContractType.TabIndex = 0x42;
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Location = new System.Drawing.Point(0x21, 0x60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0x4d, 13);
            this.label14.TabIndex = 0x41;
            this.label14.Text = "Contract Type:";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            this.cbxDealerCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxDealerCode.Location = new System.Drawing.Point(0x189, 0x44);
            this.cbxDealerCode.Name = "cbxDealerCode";
            this.cbxDealerCode.Size = new System.Drawing.Size(160, 0x15);
            this.cbxDealerCode.TabIndex = 0x40;
            this.cmbCommissionReceived.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCommissionReceived.Location = new System.Drawing.Point(0x189, 0x2c);
            this.cmbCommissionReceived.Name = "cmbCommissionReceived";
            this.cmbCommissionReceived.Size = new System.Drawing.Size(160, 0x15);
            this.cmbCommissionReceived.TabIndex = 0x3f;
            this.cbxRecordType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxRecordType.Location = new System.Drawing.Point(0x71, 0x44);
            this.cbxRecordType.Name = "cbxRecordType";
            this.cbxRecordType.Size = new System.Drawing.Size(0xae, 0x15);
            this.cbxRecordType.TabIndex = 0x3e;
            this.cbxCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbxCarrier.Location = new System.Drawing.Point(0x71, 0x2c);
            this.cbxCarrier.Name = "cbxCarrier";
            this.cbxCarrier.Size = new System.Drawing.Size(0xae, 0x15);
            this.cbxCarrier.TabIndex = 0x3d;
            this.cbxCarrier.SelectionChanged += new System.EventHandler(this.cbxCarrier_SelectionChanged);
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Location = new System.Drawing.Point(0x13f, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0x45, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "Dealer Code:";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            this.rbEsnHex.BackColor = Color.Transparent;
            this.rbEsnHex.Location = new System.Drawing.Point(0x2b5, 0x44);
            this.rbEsnHex.Name = "rbEsnHex";
            this.rbEsnHex.Size = new System.Drawing.Size(0x30, 20);
            this.rbEsnHex.TabIndex = 0x3b;
            this.rbEsnHex.Text = "Hex";
            this.rbEsnHex.UseVisualStyleBackColor = false;
            this.rbEsnDec.BackColor = Color.Transparent;
            this.rbEsnDec.Checked = true;
            this.rbEsnDec.Location = new System.Drawing.Point(0x283, 0x44);
            this.rbEsnDec.Name = "rbEsnDec";
            this.rbEsnDec.Size = new System.Drawing.Size(0x30, 20);
            this.rbEsnDec.TabIndex = 0x3a;
            this.rbEsnDec.TabStop = true;
            this.rbEsnDec.Text = "Dec";
            this.rbEsnDec.UseVisualStyleBackColor = false;
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Location = new System.Drawing.Point(0x233, 0x44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x4c, 13);
            this.label11.TabIndex = 0x39;
            this.label11.Text = "Show ESN as:";
            this.label11.TextAlign = ContentAlignment.BottomRight;
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Location = new System.Drawing.Point(13, 0x48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x58, 13);
            this.label10.TabIndex = 0x38;
            this.label10.Text = "Commission Item:";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Location = new System.Drawing.Point(0x15f, 0x30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 0x37;
            this.label9.Text = "Status:";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new System.Drawing.Point(0x4d, 0x18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x23, 13);
            this.label3.TabIndex = 0x36;
            this.label3.Text = "Store:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.BackColor = Color.Transparent;
            this.lblCarrier.Location = new System.Drawing.Point(0x45, 0x30);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(40, 13);
            this.lblCarrier.TabIndex = 0x35;
            this.lblCarrier.Text = "Carrier:";
            this.lblCarrier.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.ClientSize = new System.Drawing.Size(0x398, 0x233);
            this.MinimumSize = new System.Drawing.Size(0x378, 0x1e8);
            base.Name = "BatchControlReportScreen";
            this.Text = "Batch Control Report";
            ((System.ComponentModel.ISupportInitialize) this.tcToolBar).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.tpcMain.ResumeLayout(false);
            this.tpcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.egbParameters).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.egbFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tcAdvToolBar).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.tcFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dataset_internal).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxUser).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.viewStore).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.viewContractTerm).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.txtDateTo).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.txtDateFrom).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.viewContractType).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxDealerCode).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cmbCommissionReceived).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxRecordType).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cbxCarrier).EndInit();
            base.ResumeLayout(false);
        }
    }
}
