/*
 * Declares the fields and lifecycle of a Windows Forms screen for commission reconciliation, which
 * is split across partial class files. The fields hold the screen's controls, a set of row colours
 * named for receipt states, two Excel export setups (a general one and one for unmatched
 * commissions), counters, and pending values for a permanent save. The constructor ties the form
 * to the application window, checks access under the screen's signature and builds the controls
 * only when access is allowed. Dispose releases the designer container and then the base form.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Business2.CommissionTools;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using WirelessClient.CommonLibrary.Permissions;
using WirelessClient.CommonLibrary;
using System.Xml.Serialization;

namespace WirelessClient.Manage.Commissions {
    public partial class CommissionReconciliation : WirelessBaseForm {
        private DataView dvStores;
        /// <summary>
        /// FromArgb with three arguments gives a fully opaque colour. Each state colour is a
        /// per-instance field rather than a shared constant, so changing one affects only this form
        /// instance.
        /// </summary>
        private System.Drawing.Color UG_COLOR_ROW_RECEVEDINFULL = System.Drawing.Color.FromArgb(0, 196, 98);
        private System.Drawing.Color UG_COLOR_ROW_PARTIALLY_RECEIVED = System.Drawing.Color.FromArgb(206, 120, 34);
        private System.Drawing.Color UG_COLOR_NOT_RECEIVED = System.Drawing.Color.Orange;
        private System.Drawing.Color UG_COLOR_ROW_RECEIVED_CHARGEBACK = System.Drawing.Color.FromArgb(255, 255, 149);
        private System.Drawing.Color UG_COLOR_ROW_UNMATCHED = System.Drawing.Color.FromArgb(255, 81, 81);
        private System.Drawing.Color UG_COLOR_ROW_OVERRECEVED = System.Drawing.Color.FromArgb(107, 0, 215);
        /// <summary>
        /// Rows with an unknown state use plain White, so they have no highlight colour of their
        /// own.
        /// </summary>
        private System.Drawing.Color UG_COLOR_ROW_UNKNOWN = System.Drawing.Color.White;

        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;
        private WirelessClient.CommonLibrary.FindBox scrFind;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CommissionReconciliation_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.GroupBox gbxSearch;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lbl_TemplateName;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt_FileName;
        /// <summary>
        /// No initializer, so _data stays null until it is assigned; code that reads it must handle
        /// null.
        /// </summary>
        private DataSet _data;

        /// <summary>
        /// Created eagerly with the DataSet name "MatchData", so unlike _data it is never null
        /// after construction, though it starts with no tables.
        /// </summary>
        private DataSet _data_for_match = new DataSet("MatchData");
        private System.Windows.Forms.Button btn_Match;
        protected ExcelHelper.ExcelHelper excelHelper;
        private ExcelHelper.ExportColumn exportLineNumber;
        private ExcelHelper.ExportColumn exportColumnCarrier;
        private ExcelHelper.ExportColumn exportColumnStore;
        private ExcelHelper.ExportColumn exportColumnActivationType;
        private ExcelHelper.ExportColumn exportColumnDate;
        private ExcelHelper.ExportColumn exportColumnName;
        private ExcelHelper.ExportColumn exportColumnPhoneNumber;
        private ExcelHelper.ExportColumn exportColumnPhoneModel;
        private ExcelHelper.ExportColumn exportColumnesn_imei;
        private ExcelHelper.ExportColumn exportColumnsim;
        private ExcelHelper.ExportColumn exportColumnaccessFee;
        private ExcelHelper.ExportColumn exportColumnservicePlan;
        private ExcelHelper.ExportColumn exportColumncancelDate;
        private ExcelHelper.ExportColumn exportColumnExpectedCommissions;
        private ExcelHelper.ExportColumn exportColumnTotalPayment;
        private ExcelHelper.ExportColumn exportColumncommissionreceived;

        #region  Export  UnMatched Commissions
        /// <summary>
        /// A separate helper from excelHelper, so unmatched commissions can be exported with their
        /// own column set, listed below.
        /// </summary>
        protected ExcelHelper.ExcelHelper excelHelper_UnMatched;

        protected ExcelHelper.ExportColumn exportUnMachedCommissionType;
        protected ExcelHelper.ExportColumn exportUnMachedCustomerName;
        protected ExcelHelper.ExportColumn exportUnMachedPhoneNumber;
        protected ExcelHelper.ExportColumn exportUnMachedESN;
        protected ExcelHelper.ExportColumn exportUnMachedSIM;
        protected ExcelHelper.ExportColumn exportUnMachedNote;
        protected ExcelHelper.ExportColumn exportUnMachedType;
        #endregion

        #region PermanentMatches Fields
        // Save Unmatched
        private int iReferenceIDToSave = 0;// Reference ID
        /// <summary>
        /// The pending save values are held as strings, not typed values. SourceTypeToSave and
        /// AmountToSave default to null just as strAsOfDateToSave, which sets null explicitly,
        /// while the reference ID starts at 0.
        /// </summary>
        private string SourceTypeToSave;// Commission type
        private string strAsOfDateToSave = null; // AsOfDate string
        private string AmountToSave; // Amount
        private string strNotesToSave;
        #endregion

        #region Fields
        /// <summary>
        /// Starts as an empty DataView with no table behind it. It is non-null but has no rows
        /// until a table is given to it.
        /// </summary>
        private DataView m_dvDealerCode = new DataView();
        #endregion

        // max count of matched commissions
        private int _iMatchCount = 0;
        // max count of unmatched commissions
        private int _iUnmatchedCount = 0;
        // Count of commissions in filter with selected parameters in xml template
        private int _iFilterMatchCount = 0;
        // button for exlm template file
        private System.Windows.Forms.Button btn_GetTemplate;
        // button for load xls data file
        private System.Windows.Forms.Button btn_GetFile;
        // exclm colum mapping
        private string[] strHeaderExcelColumn;
        private Label label8;
        private CheckBox chk_ShowZero;
        private Panel panel1;
        private Splitter splitter1;
        private Panel panel2;
        private Panel panel3;
        private Label lbl_CHARGEBACK;
        private Label lbl_OVERRECEVED;
        private Label lbl_NOTRECEIVED;
        private Label lbl_PARTIALLYRECEIVED;
        private Label lbl_FullReceivedCount;
        private Label lbl_MatchedCount;
        private Label lbl_UnmatchedCount;
        private Label lbl_TotalCount;
        /// <summary>
        /// Two grids are declared. This one is named for commissions in general, and
        /// _ugCommissionsUnmatched below is named for unmatched ones.
        /// </summary>
        private UltraGrid _ugCommissions;
        private RadioButton _rbtnShowOnlyUnmatched;
        private RadioButton _rbtnShowOnlyFull;
        private RadioButton _rbtnShowOnlyPartialy;
        private RadioButton _rbtnShowAll;
        private RadioButton _rbtnShowOnlyZero;
        private RadioButton _rbtnShowOnlyOver;
        private RadioButton _rbtnShowOnlyCharge;
        private Label _lblHideCustomer;
        private Label _lblUnmatchedCount;
        private UltraGrid _ugCommissionsUnmatched;
        // Sets the count of commissions for a permanent save
        private int iPermanentSaveDataCount = 0;
        private ContextMenu cmnuDataGrid;
        private MenuItem cmnuItemActivationHistory;
        private MenuItem cmnuItemActivation;
        private MenuItem cmnuItemSearchInTable;
        private Label lbl_AddParam;
        private Panel panelAdditionalParameters;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewDealerCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewStatus;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewCommissionItem;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewCarriers;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewStores;
        private Label label10;
        private Label label9;
        private Label label12;
        private Label label3;
        private Label lblCarrier;
        /// <summary>
        /// Null until a template is chosen, so anything that reads it must check for null first.
        /// </summary>
        private ReconciliationTemplate _selectedTemplate;


        /// <summary>
        /// The form becomes an MDI child of applicationClient. That works only if applicationClient
        /// is an MDI container, otherwise setting MdiParent throws.
        /// </summary>
        public CommissionReconciliation(ApplicationClient applicationClient) {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            // The screen signature is set before the access check below runs.
            Signature = "M014A005";
            // When access is not Allowed, the constructor returns before InitializeComponent.
            // Every designer control then stays null, and so does strHeaderExcelColumn, so later
            // code on such an instance cannot rely on them.
            if (this.isAccessAllowed() != wscommon.Accessible.Allowed) return;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Fixed at 100 slots, all null at first. Index 0 to 99 is valid, and index 100 or
            // above throws IndexOutOfRangeException.
            this.strHeaderExcelColumn = new string[100];
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only when disposing is true, which is the explicit
            // Dispose path, not the finalizer.
            if (disposing) {
                // components is null whenever it was never assigned, for example after the early
                // return in the constructor, so it is checked before use.
                if (components != null) {
                    components.Dispose();
                }
            }
            // Called whether disposing is true or false, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }
    }
}
