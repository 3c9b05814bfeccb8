/*
 * Runs a Windows Forms MDI screen for editing locations: a location tree on the left drives a set
 * of tabs on the right. The tabs cover details, stock unlock, export names, expenses, TPR mapping,
 * WiFi networks and dealer codes. Choosing a tree node loads that location into the tabs. Saving
 * validates the input, writes the expenses rows through stored-procedure requests and the dealer
 * code rows through ServicePlanManager, folds the WiFi rows into the LocationItem, and then saves
 * the location itself. Leaving a node, toggling the active-only filter or closing the form first
 * goes through NodeChanged, which can prompt to save and can cancel the action. The grid tables
 * are built lazily, once each, by the Init methods, and closing the form warns about active stores
 * that lack dealer codes for the mandatory carriers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.UIP.Locations;
using WirelessClient.CommonLibrary.Permissions;
using wscommon.UserAccessControl;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ResManager = MelreVex.Wireless.Client.ResManager;
using ResourceMessage = MelreVex.Wireless.Client.ResourceMessage;
using RequestMessage = wscommon.RequestMessage;
using SelectMessage = wscommon.SelectMessage;
using ResponseMessage = wscommon.ResponseMessage;
using Accessible = wscommon.Accessible;
using System.IO;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business.Dictionaries;
using Infragistics.Win.UltraWinTabControl;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using WW.Common.Data;
using Newtonsoft.Json;
using MelreVex.Wireless.Service;
using WirelessClient.Manage.Admin.UserManagement;

namespace WirelessClient.Manage.MyCompany {
    public class StoresManager : WirelessBaseForm, IWirelessForm {
        #region declarations
        private Panel pnlTop;
        private System.Data.DataView dataView1;
        private ExplorerLocation explorerLocation;
        private Splitter splitter1;
        private StatusBar statusBar1;
        private Infragistics.Win.Misc.UltraButton btnSave;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        public CheckBox checkActiveOnly;
        /// <summary>
        /// Registered in the constructor with the Save button, so the Save button follows the
        /// modify-location permission.
        /// </summary>
        private ScreenFunctionPermissionManager sfpManager;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set as the form's Signature before the access check in the constructor.
        /// </summary>
        private const string signature_LocationManager = "M026A001";
        private UltraTabControl tabDealerCodes;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private LocationDateControl locationDateControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btnUnlockStock;
        /// <summary>
        /// Shows or hides the Stock details tab; explorerLocation_SelectedNodeChanged also sets
        /// this tab directly from the location's IsBlocked flag.
        /// </summary>
        public bool StockLocker { get { return ultraTabPageControl2.Tab.Visible; } set { ultraTabPageControl2.Tab.Visible = value; } }
        private const string signature_ModifyLocation = "M026A001S001F001";
        private UltraTabPageControl ultraTabPageControl3;
        private TextBox txtInTransitName;
        private TextBox txtMainName;
        /// <summary>
        /// Holds the mandatory-carrier ids read in the constructor, or null when the dealer-code
        /// service is not both installed and active or the lookup failed; SaveDealerCodes and the
        /// closing check both skip their carrier checks on null.
        /// </summary>
        private List<string> mandatoryCarriers { get; set; }

        /// <summary>
        /// Returns true only when the modify permission is exactly wsNoAccess.
        /// </summary>
        public static bool CanModify() {
            return !(ApplicationClient.ItemPermission(signature_ModifyLocation) != Accessible.wsNoAccess);
        }

        /// <summary>
        /// True only when the unlock-stock permission is exactly AccessAllowed; it decides whether
        /// the Unlock stock button is enabled each time a node is selected.
        /// </summary>
        private bool CanUnlock {
            get {
                return (ApplicationClient.ItemPermission(signature_UnlockStock) == Accessible.AccessAllowed);
            }
        }
        private const string signature_UnlockStock = "M026A001S001F004";

        /// <summary>
        /// Backs the Expenses grid through expensesDataSet; InitExpenses adds the columns and
        /// handlers once, and its row states decide what SaveExpenses sends.
        /// </summary>
        private DataTable expensesTable = new DataTable("StoreExpenses");
        private DataSet expensesDataSet = new DataSet("expensesDataSet");
        /// <summary>
        /// Guards InitExpenses so the columns and event handlers are added only on the first call,
        /// even though LoadExpenses calls it every time.
        /// </summary>
        private bool isExpensesInited = false;
        /// <summary>
        /// Matches the LocationTypeID = 4 filter in the closing query; NodeChanged uses it to
        /// require a store class before saving a store.
        /// </summary>
        private const int _locationTypeStore = 4;
        private const int _locationTypeCompany = 5;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGrid grdExpenses;
        private Panel pnlExpenses;
        private System.Windows.Forms.Label lblExpensesTitle;
        private const string signature_Expenses = "M026A001F001";
        private UltraTabPageControl ultraTabPageControl5;
        private MappingControl mappingControl;
        private UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Holds one row per WiFi network name; the location keeps the list as a single
        /// pipe-separated string, which LoadWiFiNetworks splits and SaveWiFiNetworks rebuilds.
        /// </summary>
        private DataTable wiFiNetworksTable = new DataTable("StoreWiFiNetworks");
        private DataSet wiFiNetworksDataSet = new DataSet("wiFiNetworksDataSet");
        private bool _isWiFiNetworksInited = false;
        private UltraGrid grdWiFi;
        private UltraTabPageControl ultraTabPageSync;
        private System.Windows.Forms.Label lblSyncStatus;
        private System.Windows.Forms.Label lblSyncStatusMessage;
        private FlowLayoutPanel flowLayoutPanel;
        private UltraTabPageControl dealerCodesPage;
        private UltraGrid gridDealerCodes;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAddDealerCode;
        private ToolStripButton btnDeleteDealerCode;
        private ToolStripSeparator toolStripSeparator;
        /// <summary>
        /// Rows loaded here are accepted as Unchanged, so only rows the user adds, edits or deletes
        /// carry a pending state that SaveDealerCodes acts on.
        /// </summary>
        private DataTable dealerCodesTable = new DataTable("DealerCodes");
        private DataSet dealerCodesDataSet = new DataSet("dealerCodesDataSet");
        private bool isDealerCodesInited = false;

        #endregion
        /// <summary>
        /// Builds the screen for the MDI parent and applies permissions; the carrier lookup runs
        /// before the access check, so it happens even when the screen is then refused.
        /// </summary>
        public StoresManager(ApplicationClient applicationClient) {
            mandatoryCarriers = GetMandatoryCarriers();
            // searching MDI parent
            MdiParent = applicationClient;
            // Manager checks permissions of user
            Signature = signature_LocationManager;
            // When access is refused the constructor returns before InitializeComponent, so none
            // of the form's controls are created.
            if (isAccessAllowed() != Accessible.AccessAllowed) return;

            InitializeComponent();

            // For the "CARR.QUAVONIX.ELEVATE" carrier setting, dealer codes cannot be edited on this
            // screen.
            if (ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper().Equals("CARR.QUAVONIX.ELEVATE"))
            {
                btnAddDealerCode.Enabled = btnDeleteDealerCode.Enabled = gridDealerCodes.Enabled = false;
            }

            // Registers the Save button under the modify-location signature and applies the
            // current permissions to it at once.
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.Add(new ItemSignature(signature_ModifyLocation), btnSave, false);
            sfpManager.CheckManagedItemsPermissions();

            // CanModify is true only for wsNoAccess, so the detail controls are locked exactly
            // when the user has no modify access.
            locationDateControl1.LockControls = CanModify();
            // Double buffering with user and all-in-WM_PAINT painting is set together to reduce
            // flicker while the tabs redraw.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Fills the location tree at once so a node can be selected before the form is shown.
            explorerLocation.RefreshData(true);
        }
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.GroupBox grpAccounting;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label lblMainName;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoresManager));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocationID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpensesName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Amount");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WiFiNetwork");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Carrier_ID", -1, 6056960, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceNumber");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook4 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.txtInTransitName = new System.Windows.Forms.TextBox();
            this.txtMainName = new System.Windows.Forms.TextBox();
            this.ultraTabPageSync = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSyncStatus = new System.Windows.Forms.Label();
            this.lblSyncStatusMessage = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.locationDateControl1 = new MelreVex.Wireless.UIP.Locations.LocationDateControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnUnlockStock = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdExpenses = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlExpenses = new System.Windows.Forms.Panel();
            this.lblExpensesTitle = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mappingControl = new MappingControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdWiFi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dealerCodesPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridDealerCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAddDealerCode = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteDealerCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tabDealerCodes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.explorerLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
            this.dataView1 = new System.Data.DataView();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.checkActiveOnly = new System.Windows.Forms.CheckBox();
            grpAccounting = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            lblMainName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            grpAccounting.SuspendLayout();
            this.ultraTabPageSync.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpenses)).BeginInit();
            this.pnlExpenses.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWiFi)).BeginInit();
            this.dealerCodesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDealerCodes)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDealerCodes)).BeginInit();
            this.tabDealerCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAccounting
            // 
            grpAccounting.Controls.Add(this.txtInTransitName);
            grpAccounting.Controls.Add(label2);
            grpAccounting.Controls.Add(this.txtMainName);
            grpAccounting.Controls.Add(lblMainName);
            grpAccounting.Location = new System.Drawing.Point(0, 2);
            grpAccounting.Name = "grpAccounting";
            grpAccounting.Size = new System.Drawing.Size(650, 52);
            grpAccounting.TabIndex = 4;
            grpAccounting.TabStop = false;
            grpAccounting.Text = "Accounting";
            // 
            // txtInTransitName
            // 
            this.txtInTransitName.Location = new System.Drawing.Point(457, 18);
            this.txtInTransitName.Name = "txtInTransitName";
            this.txtInTransitName.Size = new System.Drawing.Size(160, 20);
            this.txtInTransitName.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(319, 22);
            label2.Name = "lblInTransit";
            label2.Size = new System.Drawing.Size(135, 13);
            label2.TabIndex = 2;
            label2.Text = "Location Name (In-Transit)" + ":";
            // 
            // txtMainName
            // 
            this.txtMainName.Location = new System.Drawing.Point(95, 18);
            this.txtMainName.Name = "txtMainName";
            this.txtMainName.Size = new System.Drawing.Size(160, 20);
            this.txtMainName.TabIndex = 1;
            // 
            // lblMainName
            // 
            lblMainName.AutoSize = true;
            lblMainName.Location = new System.Drawing.Point(12, 22);
            lblMainName.Name = "lblMainName";
            lblMainName.Size = new System.Drawing.Size(82, 13);
            lblMainName.TabIndex = 0;
            lblMainName.Text = "Location Name:";
            // 
            // ultraTabPageSync
            // 
            this.ultraTabPageSync.Controls.Add(this.flowLayoutPanel);
            this.ultraTabPageSync.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageSync.Name = "ultraTabPageSync";
            this.ultraTabPageSync.Size = new System.Drawing.Size(661, 453);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.lblSyncStatus);
            this.flowLayoutPanel.Controls.Add(this.lblSyncStatusMessage);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0,0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel.Size = new System.Drawing.Size(661, 453);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // lblSyncStatus
            // 
            this.lblSyncStatus.AutoSize = true;
            this.lblSyncStatus.ForeColor = System.Drawing.Color.Red;
            this.lblSyncStatus.Location = new System.Drawing.Point(13, 13);
            this.lblSyncStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblSyncStatus.Name = "lblSyncStatus";
            this.lblSyncStatus.Size = new System.Drawing.Size(65, 13);
            this.lblSyncStatus.TabIndex = 0;
            this.lblSyncStatus.Text = "Status: Error";
            // 
            // lblSyncStatusMessage
            // 
            this.lblSyncStatusMessage.AutoSize = true;
            this.lblSyncStatusMessage.ForeColor = System.Drawing.Color.Red;
            this.lblSyncStatusMessage.Location = new System.Drawing.Point(13, 32);
            this.lblSyncStatusMessage.Margin = new System.Windows.Forms.Padding(3);
            this.lblSyncStatusMessage.Name = "lblSyncStatusMessage";
            this.lblSyncStatusMessage.Size = new System.Drawing.Size(0, 13);
            this.lblSyncStatusMessage.TabIndex = 1;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.locationDateControl1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(661, 453);
            // 
            // locationDateControl1
            // 
            this.locationDateControl1.Active = false;
            this.locationDateControl1.ActiveStatusEnabled = true;
            this.locationDateControl1.AddressOne = "";
            this.locationDateControl1.AddressTwo = "";
            this.locationDateControl1.City = "";
            this.locationDateControl1.DisplayName = "";
            this.locationDateControl1.DisplayNameReadOnly = false;
            this.locationDateControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationDateControl1.EnabledActive = true;
            this.locationDateControl1.Location = new System.Drawing.Point(0, 0);
            this.locationDateControl1.LocationClassID = MelreVex.Wireless.Business.LocationClassType.None;
            this.locationDateControl1.LocationData = ((MelreVex.Wireless.Business.LocationItem)(resources.GetObject("locationDateControl1.LocationData")));
            this.locationDateControl1.LocationName = "";
            this.locationDateControl1.LocationTypeID = -1;
            this.locationDateControl1.LockControls = true;
            this.locationDateControl1.MinimumSize = new System.Drawing.Size(661, 453);
            this.locationDateControl1.Name = "locationDateControl1";
            this.locationDateControl1.Padding = new System.Windows.Forms.Padding(2,0,0,0);
            this.locationDateControl1.Size = new System.Drawing.Size(661, 453);
            this.locationDateControl1.State = "";
            this.locationDateControl1.TabIndex = 2;
            this.locationDateControl1.VisibleActivation = true;
            this.locationDateControl1.VisibleCompanyLogo = true;
            this.locationDateControl1.VisibleCountryCombo = true;
            this.locationDateControl1.Zip = "";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(661, 453);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.btnUnlockStock);
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(336, 105);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            appearance10.FontData.SizeInPoints = 10F;
            appearance10.ForeColor = System.Drawing.Color.Red;
            appearance10.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(324, 49);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Stock locked. To unlock it press the button. Documents created for inventarizatio" +
    "n will be lost.";
            // 
            // btnUnlockStock
            // 
            appearance11.FontData.SizeInPoints = 12F;
            this.btnUnlockStock.Appearance = appearance11;
            this.btnUnlockStock.Location = new System.Drawing.Point(25, 60);
            this.btnUnlockStock.Name = "btnUnlockStock";
            this.btnUnlockStock.Size = new System.Drawing.Size(284, 39);
            this.btnUnlockStock.TabIndex = 2;
            this.btnUnlockStock.Text = "Unlock stock";
            this.btnUnlockStock.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(grpAccounting);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(661, 453);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.grdExpenses);
            this.ultraTabPageControl4.Controls.Add(this.pnlExpenses);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(661, 453);
            // 
            // grdExpenses
            // 
            this.grdExpenses.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BorderColor = System.Drawing.Color.LightGray;
            appearance13.FontData.SizeInPoints = 8F;
            this.grdExpenses.DisplayLayout.Appearance = appearance13;
            this.grdExpenses.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn13.Header.Caption = "Expenses Name";
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.MaxLength = 100;
            ultraGridColumn13.TabIndex = 1;
            ultraGridColumn13.Width = 537;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn14.Format = "$###,###,##0.00";
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.MaskInput = "{double:9.2}";
            ultraGridColumn14.MinValue = 0;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CurrencyPositive;
            ultraGridColumn14.TabIndex = 2;
            ultraGridColumn14.Width = 122;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            ultraGridBand1.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            this.grdExpenses.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance19.BackColor = System.Drawing.Color.SlateGray;
            appearance19.BackColor2 = System.Drawing.Color.Silver;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.Color.SlateGray;
            appearance19.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance19.FontData.BoldAsString = "False";
            appearance19.FontData.SizeInPoints = 9.25F;
            appearance19.ForeColor = System.Drawing.Color.White;
            appearance19.TextHAlignAsString = "Left";
            this.grdExpenses.DisplayLayout.CaptionAppearance = appearance19;
            this.grdExpenses.DisplayLayout.GroupByBox.Hidden = true;
            this.grdExpenses.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grdExpenses.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdExpenses.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdExpenses.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdExpenses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance20.BackColor = System.Drawing.Color.Gainsboro;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance20.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.grdExpenses.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.grdExpenses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grdExpenses.DisplayLayout.Override.NullText = "";
            appearance21.BackColor = System.Drawing.Color.AliceBlue;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.grdExpenses.DisplayLayout.Override.RowAlternateAppearance = appearance21;
            appearance22.BackColor = System.Drawing.Color.Ivory;
            appearance22.FontData.SizeInPoints = 8F;
            appearance22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.grdExpenses.DisplayLayout.Override.RowAppearance = appearance22;
            appearance23.ForeColor = System.Drawing.Color.White;
            this.grdExpenses.DisplayLayout.Override.RowSelectorAppearance = appearance23;
            this.grdExpenses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdExpenses.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance24.BackColor = System.Drawing.Color.LightSlateGray;
            appearance24.ForeColor = System.Drawing.Color.White;
            this.grdExpenses.DisplayLayout.Override.SelectedRowAppearance = appearance24;
            this.grdExpenses.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdExpenses.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdExpenses.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdExpenses.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook3.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.ForeColor = System.Drawing.Color.Black;
            scrollBarLook3.ButtonAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance27.ForeColor = System.Drawing.Color.White;
            scrollBarLook3.ThumbAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.ForeColor = System.Drawing.Color.White;
            scrollBarLook3.TrackAppearance = appearance28;
            this.grdExpenses.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.grdExpenses.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList3.Appearance = appearance29;
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance30.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem3.Appearance = appearance30;
            valueListItem3.DataValue = "Voided";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3});
            this.grdExpenses.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList3});
            this.grdExpenses.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdExpenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdExpenses.Location = new System.Drawing.Point(0, 0);
            this.grdExpenses.Name = "grdExpenses";
            this.grdExpenses.Size = new System.Drawing.Size(661, 424);
            this.grdExpenses.TabIndex = 11;
            this.grdExpenses.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdExpenses_BeforeRowsDeleted);
            this.grdExpenses.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdExpenses_KeyDown);
            // 
            // pnlExpenses
            // 
            this.pnlExpenses.Controls.Add(this.lblExpensesTitle);
            this.pnlExpenses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExpenses.Location = new System.Drawing.Point(0, 424);
            this.pnlExpenses.Name = "pnlExpenses";
            this.pnlExpenses.Size = new System.Drawing.Size(661, 29);
            this.pnlExpenses.TabIndex = 12;
            // 
            // lblExpensesTitle
            // 
            this.lblExpensesTitle.AutoSize = true;
            this.lblExpensesTitle.Location = new System.Drawing.Point(12, 7);
            this.lblExpensesTitle.Name = "lblExpensesTitle";
            this.lblExpensesTitle.Size = new System.Drawing.Size(73, 13);
            this.lblExpensesTitle.TabIndex = 0;
            this.lblExpensesTitle.Text = "Total Amount:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.mappingControl);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(661, 453);
            // 
            // mappingControl
            // 
            this.mappingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mappingControl.Location = new System.Drawing.Point(0, 0);
            this.mappingControl.Name = "mappingControl";
            this.mappingControl.Size = new System.Drawing.Size(661, 453);
            this.mappingControl.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grdWiFi);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(661, 453);
            // 
            // grdWiFi
            // 
            this.grdWiFi.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BorderColor = System.Drawing.Color.LightGray;
            appearance31.FontData.SizeInPoints = 8F;
            this.grdWiFi.DisplayLayout.Appearance = appearance31;
            this.grdWiFi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn15.Header.Caption = "WiFi Network";
            ultraGridColumn15.Header.VisiblePosition = 0;
            ultraGridColumn15.MaxLength = 100;
            ultraGridColumn15.TabIndex = 1;
            ultraGridColumn15.Width = 659;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn15});
            ultraGridBand2.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            this.grdWiFi.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdWiFi.DisplayLayout.CaptionAppearance = appearance19;
            this.grdWiFi.DisplayLayout.GroupByBox.Hidden = true;
            this.grdWiFi.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grdWiFi.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdWiFi.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdWiFi.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdWiFi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdWiFi.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.grdWiFi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grdWiFi.DisplayLayout.Override.NullText = "";
            this.grdWiFi.DisplayLayout.Override.RowAlternateAppearance = appearance21;
            this.grdWiFi.DisplayLayout.Override.RowAppearance = appearance22;
            this.grdWiFi.DisplayLayout.Override.RowSelectorAppearance = appearance23;
            this.grdWiFi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdWiFi.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            this.grdWiFi.DisplayLayout.Override.SelectedRowAppearance = appearance24;
            this.grdWiFi.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdWiFi.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdWiFi.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdWiFi.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdWiFi.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.grdWiFi.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.grdWiFi.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdWiFi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWiFi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdWiFi.Location = new System.Drawing.Point(0, 0);
            this.grdWiFi.Name = "grdWiFi";
            this.grdWiFi.Size = new System.Drawing.Size(661, 453);
            this.grdWiFi.TabIndex = 13;
            this.grdWiFi.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdWiFi_BeforeRowsDeleted);
            this.grdWiFi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdWiFi_KeyDown);
            // 
            // dealerCodesPage
            // 
            this.dealerCodesPage.Controls.Add(this.gridDealerCodes);
            this.dealerCodesPage.Controls.Add(this.toolStrip1);
            this.dealerCodesPage.Location = new System.Drawing.Point(1, 23);
            this.dealerCodesPage.Name = "ultraTabPageControl9";
            this.dealerCodesPage.Size = new System.Drawing.Size(661, 453);
            // 
            // gridDealerCodes
            // 
            this.gridDealerCodes.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BorderColor = System.Drawing.Color.LightGray;
            appearance32.FontData.SizeInPoints = 8F;
            this.gridDealerCodes.DisplayLayout.Appearance = appearance32;
            this.gridDealerCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 173;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn4.Header.Caption = "Carrier";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn4.Width = 262;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn5.Header.Caption = "Dealer Code";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Width = 397;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 34;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 76;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 95;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand3.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            this.gridDealerCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            appearance33.BackColor = System.Drawing.Color.SlateGray;
            appearance33.BackColor2 = System.Drawing.Color.Silver;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.Color.SlateGray;
            appearance33.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance33.FontData.BoldAsString = "False";
            appearance33.FontData.SizeInPoints = 9.25F;
            appearance33.ForeColor = System.Drawing.Color.White;
            appearance33.TextHAlignAsString = "Left";
            this.gridDealerCodes.DisplayLayout.CaptionAppearance = appearance33;
            this.gridDealerCodes.DisplayLayout.GroupByBox.Hidden = true;
            this.gridDealerCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridDealerCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridDealerCodes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.gridDealerCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDealerCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance34.BackColor = System.Drawing.Color.Gainsboro;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance34.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance34.ForeColor = System.Drawing.Color.Black;
            this.gridDealerCodes.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.gridDealerCodes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridDealerCodes.DisplayLayout.Override.NullText = "";
            appearance35.BackColor = System.Drawing.Color.AliceBlue;
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.gridDealerCodes.DisplayLayout.Override.RowAlternateAppearance = appearance35;
            appearance36.BackColor = System.Drawing.Color.Ivory;
            appearance36.FontData.SizeInPoints = 8F;
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.gridDealerCodes.DisplayLayout.Override.RowAppearance = appearance36;
            appearance37.ForeColor = System.Drawing.Color.White;
            this.gridDealerCodes.DisplayLayout.Override.RowSelectorAppearance = appearance37;
            this.gridDealerCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridDealerCodes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance38.BackColor = System.Drawing.Color.LightSlateGray;
            appearance38.ForeColor = System.Drawing.Color.White;
            this.gridDealerCodes.DisplayLayout.Override.SelectedRowAppearance = appearance38;
            this.gridDealerCodes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDealerCodes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDealerCodes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridDealerCodes.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook4.Appearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.ForeColor = System.Drawing.Color.Black;
            scrollBarLook4.ButtonAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance41.ForeColor = System.Drawing.Color.White;
            scrollBarLook4.ThumbAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            appearance42.ForeColor = System.Drawing.Color.White;
            scrollBarLook4.TrackAppearance = appearance42;
            this.gridDealerCodes.DisplayLayout.ScrollBarLook = scrollBarLook4;
            this.gridDealerCodes.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance43.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance43.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList4.Appearance = appearance43;
            valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance44.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance44.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem4.Appearance = appearance44;
            valueListItem4.DataValue = "Voided";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4});
            this.gridDealerCodes.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList4});
            this.gridDealerCodes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridDealerCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDealerCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridDealerCodes.Location = new System.Drawing.Point(0, 25);
            this.gridDealerCodes.Name = "gridDealerCodes";
            this.gridDealerCodes.Size = new System.Drawing.Size(661, 428);
            this.gridDealerCodes.TabIndex = 12;
            this.gridDealerCodes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridDealerCodes_AfterSelectChange);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddDealerCode,
            this.btnDeleteDealerCode,
            this.toolStripSeparator});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(661, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStripDealerCodes";
            // 
            // btnAddDealerCode
            // 
            this.btnAddDealerCode.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDealerCode.Image")));
            this.btnAddDealerCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddDealerCode.Name = "btnAddDealerCode";
            this.btnAddDealerCode.Size = new System.Drawing.Size(49, 22);
            this.btnAddDealerCode.Text = "Add";
            this.btnAddDealerCode.ToolTipText = "Add";
            this.btnAddDealerCode.Click += new System.EventHandler(this.btnAddDealerCode_Click);
            // 
            // btnDeleteDealerCode
            // 
            this.btnDeleteDealerCode.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDealerCode.Image")));
            this.btnDeleteDealerCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteDealerCode.Name = "btnDeleteDealerCode";
            this.btnDeleteDealerCode.Size = new System.Drawing.Size(60, 22);
            this.btnDeleteDealerCode.Text = "Delete";
            this.btnDeleteDealerCode.Click += new System.EventHandler(this.btnDeleteDealerCode_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.Controls.Add(this.tabDealerCodes);
            this.pnlTop.Controls.Add(this.splitter1);
            this.pnlTop.Controls.Add(this.explorerLocation);
            this.pnlTop.Location = new System.Drawing.Point(-2, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(892, 479);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.TabStop = true;
            // 
            // tabDealerCodes
            // 
            this.tabDealerCodes.Controls.Add(this.ultraTabPageSync);
            this.tabDealerCodes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl1);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl2);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl3);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl4);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl5);
            this.tabDealerCodes.Controls.Add(this.ultraTabPageControl6);
            this.tabDealerCodes.Controls.Add(this.dealerCodesPage);
            this.tabDealerCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDealerCodes.Location = new System.Drawing.Point(227, 0);
            this.tabDealerCodes.Name = "tabDealerCodes";
            this.tabDealerCodes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabDealerCodes.Size = new System.Drawing.Size(665, 479);
            this.tabDealerCodes.TabIndex = 2;
            appearance45.ForeColor = System.Drawing.Color.Red;
            ultraTab1.Key = "tabPage_LocationDetails";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Location details";
            ultraTab2.Key = "tabPage_StockDetails";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Stock details";
            ultraTab3.Key = "tabPage_Accounting";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Accounting";
            ultraTab4.Key = "tabPage_Expenses";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Expenses";
            ultraTab5.Key = "tabPage_Mapping";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "TPR Settings";
            ultraTab6.Key = "tabPage_WiFi";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "WiFi Network List";
            ultraTab7.TabPage = this.dealerCodesPage;
            ultraTab7.Text = "Dealer Codes";
            this.tabDealerCodes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(661, 453);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter1.Location = new System.Drawing.Point(224, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 479);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // explorerLocation
            // 
            this.explorerLocation.ContextMenuShow = true;
            this.explorerLocation.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerLocation.FlatMode = false;
            this.explorerLocation.Location = new System.Drawing.Point(0, 0);
            this.explorerLocation.MinimumSize = new System.Drawing.Size(224, 479);
            this.explorerLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.ViewAndSelect;
            this.explorerLocation.Name = "explorerLocation";
            this.explorerLocation.Padding = new System.Windows.Forms.Padding(2,5,2,0);
            this.explorerLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.None;
            this.explorerLocation.ShowActiveOnly = true;
            this.explorerLocation.ShowToolBar = true;
            this.explorerLocation.Size = new System.Drawing.Size(224, 479);
            this.explorerLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.DisplayState;
            this.explorerLocation.TabIndex = 0;
            this.explorerLocation.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.All;
            this.explorerLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.explorerLocation_SelectedNodeChanged);
            this.explorerLocation.TreeChanged += new MelreVex.Wireless.UIP.Locations.TreeChangeHandler(this.explorerLocation_TreeChanged);
            // 
            // statusBar1
            // 
            this.statusBar1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusBar1.Location = new System.Drawing.Point(0, 479);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(892, 22);
            this.statusBar1.SizingGrip = false;
            this.statusBar1.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance46.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.btnSave.Appearance = appearance46;
            this.btnSave.Location = new System.Drawing.Point(705, 510);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance47.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.btnCancel.Appearance = appearance47;
            this.btnCancel.Location = new System.Drawing.Point(799, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkActiveOnly
            // 
            this.checkActiveOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkActiveOnly.Checked = true;
            this.checkActiveOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkActiveOnly.Location = new System.Drawing.Point(6, 514);
            this.checkActiveOnly.Name = "checkActiveOnly";
            this.checkActiveOnly.Size = new System.Drawing.Size(148, 16);
            this.checkActiveOnly.TabIndex = 6;
            this.checkActiveOnly.Text = "Show Active Only";
            this.checkActiveOnly.Click += new System.EventHandler(this.checkActiveOnly_Click);
            // 
            // StoresManager
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(892, 544);
            this.Controls.Add(this.checkActiveOnly);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.statusBar1);
            this.Location = new System.Drawing.Point(1, 1);
            this.MinimumSize = new System.Drawing.Size(900, 571);
            this.Name = "StoresManager";
            this.Text = "Location Manager";
            this.Closed += new System.EventHandler(this.StoresManager_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StoresManager_FormClosing);
            this.Load += new System.EventHandler(this.StoresManager_Load);
            this.Shown += new System.EventHandler(this.StoresManager_Shown);
            this.Controls.SetChildIndex(this.statusBar1, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.checkActiveOnly, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            grpAccounting.ResumeLayout(false);
            grpAccounting.PerformLayout();
            this.ultraTabPageSync.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExpenses)).EndInit();
            this.pnlExpenses.ResumeLayout(false);
            this.pnlExpenses.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWiFi)).EndInit();
            this.dealerCodesPage.ResumeLayout(false);
            this.dealerCodesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDealerCodes)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabDealerCodes)).EndInit();
            this.tabDealerCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        public event OnSelectStoreDelegate OnSelectStoreEvent;
        /// <summary>
        /// Passes the row to every subscriber through DynamicInvoke; with no subscribers nothing
        /// happens.
        /// </summary>
        public void RaiseOnSelectStoreEvent(DataRow pDataRow) {
            if (OnSelectStoreEvent != null) {
                OnSelectStoreEvent.DynamicInvoke(new object[] { pDataRow });
            }
        }
        public void SetSelectMode() {

        }
        public void onDelete(string response) {

        }
        /// <summary>
        /// Reconfigures the tabs for the newly selected node and loads its expenses, WiFi list,
        /// dealer codes and contacts. The tab visibility set early is partly overridden further
        /// down.
        /// </summary>
        private void explorerLocation_SelectedNodeChanged(object sender, System.EventArgs e) {
            if (explorerLocation.GetSelectedNode != null) {
                locationDateControl1.DisplayNameReadOnly = false;
                locationDateControl1.ActiveStatusEnabled = true;
                // Only organization nodes show the company logo and the country combo; only store
                // nodes show activation and keep the active-status box enabled.
                locationDateControl1.VisibleCompanyLogo = locationDateControl1.VisibleCountryCombo = explorerLocation.GetSelectedNode is OrganizationNode;
                locationDateControl1.VisibleActivation = explorerLocation.GetSelectedNode is StoreNode;
                if (!(explorerLocation.GetSelectedNode is StoreNode)){
                    locationDateControl1.ActiveStatusEnabled = false;
                }

                // The node's Tag carries an UltraTreeNodeTagObject whose Location becomes the
                // edited data; the export names and mapping id are loaded with their modified
                // flags cleared so the dirty check in NodeChanged starts clean.
                if (explorerLocation.GetSelectedNode.Tag != null) {
                    locationDateControl1.LocationData = ((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag)
                        .Location;
                    txtMainName.Text = locationDateControl1.LocationData.ExportMainName;
                    txtMainName.Modified = false;
                    txtInTransitName.Text = locationDateControl1.LocationData.ExportInTransitName;
                    txtInTransitName.Modified = false;
                    mappingControl.ID = locationDateControl1.LocationData.POSLocationID;
                    mappingControl.IsModified = false;
                }
                // The Stock details tab appears only when IsBlocked is 1, that is when there is
                // stock to unlock.
                ultraTabPageControl2.Tab.Visible = locationDateControl1.LocationData.IsBlocked == 1;
                btnUnlockStock.Enabled = CanUnlock;


                if (explorerLocation.GetSelectedNode.Tag != null) {
                    if (((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location != null) {
                        locationDateControl1.LoadContactInformationFor(
                            ((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location.ID);
                        // Expenses are checked per location: the tab shows for a store node only
                        // when that location grants the expenses permission, and otherwise stays
                        // hidden and nothing is loaded.
                        if (
                            ApplicationClient.ItemPermission(signature_Expenses,
                                ((UltraTreeNodeTagObject) explorerLocation.GetSelectedNode.Tag).Location.ID) ==
                            Accessible.AccessAllowed) {
                            ultraTabPageControl4.Tab.Visible = explorerLocation.GetSelectedNode is StoreNode;
                            LoadExpenses(
                                ((UltraTreeNodeTagObject) explorerLocation.GetSelectedNode.Tag).Location.ID);
                        }
                        else {
                            ultraTabPageControl4.Tab.Visible = false;
                        }

                        // The WiFi list comes from the LocationItem's pipe-separated ListWiFi
                        // string, not from a server request.
                        var locationItem = locationDateControl1.LocationData;
                        LoadWiFiNetworks(locationItem.ListWiFi);

                        LoadDealerCodes(((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location.ID);
                        dealerCodesPage.Tab.Visible = true;
                    }
                    else {
                        locationDateControl1.ClearGrid();
                    }
                }
                // Accounting, TPR Settings, WiFi and Dealer Codes tabs are shown only for store
                // nodes; this overrides the Dealer Codes visibility set just above.
                ultraTabPageControl3.Tab.Visible = ultraTabPageControl5.Tab.Visible = ultraTabPageControl6.Tab.Visible = dealerCodesPage.Tab.Visible = explorerLocation.GetSelectedNode is StoreNode;

                // TPR Settings is hidden again unless this store's BILLPAYMENT_RETINT ServiceType
                // is exactly "TPR".
                if (ultraTabPageControl5.Tab.Visible) {
                    string serviceType = ApplicationClient.Instance.workingWithExternalServices.GetByStore("BILLPAYMENT_RETINT", "ServiceType", ((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location.ID);
                    if ("TPR" != serviceType) {
                        ultraTabPageControl5.Tab.Visible = false;
                    }
                }

                UpdateStatusBar();
            }
        }
        /// <summary>
        /// Does nothing in the designer. At run time it builds the three grid tables before any
        /// node loads into them, and it hides TPR Settings unless the default store uses the "TPR"
        /// service type.
        /// </summary>
        private void StoresManager_Load(object sender, System.EventArgs e) {
            if (DesignMode) {
                return;
            }
            UpdateStatusBar();
            InitExpenses();
            InitDealerCodes();
            InitWiFiNetworks();
            string serviceType = ApplicationClient.Instance.workingWithExternalServices.GetByStore("BILLPAYMENT_RETINT", "ServiceType",
                ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            if ("TPR" != serviceType) {
                ultraTabPageControl5.Tab.Visible = false;
            }
        }


        /// <summary>
        /// These handlers are attached only once the form is shown, so the tree filling done during
        /// construction does not go through NodeChanged; LowClose detaches them again.
        /// </summary>
        private void StoresManager_Shown(object sender, EventArgs e)
        {
            explorerLocation.ScreenModeChanged += explorerLocation_ScreenModeChanged;
            // to show wait cursor before tree filling with data
            explorerLocation.BeforeSelectedNodeChanged += this.explorerLocation_BeforeSelectedNodeChanged;
        }

        /// <summary>
        /// Sends the serialized request through TransportFacade and returns the raw response text,
        /// which callers restore with ResponseMessage.RestoreObject.
        /// </summary>
        private string SendToServer(string messagetoserver) {
            return TransportFacade.CallSendToServer(messagetoserver, null);
        }

        /// <summary>
        /// Validation runs in order and stops at the first failure: grid dealer-code check, display
        /// name, Address 1, carrier duplicates and empties, then a duplicate sibling name. Only
        /// then are expenses, dealer codes and WiFi written, and after them the location itself.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e) {
            // The helper receives the grid and the DealerCode column name; a false result ends the
            // save with no further checks.
            if (!UltraGridHelper.ValidateDealerCodes(gridDealerCodes, "DealerCode")) return;
          
            if (string.IsNullOrWhiteSpace(locationDateControl1.DisplayName.Trim())) {
                MessageBox.Show(ResManager.GetString(ResourceMessage.strCannotCreateClientOrganization),
                    ResManager.GetString(ResourceMessage.notice));
                return;
            }

            // AddressOne may be null; the null-conditional Trim makes null count as blank, like an
            // empty or whitespace address.
            if (string.IsNullOrWhiteSpace(locationDateControl1.AddressOne?.Trim()))
            {
                MessageBox.Show("\"Address 1\" is required. Please, enter.",
                    ResManager.GetString(ResourceMessage.notice));
                return;
            }

            string message = string.Empty;
            if (!ValidateDealerCodes(ref message)) {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The trimmed name is written back before the duplicate check, so " Main " and "Main"
            // compare equal among siblings.
            locationDateControl1.DisplayName = locationDateControl1.DisplayName.Trim();

            if (IsNameAlreadyExists(locationDateControl1.DisplayName)) {
                locationDateControl1.SetDisplayNameFocus();
                return;
            }

            // The finally block refreshes the status bar on every exit path, including the early
            // return when the user cancels the deactivation prompt.
            try
            {
                SaveExpenses();
                SaveDealerCodes();
                SaveWiFiNetworks(locationDateControl1.LocationData);
                locationDateControl1.LocationData.POSLocationID = mappingControl.ID;
                locationDateControl1.LocationData.ExportMainName = txtMainName.Text;
                locationDateControl1.LocationData.ExportInTransitName = txtInTransitName.Text;
                locationDateControl1.LocationData.PrimaryPhone = locationDateControl1.GetPrimaryPhone();
                mappingControl.IsModified = false;
                var item = locationDateControl1.LocationData;

                // Before an inactive location is saved, every user is fetched and those whose
                // HomeStore equals this location's ID are listed, using FullName or else username,
                // one per line.
                if (!locationDateControl1.Active) {
                    var users = string.Empty;
                    var storeUsers = new FLCollection(typeof(SYS_usersItem));
                    var q = new ServiceMessage();
                    q.AddQuery("Users", new SYS_usersItem());
                    q = TransportFacade.GetItems(q, null);
                    storeUsers.Merge((FLCollection)q.GetValue("Users"));
                    foreach (SYS_usersItem user in storeUsers) {
                        if (!(user.HomeStore is DBNull) && user.HomeStore == item.ID) {
                            users += (user.FullName != string.Empty ? user.FullName + "\n" : user.username + "\n");
                        }
                    }
                    // Only when some user has this location as home store is the OK/Cancel prompt
                    // shown; anything but OK returns before SaveData is called.
                    if (users != string.Empty) {
                        if (MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.STORE_LOCATION_DISABLE),
                            item.DisplayName, users), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question) != DialogResult.OK) {
                            return;
                        }
                    }
                }

                // SaveData receives the selected node; on success the node text and the store
                // node's ActiveNode are updated to match, and the cached stores table and the tree
                // are refreshed.
                if (locationDateControl1.SaveData(explorerLocation.GetSelectedNode)) {
                    txtMainName.Modified = false;
                    txtInTransitName.Modified = false;
                    if (explorerLocation.GetSelectedNode != null) {
                        explorerLocation.GetSelectedNode.Text = locationDateControl1.DisplayName;
                    }

                    if (explorerLocation.GetSelectedNode is StoreNode) {
                        ((StoreNode) explorerLocation.GetSelectedNode).ActiveNode = locationDateControl1.Active;
                    }
                    UpdateStores(item);
                    explorerLocation.RefreshData(true);
                    MessageBox.Show(ResManager.GetString(ResourceMessage.strModifyOK),
                        ResManager.GetString(ResourceMessage.notice));
                }
            }
            finally {
                UpdateStatusBar();
            }
        }

        /// <summary>
        /// Reads the DEALERCODES service properties from the first returned row. The PropertyValue
        /// JSON is turned into the carrier id list only when both Installed and Active are "Y"; in
        /// every other case, including any exception, the result is null.
        /// </summary>
        private List<string> GetMandatoryCarriers() {

            var query = new wscommon.RequestMessage("sp_execute", "spExternalServiceProperties_GetProperty");
            query.addParameter("ServiceCode", "DEALERCODES");
            query.addReturnTable("ww_ExternalServiceProperties");
            try {
                var response = wscommon.ResponseMessage.RestoreObject(SendToServer(query.ToString()));
                using (WirelessDataSet ds = new WirelessDataSet()) {
                    ds.EnforceConstraints = false;
                    ds.ReadXml(new StringReader(response.Data));
                    // Only the first row of ww_ExternalServiceProperties is read; an empty table
                    // throws here and is swallowed by the catch below, giving null.
                    var property = ds.Tables["ww_ExternalServiceProperties"].Rows[0]["PropertyValue"].ToString();
                    var activeService = ds.Tables["ww_ExternalServiceProperties"].Rows[0]["Active"].ToString();
                    if (ds.Tables["ww_ExternalServiceProperties"].Rows[0]["Installed"].ToString() == "Y" &&
                        activeService == "Y") {
                        return JsonConvert.DeserializeObject<MandatoryCarriersObject>(property).MandatoryCarriers;
                    }
                }
            }
                catch (Exception) { }

            return null;
        }

        #endregion Events

        #region functions

        /// <summary>
        /// Shows the explorer's StatusStoreLicensed text; it is called after selection changes,
        /// tree changes, load and every save attempt.
        /// </summary>
        public void UpdateStatusBar() {
            statusBar1.Text = explorerLocation.StatusStoreLicensed;
        }

        /// <summary>
        /// Raised by the explorer after its tree changes; the tree is reloaded and the cached
        /// stores table is brought in line with the changed item.
        /// </summary>
        private void explorerLocation_TreeChanged(MelreVex.Wireless.Business.LocationItem item, Infragistics.Win.UltraWinTree.UltraTreeNode treeNode) {
            explorerLocation.RefreshData(true);
            UpdateStatusBar();
            UpdateStores(item);
        }

        /// <summary>
        /// Keeps ApplicationClient.dataset.stores in step with a saved location: an active item
        /// reloads its tabs and marks or adds its row as "Y", an inactive item marks matching rows
        /// "N". A null item does nothing.
        /// </summary>
        private void UpdateStores(LocationItem item) {
            if (item != null) {
                if (item.Active) {
                    LoadExpenses(item.ID);
                    LoadDealerCodes(item.ID);
                    LoadWiFiNetworks(item.ListWiFi);
                    // Fill BO collection
                  
                    foreach (DataRow row in ApplicationClient.dataset.stores.Rows) {
                        int id = item.ID;
                        if (id.Equals(row["ID"])) {
                            row["Active"] = "Y";
                            return;
                        }
                    }

                    // Reached when the loop above found no row with the item's ID; a row is
                    // located again by ID or newly created, filled from the item's name, address
                    // and active flag, and added when new. Any failure goes to
                    // WorkspaceCore.HandleException.
                    try {
                        int maxId = 0;
                        bool isFindBoId = false;
                        DataRow boRow = null;
                        foreach (DataRow row in ApplicationClient.dataset.stores.Rows) {
                            if ((int) row["ID"] == item.ID) {
                                isFindBoId = true;
                                boRow = row;
                            }
                            if ((int) row["ID"] > maxId) {
                                maxId = (int) row["ID"];
                            }
                        }
                        maxId++;

                        DataRow dataRow = null;
                        if (isFindBoId) {
                            dataRow = boRow;
                        }
                        else {
                            dataRow = ApplicationClient.dataset.stores.NewRow();
                        }
                        if (!isFindBoId) {
                            dataRow["ID"] = item.ID;
                        }
                        else {
                            dataRow["ID"] = maxId;
                        }
                        dataRow["Nick"] = item.DisplayName;
                        dataRow["AddressStreetOne"] = item.Address1;
                        dataRow["AddressStreetTwo"] = item.Address2;
                        dataRow["AddressCity"] = item.City;
                        dataRow["AddressState"] = item.State;
                        dataRow["AddressZip"] = item.Zip;
                        dataRow["Active"] = item.Active ? "Y" : "N";
                        dataRow["ID"] = item.ID;
                        dataRow["FullName"] = item.LocationName;
                        if (!isFindBoId) {
                            ApplicationClient.dataset.stores.Rows.Add(dataRow);
                        }
                    }
                    catch (Exception ex) {
                        WorkspaceCore.HandleException(ex);
                    }
                } // end if item.Active
                else {
                    // Unlike the active branch this loop does not stop at the first match; every
                    // row whose ID equals the item's ID is set to "N".
                    foreach (DataRow row in ApplicationClient.dataset.stores.Rows) {
                        int id = item.ID;
                        if (id.Equals(row["ID"])) {
                            row["Active"] = "N";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies only to store nodes: a sibling under the same parent whose text equals the name,
        /// other than the selected node, counts as a clash. The method shows the warning itself
        /// before returning true.
        /// </summary>
        private bool IsNameAlreadyExists(string DisplayName) {
            if (explorerLocation.GetSelectedNode is StoreNode) {
                foreach (UltraTreeNode curNode in explorerLocation.GetSelectedNode.Parent.Nodes) {
                    // CompareTo is case-sensitive, so "Main" and "main" do not clash.
                    if (curNode.Text.CompareTo(DisplayName) == 0 && curNode != explorerLocation.GetSelectedNode) {
                        MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.STORE_NAME_ALREADY_EXISTS), DisplayName),
                            ResManager.GetString(ResourceMessage.notice), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Cancels the tree selection change whenever NodeChanged reports that leaving the current
        /// node must be stopped.
        /// </summary>
        private void explorerLocation_BeforeSelectedNodeChanged(object sender, BeforeSelectEventArgs e) {
            e.Cancel = NodeChanged();
        }

        /// <summary>
        /// Returns true to cancel the pending action (node change, filter toggle, screen mode
        /// change or user close) and false to let it go ahead. On Yes it saves with the same name
        /// and address checks as Save; on No it rolls the edits back; on Cancel it keeps the node.
        /// </summary>
        private bool NodeChanged() {
           
            // Flag that cancel is required
            if (!locationDateControl1.CanChangeNode) {
                return true;
            }

            if (!locationDateControl1.ValidateRowStateForStoreManager()) {
                return true;
            }
          
            // Data was changed
            if (locationDateControl1.HasChanged || txtMainName.Modified || txtInTransitName.Modified || expensesTable.GetChanges() != null || mappingControl.IsModified) {
                var result = MessageBox.Show(ResManager.GetString(ResourceMessage.SaveChanges), ResManager.GetString(ResourceMessage.notice), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    // Expenses are written first, on their own, before the location's name and
                    // address are checked.
                    if (expensesTable.GetChanges() != null) {
                        SaveExpenses();
                    }

                    explorerLocation.ContextMenuShow = true;

                    locationDateControl1.DisplayName = locationDateControl1.DisplayName.Trim();

                    if (locationDateControl1.DisplayName == string.Empty) {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.strCannotCreateClientOrganization), ResManager.GetString(ResourceMessage.notice));
                        return true;
                    }

                    if (string.IsNullOrWhiteSpace(locationDateControl1.AddressOne?.Trim()))
                    {
                        MessageBox.Show("\"Address 1\" is required. Please, enter.",
                            ResManager.GetString(ResourceMessage.notice));
                        return true;
                    }

                    if (IsNameAlreadyExists(locationDateControl1.DisplayName)) {
                        locationDateControl1.SetDisplayNameFocus();
                        return true;
                    }


                    // A store (type 4) may not be saved with LocationClassType.None; the user must
                    // pick a store type first.
                    if (locationDateControl1.LocationTypeID == _locationTypeStore) {
                        if (locationDateControl1.LocationClassID == LocationClassType.None) {
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.CHOOSE_STORE_TYPE),
                                ResManager.GetString(ResourceMessage.notice), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return true;
                        }
                    }

                    // If saving throws, the location data is rolled back, the control is told its
                    // item changed, the error is reported, and the exception is rethrown to the
                    // caller.
                    try {
                        locationDateControl1.LocationData.POSLocationID = mappingControl.ID;
                        locationDateControl1.LocationData.ExportMainName = txtMainName.Text;
                        locationDateControl1.LocationData.ExportInTransitName = txtInTransitName.Text;
                        locationDateControl1.LocationData.PrimaryPhone = locationDateControl1.GetPrimaryPhone();
                        
                        if (locationDateControl1.SaveData(explorerLocation.GetSelectedNode)) {
                            mappingControl.IsModified = false;
                            txtMainName.Modified = false;
                            txtInTransitName.Modified = false;
                            explorerLocation.GetSelectedNode.Text = locationDateControl1.DisplayName;
                            if (explorerLocation.GetSelectedNode is StoreNode) {
                                ((StoreNode) explorerLocation.GetSelectedNode).ActiveNode = locationDateControl1.Active;
                            }
                            locationDateControl1.LocationData.AcceptChanges();
                            explorerLocation.RefreshData(true);
                        }
                        else {
                            return true;
                        }
                    }
                    catch (Exception exc) {
                        locationDateControl1.LocationData.RollBackChanges();
                        locationDateControl1.OnLocationItemChanged();
                        WorkspaceCore.HandleException(exc);
                        throw;
                    }
                }
                else if (result == DialogResult.Cancel) {
                    explorerLocation.ContextMenuShow = false;
                    return true;
                }
                else if (result == DialogResult.No) {
                    explorerLocation.ContextMenuShow = true;
                    if (explorerLocation.GetSelectedNode != null) {
                        locationDateControl1.DisplayName = explorerLocation.GetSelectedNode.Text;
                    }
                    locationDateControl1.LocationData.RollBackChanges();
                    locationDateControl1.AcceptChanges();
                }
            }
            return false;
        }

        private void StoresManager_Closed(object sender, EventArgs e) {
            CreatedLocationForm.CloseAllCopies();
        }

        /// <summary>
        /// Applies the active-only filter only if NodeChanged lets the user leave the current data;
        /// otherwise the box is flipped back to its previous state, with this handler detached
        /// during the flip.
        /// </summary>
        private void checkActiveOnly_Click(object sender, EventArgs e) {
            if (!NodeChanged()) {
                explorerLocation.ShowActiveOnly = checkActiveOnly.Checked;
                explorerLocation.RefreshData(false);
            }
            else {
                checkActiveOnly.Click -= new EventHandler(checkActiveOnly_Click);
                checkActiveOnly.Checked = !checkActiveOnly.Checked;
                checkActiveOnly.Click += new EventHandler(checkActiveOnly_Click);
            }
        }

        /// <summary>
        /// Lets NodeChanged veto a change of the explorer's screen mode, as it does for node
        /// changes.
        /// </summary>
        private void explorerLocation_ScreenModeChanged(object sender, CancelEventArgs e) {
            e.Cancel = NodeChanged();
        }

        /// <summary>
        /// A forced close skips TryCloseForm; either way LowClose does the actual closing, and the
        /// result reports whether the form closed.
        /// </summary>
        public bool CloseForm(bool forceClose) {
            if (forceClose) {
                LowClose();
                return true;
            }

            var result = TryCloseForm();
            if (result)
                LowClose();
            return result;
        }
        
        /// <summary>
        /// Detaches the contact grid error handler and the two explorer handlers added in
        /// StoresManager_Shown, drops the MDI parent, and sets forceClose so FormClosing skips the
        /// dealer-code warning.
        /// </summary>
        private void LowClose() {
            if (locationDateControl1 != null) {
                locationDateControl1.UltraGrid.Error -= locationDateControl1.ultraGrid_ContactInformation_Error;
            }

            if (explorerLocation != null) {
                explorerLocation.BeforeSelectedNodeChanged -= this.explorerLocation_BeforeSelectedNodeChanged;
                explorerLocation.ScreenModeChanged -= this.explorerLocation_ScreenModeChanged;
            }

            MdiParent = null;
            forceClose = true;
            
            Close();
        }

        /// <summary>
        /// Set only by LowClose; while false, user-driven closes run the mandatory dealer-code
        /// check in StoresManager_FormClosing.
        /// </summary>
        private bool forceClose { get; set; }

        /// <summary>
        /// The method get call when form going to be hide
        /// Not used	in this implementation, always true
        /// </summary>
        /// <returns></returns>
        public bool TryCloseForm() {
            return true;
        }
        
        /// <summary>
        /// Handles closing in two stages: unsaved data through NodeChanged, then a server query for
        /// active stores missing mandatory dealer codes. Closes caused by the MDI parent or by
        /// application exit skip both stages.
        /// </summary>
        private void StoresManager_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.MdiFormClosing
                || e.CloseReason == CloseReason.ApplicationExitCall) {
                return;
                // Если нажат крестик, то проверяем данные в гриде
            }
            // NodeChanged runs for every remaining close reason, so the save prompt can appear,
            // but only a UserClosing close takes its result as the cancel flag.
            var cancel = NodeChanged();
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = cancel;
            }

            // The carrier ids from the service settings are mapped to the carriers' numeric
            // identities. For example, two matching carriers with identities 3 and 9 give the
            // filter "3,9".
            if (!forceClose && mandatoryCarriers != null && mandatoryCarriers.Any()) {
                var carriers = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetCarriers()
                .Where(c => mandatoryCarriers.Contains(c.QuavonixId));
                var filter = string.Join(",",carriers.Select(c => c.Identity.ToString()));
                // Selects the display names of active type-4 locations that have no DealerCodes
                // row for any of the listed carriers.
                var query = new wscommon.SelectMessage(@" dbo.Location l                                    
                                    WHERE LocationTypeID = 4 AND Active = 1 AND NOT EXISTS ( SELECT 1 FROM dbo.DealerCodes d WHERE l.id = d.StoreID AND d.Carrier_ID IN(" +filter+ "))");
                query.Select = " l.DisplayName ";
                var resp = wscommon.ResponseMessage.RestoreObject(SendToServer(query.ToString()));

                var ds = new DataSet();
                ds.ReadXml(new StringReader(resp.Data));

                List<string> missingStoreList = new List<string>();
                // A response with no table means no store is missing codes and no dialog is shown;
                // otherwise every returned name is listed on its own indented line.
                if (ds.Tables.Count > 0) {
                    foreach (var row in ds.Tables[0].Rows) {
                        missingStoreList.Add(((DataRow) row)[0].ToString());
                    }
                    var coma = System.Environment.NewLine + "      - ";
                    var msgstr = "Your dealer code is missing. Please enter details under the Dealer Code" + System.Environment.NewLine +
                                 " tab of stores:" + System.Environment.NewLine + " " + coma +
                                 string.Join(coma, missingStoreList);
                    var msgDialog = new StoreList
                    {
                        textBox1 = { Text = msgstr }
                    };
                    var result = msgDialog.ShowDialog();
                    // Pressing OK in the list dialog cancels the close so the user can go and
                    // enter the codes; any other result leaves the close as it was.
                    e.Cancel |= result == DialogResult.OK;
                    
                }
            }
            
        }

        /// <summary>
        /// After the user confirms, clears IsBlocked and saves the location, refreshes the
        /// work-center dictionaries, reports success and reloads the tree. Declining leaves the
        /// lock untouched.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e) {
            if(MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.STORE_LOCATION_UNLOCK), locationDateControl1.LocationData.DisplayName), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)!=DialogResult.OK) return;
            // The flag change is saved through SaveData with the current node; the returned result
            // is not checked before the success message.
            locationDateControl1.LocationData.IsBlocked = 0;
            locationDateControl1.SaveData(explorerLocation.GetSelectedNode);
            DictionariesUpdater.UpdateWorkCenter();
            MessageBox.Show(this, ResManager.GetString(ResourceMessage.STORE_LOCATION_UNLOCK_DONE), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            explorerLocation.RefreshData(true);
        }


        /// <summary>
        /// Reloads the Expenses grid for a location; any id of zero or below clears the grid
        /// instead of querying the server.
        /// </summary>
        private void LoadExpenses(int id) {
            InitExpenses();
            
            
            // Binding is suspended around Clear so the grid does not react to each removed row;
            // the same pattern is used in onExpensesLoadCompleted and LoadWiFiNetworks.
            if (id <= 0) {
                var bindingSource = (grdExpenses.DataSource as BindingSource);
                if (bindingSource != null)
                    bindingSource.SuspendBinding();
                expensesDataSet.Clear();
                if (bindingSource != null)
                    bindingSource.ResumeBinding();
                return;
            }
            RequestMessage query = new RequestMessage("sp_execute", "spStoreExpenses_GetInfo");
            query.addParameter("LocationID", id);
            query.addReturnTable("StoreExpenses");
            // The response is handled by onExpensesLoadCompleted, which replaces the table
            // contents.
            SendRequest(new onResponseFunctionPointer(onExpensesLoadCompleted), query.ToString());
        }

        /// <summary>
        /// Rebuilds the dealer-code rows for one store from the ServicePlanManager cache: only
        /// active codes belonging to active carriers with a matching StoreID are taken. No server
        /// request is made here.
        /// </summary>
        private void LoadDealerCodes(int storeID) {
            InitDealerCodes();
            dealerCodesTable.Rows.Clear();

            foreach (var carrier in ServicePlanManager.Instance.GetCarriers().Where(c => c.IsActive)) {
                foreach (CarrierDealerCode dc in carrier.DealerCodes.DealerCodes) {
                    if (dc.IsActive && dc.StoreID == storeID) {
                        var row = dealerCodesTable.NewRow();
                        row["ID"] = dc.Identity;
                        row["StoreID"] = dc.StoreID;
                        row["Carrier_ID"] = dc.OwnerCarrier.Identity;
                        row["DealerCode"] = dc.Code;
                        row["Active"] = dc.IsActive;
                        row["CarrierName"] = dc.OwnerCarrier.Name;
                        row["ReferenceNumber"] = dc.ReferenceNumber;
                        dealerCodesTable.Rows.Add(row);
                        // Accepting each row right after adding it marks it Unchanged, so
                        // SaveDealerCodes does not send it back as a new code.
                        row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Runs once: it adds the four columns and the new-row and row-changed handlers, then binds
        /// the grid through a BindingSource on the StoreExpenses table.
        /// </summary>
        private void InitExpenses() {
            if (isExpensesInited) return;

            expensesTable.TableNewRow += new DataTableNewRowEventHandler(expensesTable_TableNewRow);
            expensesTable.RowChanged += new DataRowChangeEventHandler(expensesTable_RowChanged);
            expensesTable.Columns.Add("ID", typeof(int));
            expensesTable.Columns.Add("LocationID", typeof(int));
            expensesTable.Columns.Add("ExpensesName", typeof(string));
            expensesTable.Columns.Add("Amount", typeof(decimal));
            expensesDataSet.Tables.Add(expensesTable);

            // The binding goes through the dataset's StoreExpenses table, so ReadXml in
            // onExpensesLoadCompleted fills the same table the grid shows.
            var bindingSource = new BindingSource(expensesDataSet, "StoreExpenses");

            grdExpenses.DataSource = bindingSource;
            // Maps the Return key to moving to the next cell without wrapping; grdExpenses_KeyDown
            // does the same when the key reaches the control.
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping returnKeyMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateNextCellNoWrap, (Infragistics.Win.UltraWinGrid.UltraGridState)0, (Infragistics.Win.UltraWinGrid.UltraGridState)16, (Infragistics.Win.SpecialKeys)7, (Infragistics.Win.SpecialKeys)0);
            grdExpenses.KeyActionMappings.Add(returnKeyMapping);
            
            isExpensesInited = true;
        }
       
        /// <summary>
        /// Runs once: it builds the seven columns, binds the grid, and attaches a Carrier drop-down
        /// whose items map carrier Identity to Name. It also turns off the grid's own add-row, so
        /// new rows come only from the Add button.
        /// </summary>
        private void InitDealerCodes() {
            if (isDealerCodesInited) return;

            dealerCodesTable.TableNewRow += new DataTableNewRowEventHandler(dealerCodesTable_TableNewRow);
            dealerCodesTable.Columns.Add("ID", typeof(int));
            dealerCodesTable.Columns.Add("StoreID", typeof(int));
            dealerCodesTable.Columns.Add("Carrier_ID", typeof(int));
            dealerCodesTable.Columns.Add("DealerCode", typeof(string));
            dealerCodesTable.Columns.Add("Active", typeof(bool));
            dealerCodesTable.Columns.Add("CarrierName", typeof(string));
            dealerCodesTable.Columns.Add("ReferenceNumber", typeof(string));

            dealerCodesDataSet.Tables.Add(dealerCodesTable);

            var bindingSource = new BindingSource(dealerCodesDataSet, "DealerCodes");

            gridDealerCodes.DataSource = bindingSource;
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping returnKeyMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateNextCellNoWrap, (Infragistics.Win.UltraWinGrid.UltraGridState)0, (Infragistics.Win.UltraWinGrid.UltraGridState)16, (Infragistics.Win.SpecialKeys)7, (Infragistics.Win.SpecialKeys)0);

            gridDealerCodes.KeyActionMappings.Add(returnKeyMapping);

            // The carrier value list is built from the carriers active at this first call and is
            // not rebuilt on later loads.
            var carriers = ServicePlanManager.Instance.GetCarriers().Where(c => {
                return c.IsActive;
            });
            var carrierList = new Infragistics.Win.ValueList();
            
            carriers.ForEach(x => carrierList.ValueListItems.Add(x.Identity, x.Name));

            gridDealerCodes.DisplayLayout.Bands[0].Columns["Carrier_ID"].ValueList = carrierList;
            gridDealerCodes.DisplayLayout.Bands[0].Columns["Carrier_ID"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            gridDealerCodes.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Replaces the designer's fixed add-row on top; rows are added only through
            // btnAddDealerCode_Click.
            gridDealerCodes.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            gridDealerCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gridDealerCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            gridDealerCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

            isDealerCodesInited = true;
        }
        
        /// <summary>
        /// Recomputes the total from the grid's rows, not from the table, after any row change;
        /// onExpensesLoadCompleted calls it with nulls to reset the label for an empty table. For
        /// example, amounts 10.50 and 4.25 give a total of 14.75, formatted with the localized
        /// currency pattern.
        /// </summary>
        private void expensesTable_RowChanged(object sender, DataRowChangeEventArgs e) {
            var amount = decimal.Zero;
            foreach (UltraGridRow row in grdExpenses.Rows) {
                amount += Convert.ToDecimal(row.Cells["Amount"].Value);
            }
            lblExpensesTitle.Text = string.Format("Total Amount: {0}", amount.ToString(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.LocalizeCurFormat("$###,###,##0.00")));
        }

        /// <summary>
        /// Stamps each new expenses row with the selected location's ID so SaveExpenses can send
        /// LocationID; with no node, tag or location the value stays unset.
        /// </summary>
        private void expensesTable_TableNewRow(object sender, DataTableNewRowEventArgs e) {
            if (explorerLocation.GetSelectedNode != null) {
                if (explorerLocation.GetSelectedNode.Tag != null) {
                    if (((UltraTreeNodeTagObject) explorerLocation.GetSelectedNode.Tag).Location != null) {
                        e.Row["LocationID"] =
                            ((UltraTreeNodeTagObject) explorerLocation.GetSelectedNode.Tag).Location.ID;
                    }
                }
            }
        }

        /// <summary>
        /// Gives a new dealer-code row the selected store's ID, Active = true and an empty
        /// reference number; btnAddDealerCode_Click sets the same values again.
        /// </summary>
        private void dealerCodesTable_TableNewRow(object sender, DataTableNewRowEventArgs e) {
            if (explorerLocation.GetSelectedNode != null) {
                if (explorerLocation.GetSelectedNode.Tag != null) {
                    if (((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location != null) {
                        e.Row["StoreID"] = ((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location.ID;
                        e.Row["Active"] = true;
                        e.Row["ReferenceNumber"] = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the expenses rows with the server's StoreExpenses XML once TryResponse accepts
        /// the response. A failure while restoring or reading is only logged, and the rows already
        /// cleared stay cleared.
        /// </summary>
        private void onExpensesLoadCompleted(string response) {
            if (TryResponse(response)) {
                using (DataSet expensesTempDataSet = new DataSet()) {
                    try {
                        ResponseMessage result = ResponseMessage.RestoreObject(response);
                        var bindingSource = (grdExpenses.DataSource as BindingSource);
                        if (bindingSource != null)
                            bindingSource.SuspendBinding();
                        expensesDataSet.Clear();
                        expensesDataSet.ReadXml(new StringReader(result.Data));
                        if (bindingSource != null)
                            bindingSource.ResumeBinding();
                    }
                    catch (Exception ex) {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }

                    // Clearing and loading zero rows raises no RowChanged event, so the total
                    // label is reset by calling the handler directly.
                    if (expensesTable.Rows.Count == 0) {
                        expensesTable_RowChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one stored-procedure request per pending row and ignores each response, then
        /// accepts all changes locally whatever the server result.
        /// </summary>
        private void SaveExpenses() {
            foreach (DataRow dr in expensesTable.Rows) {
                switch (dr.RowState) {
                    case DataRowState.Added:
                        RequestMessage query = new RequestMessage("sp_execute", "spStoreExpenses_Insert");

                        query.addParameter("LocationID", dr["LocationID"]);
                        query.addParameter("ExpensesName", dr["ExpensesName"]);
                        query.addParameter("Amount", dr["Amount"]);

                        query.addReturnValue("ID");
                        SendRequest(new onResponseFunctionPointer(delegate(string response) { }), query.ToString());
                        break;
                    // A deleted row's current values cannot be read, so RejectChanges restores it
                    // to read its ID; the delete is sent only for IDs above zero, and Delete then
                    // marks the row again for AcceptChanges to remove.
                    case DataRowState.Deleted:
                    case DataRowState.Detached:
                        RequestMessage deleteQuery = new RequestMessage("sp_execute", "spStoreExpenses_Delete");
                        dr.RejectChanges();
                        int idDelete = 0;
                        if (int.TryParse(dr["ID"].ToString(), out idDelete) && idDelete > 0) {
                            deleteQuery.addParameter("ID", idDelete);
                            SendRequest(new onResponseFunctionPointer(delegate(string response) { }), deleteQuery.ToString());
                        }
                        dr.Delete();
                        break;
                    // Modified rows without a positive ID are not sent, yet AcceptChanges below
                    // still clears their modified state.
                    case DataRowState.Modified:
                        int idModify = 0;
                        if (int.TryParse(dr["ID"].ToString(), out idModify) && idModify > 0) {
                            RequestMessage modifyQuery = new RequestMessage("sp_execute", "spStoreExpenses_Modify");
                            modifyQuery.addParameter("LocationID", dr["LocationID"]);
                            modifyQuery.addParameter("ExpensesName", dr["ExpensesName"]);
                            modifyQuery.addParameter("Amount", dr["Amount"]);
                            modifyQuery.addParameter("ID", idModify);
                            SendRequest(new onResponseFunctionPointer(delegate(string response) { }), modifyQuery.ToString());
                        }
                        break;
                    default:
                        break;
                }
            }
            expensesTable.AcceptChanges();
        }

        /// <summary>
        /// Fails on the first duplicated carrier among live rows, or on any row with no carrier or
        /// no code. Deleted rows are skipped.
        /// </summary>
        private bool ValidateDealerCodes(ref string msg) {
            List<int> carriers = new List<int>();

            // Unchanged rows count toward duplicates too, so adding a second code for a carrier
            // already listed fails. For example, rows with Carrier_ID 7 and 7 fail on the second
            // row.
            foreach (DataRow dr in dealerCodesTable.Rows) {
                if ((dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified ||
                    dr.RowState == DataRowState.Unchanged) &&
                    !Convert.IsDBNull(dr["Carrier_ID"])) {
                    int carrierId = Convert.ToInt32(dr["Carrier_ID"]);
                    if (carriers.Contains(carrierId)) {
                        msg = "Carrier is duplicated on Dealer Codes tab.";
                        return false;
                    }
                    carriers.Add(carrierId);
                }
                // Any row that is not deleted also fails if its carrier, its code, or an empty
                // code is missing.
                if (dr.RowState != DataRowState.Deleted && (dr["Carrier_ID"] == DBNull.Value || dr["DealerCode"] == DBNull.Value || 
                    string.IsNullOrEmpty((string)dr["DealerCode"]))) {
                    msg = "Your dealer code or carrier is empty. Please enter details under the Dealer Codes tab";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Warns when a mandatory carrier has no dealer code, then applies every pending row to
        /// ServicePlanManager and accepts the table. The warning does not stop the save.
        /// </summary>
        private void SaveDealerCodes() {
            // The mandatory check runs only when the carrier list was loaded, a non-root node is
            // selected, and the tab control reports a visible Dealer Codes tab at index 8.
            if (mandatoryCarriers != null && explorerLocation.GetSelectedNode?.IsRootLevelNode == false) {
                if (tabDealerCodes?.VisibleTabs != null && tabDealerCodes.VisibleTabs.Count >= 8 && tabDealerCodes.VisibleTabs[8] != null) {
                    if (tabDealerCodes.VisibleTabs[8].Visible) {
                        foreach (var carrier in ServicePlanManager.Instance.GetCarriers()
                            .Where(c => mandatoryCarriers.Contains(c.QuavonixId))) {
                            var resultOfSearch = false;
                            foreach (DataRow row in dealerCodesTable.Rows) {
                                if (row.RowState != DataRowState.Deleted && row["Carrier_ID"] != DBNull.Value &&
                                    (int) row["Carrier_ID"] == carrier.Identity && row["DealerCode"] != DBNull.Value &&
                                    !string.IsNullOrEmpty((string) row["DealerCode"])) {
                                    resultOfSearch = true;
                                    break;
                                }
                            }
                            // A single warning is shown for the first mandatory carrier without a
                            // non-empty code, and the loop stops there.
                            if (resultOfSearch == false) {
                                MessageBox.Show(
                                    "Your dealer code is missing. Please enter details under the Dealer Code tab of " +
                                    explorerLocation.GetSelectedNode.Text + " store", "Warning", MessageBoxButtons.OK);
                                break;
                            }
                        }
                    }
                }
            }
            
            // Each pending row is matched to its carrier by Carrier_ID through FirstOrDefault on
            // the cached carrier list.
            foreach (DataRow row in dealerCodesTable.Rows) {
                switch (row.RowState) {
                    // New codes are created as active with an empty reference number, whatever
                    // those cells hold.
                    case DataRowState.Added: {
                            var newDealerCode = new CarrierDealerCode(ServicePlanManager.Instance.GetCarriers().FirstOrDefault(x => x.Identity == Convert.ToInt32(row["Carrier_ID"])));
                            newDealerCode.IsActive = true;
                            newDealerCode.ReferenceNumber = string.Empty;
                            newDealerCode.StoreID = Convert.ToInt32(row["StoreID"]);
                            newDealerCode.Code = Convert.ToString(row["DealerCode"]);
                            
                            ServicePlanManager.Instance.CreateNewCarrierDealerCode(newDealerCode);
                            break;
                        }
                    // As in SaveExpenses, RejectChanges makes ID and Carrier_ID readable; only a
                    // positive ID is removed on the server, and the row is deleted again locally.
                    case DataRowState.Deleted:
                    case DataRowState.Detached: {
                            row.RejectChanges();
                            int idDelete = 0;
                            if (int.TryParse(row["ID"].ToString(), out idDelete) && idDelete > 0) {
                                var dealerCodeToDelete = new CarrierDealerCode(ServicePlanManager.Instance.GetCarriers().FirstOrDefault(x => x.Identity == Convert.ToInt32(row["Carrier_ID"])));
                                dealerCodeToDelete.SetNewIdentity(idDelete);

                                ServicePlanManager.Instance.RemoveCarrierDealerCodes(new CarrierDealerCode[] { dealerCodeToDelete });
                            }
                            row.Delete();
                            break;
                        }
                    // Finds the cached code with this row's ID under the row's carrier and
                    // overwrites its fields from the row before sending the update.
                    case DataRowState.Modified: {
                            int idModify = 0;
                            if (int.TryParse(row["ID"].ToString(), out idModify) && idModify > 0) {
                                foreach (CarrierDealerCode modifiedDealerCode in ServicePlanManager.Instance.GetCarriers().FirstOrDefault(x => x.Identity == Convert.ToInt32(row["Carrier_ID"])).DealerCodes.DealerCodes) {
                                    if (modifiedDealerCode.Identity == Convert.ToInt32(row["ID"])) {
                                        // The copy keeps the old code and reference number; if the
                                        // update throws, both the cached object and the grid row
                                        // get them back and the exception leaves this method
                                        // before AcceptChanges runs.
                                        var modifiedDealerCodeCopy = modifiedDealerCode.Copy();
                                        modifiedDealerCode.IsActive = Convert.ToBoolean(row["Active"]);
                                        modifiedDealerCode.ReferenceNumber = Convert.ToString(row["ReferenceNumber"]);
                                        modifiedDealerCode.StoreID = Convert.ToInt32(row["StoreID"]);
                                        modifiedDealerCode.Code = Convert.ToString(row["DealerCode"]);

                                        try {
                                            ServicePlanManager.Instance.UpdateCarrierDealerCodes(new CarrierDealerCode[] {modifiedDealerCode});
                                        }
                                        catch (Exception) {
                                            modifiedDealerCode.Code = modifiedDealerCodeCopy.Code;
                                            modifiedDealerCode.ReferenceNumber = modifiedDealerCodeCopy.ReferenceNumber;
                                            row["ReferenceNumber"] = modifiedDealerCodeCopy.ReferenceNumber;
                                            row["DealerCode"] = modifiedDealerCodeCopy.Code;

                                            throw;
                                        }
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                }
            }

            // Commits every row state locally, so rows that were skipped, such as modified rows
            // without a positive ID, no longer count as pending.
            dealerCodesTable.AcceptChanges();
        }

       
        /// <summary>
        /// Turns off the grid's own confirmation so selected expense rows are deleted without a
        /// prompt.
        /// </summary>
        private void grdExpenses_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Return moves to the next cell without wrapping, and the key is marked handled so the
        /// grid does not treat it any other way.
        /// </summary>
        private void grdExpenses_KeyDown(object sender, KeyEventArgs e) {
            if (Keys.Return == e.KeyCode) {
                grdExpenses.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateNextCellNoWrap);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces the WiFi rows with the entries of the pipe-separated string; empty entries are
        /// dropped. For example, "Home|Guest|" gives two rows.
        /// </summary>
        private void LoadWiFiNetworks(string networks) {
            InitWiFiNetworks();

            var bindingSource = (grdWiFi.DataSource as BindingSource);
            if (bindingSource != null)
                bindingSource.SuspendBinding();
            wiFiNetworksDataSet.Clear();
            if (bindingSource != null)
                bindingSource.ResumeBinding();

            foreach (var WiFiNetwork in networks.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                var row = wiFiNetworksTable.NewRow();
                row["WiFiNetwork"] = WiFiNetwork;
                wiFiNetworksTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Runs once: it adds the single WiFiNetwork column, binds the grid through the
        /// StoreWiFiNetworks table, and maps Return to the next cell.
        /// </summary>
        private void InitWiFiNetworks() {
            if (_isWiFiNetworksInited) return;

            wiFiNetworksTable.Columns.Add("WiFiNetwork", typeof (string));
            wiFiNetworksDataSet.Tables.Add(wiFiNetworksTable);

            var bindingSource = new BindingSource(wiFiNetworksDataSet, "StoreWiFiNetworks");

            grdWiFi.DataSource = bindingSource;
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping returnKeyMapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateNextCellNoWrap, (Infragistics.Win.UltraWinGrid.UltraGridState)0, (Infragistics.Win.UltraWinGrid.UltraGridState)16, (Infragistics.Win.SpecialKeys)7, (Infragistics.Win.SpecialKeys)0);
            grdWiFi.KeyActionMappings.Add(returnKeyMapping);

            _isWiFiNetworksInited = true;
        }

        /// <summary>
        /// Rebuilds ListWiFi from the grid rows, skipping blank names and ending each entry with a
        /// pipe. For example, rows "A", " " and "B" give "A|B|". Row states are ignored, so deleted
        /// rows are not expected in this table.
        /// </summary>
        private void SaveWiFiNetworks(LocationItem locationItem) {
            locationItem.ListWiFi = string.Empty;
            foreach (var row in wiFiNetworksTable.Rows) {
                string WiFiNetwork = ((DataRow)row)["WiFiNetwork"].ToString();
                if (!string.IsNullOrWhiteSpace(WiFiNetwork)) {
                    locationItem.ListWiFi += WiFiNetwork + "|";
                }
            }
        }

        private void grdWiFi_KeyDown(object sender, KeyEventArgs e) {
            if (Keys.Return == e.KeyCode) {
                grdWiFi.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateNextCellNoWrap);
                e.Handled = true;
            }
        }

        private void grdWiFi_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
        }

        #endregion functions

        /// <summary>
        /// Target type for the JSON in the DEALERCODES PropertyValue, holding the QUAVONIX ids of the
        /// mandatory carriers.
        /// </summary>
        private class MandatoryCarriersObject {
            public List<string> MandatoryCarriers { get; set; }
        }

        /// <summary>
        /// Adds an empty dealer-code row for the selected store; the carrier and code are left for
        /// the user to fill. This needs a selected node with a location tag.
        /// </summary>
        private void btnAddDealerCode_Click(object sender, EventArgs e) {
            var row = dealerCodesTable.NewRow();
            row["StoreID"] = ((UltraTreeNodeTagObject)explorerLocation.GetSelectedNode.Tag).Location.ID;
            row["Active"] = true;
            row["ReferenceNumber"] = string.Empty;
            dealerCodesTable.Rows.Add(row);
        }

        /// <summary>
        /// Deletes every selected grid row without a prompt and disables the Delete button;
        /// gridDealerCodes_AfterSelectChange enables it again once rows are selected.
        /// </summary>
        private void btnDeleteDealerCode_Click(object sender, EventArgs e) {
            foreach (UltraGridRow row in gridDealerCodes.Selected.Rows) {
                var dataRow = (row.ListObject as DataRowView).Row;
                row.Delete(false);
                 btnDeleteDealerCode.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the Delete button enabled only while at least one dealer-code row is selected.
        /// </summary>
        private void gridDealerCodes_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            btnDeleteDealerCode.Enabled = gridDealerCodes.Selected.Rows.Count > 0;
        }
    }
}
