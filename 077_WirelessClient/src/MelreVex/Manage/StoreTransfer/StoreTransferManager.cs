/*
 * A store transfer list screen that opens inside the application's MDI window. The search group
 * builds a StoreTransferHeader filter, a thread-pool search sends it through TransportFacade, and
 * EndSearch replaces the contents of the bound StoreTransferHeader_DataSource that dgList shows.
 * Toolbar buttons, context-menu items, double-click and Enter open a StoreTransfer form in new,
 * edit or receive mode, or delete the current transfer on the server. Edit and receive forms
 * report their saves back through StoreTransferUpdate, and frm_StoreTransferUpdate applies each
 * save to the same data source. Permission signatures control which toolbar tools and context-menu
 * items are enabled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business.StoreTransfer;

namespace MelreVex.Manage.StoreTransfer
{
    public class StoreTransferManager : WirelessClient.WirelessBaseForm
    {
        #region signatures

        /// <summary>
        /// Permission signatures checked through ApplicationClient.ItemPermission and the screen
        /// permission manager; each one maps to one toolbar tool or menu action.
        /// </summary>
        public const string signature_AddTransfering = "M013A001S001F001";
        public const string signature_ModifyTransfering = "M013A001S001F002";
        public const string signature_DeleteTransfering = "M013A001S001F003";
        public const string signature_StoreTransferReport = "M013A002";
        public const string signature_InvoiceReport = "M013A003";

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created only in Init, and only when the user has full access to the screen. It stays
        /// null otherwise.
        /// </summary>
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;
        private System.Windows.Forms.MenuItem menuItem_Edit;
        private System.Windows.Forms.MenuItem menuItem_Delete;
        private System.Windows.Forms.MenuItem menuItem_Receive;
        private System.Windows.Forms.ContextMenu contextMenu_Actions;
        private System.Windows.Forms.MenuItem menuItem_ShippingSlip;
        private System.Windows.Forms.MenuItem menuItem_Invoice;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The list that dgList is bound to. It is the single shared copy of the rows: search,
        /// delete and edit-form updates all change it in place, so the grid follows.
        /// </summary>
        private StoreTransferHeader_DataSource storeTransferHeader;
        private System.Windows.Forms.Panel CFrmStoreTransferManager_Fill_Panel;
        private System.Windows.Forms.Panel panel_Grid;
        protected Infragistics.Win.UltraWinGrid.UltraGrid dgList;
        private System.Windows.Forms.Panel panel_Search;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClearFeilds;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txbSTNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ComboBox cmbStoreOut;
        private System.Windows.Forms.TextBox txbTransferTitle;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpTransferOutInFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpTransferOutInTo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbStoreIn;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;

        /// <summary>
        /// Used with Control.Invoke so that Search can run grid updates and read the search fields
        /// on the UI thread.
        /// </summary>
        private delegate void EndSearchHandler(ServiceMessage sm);
        private delegate void FillSearchHandler(StoreTransferHeader sti);


        /// <summary>
        /// applicationClient must be set before Init runs, because Init reads its permission
        /// manager.
        /// </summary>
        public StoreTransferManager(WirelessClient.ApplicationClient appClient)
        {
            this.applicationClient = appClient;
            this.MdiParent = appClient;
            InitializeComponent();
            Init();
        }


        #region Initialization
        public static bool CanAdd()
        {
            // Only FullAccess counts as permission. Any lower access level returns false.
            return WirelessClient.ApplicationClient.ItemPermission(signature_AddTransfering) == wscommon.Accessible.FullAccess;
        }
        public static bool CanModify()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_ModifyTransfering) == wscommon.Accessible.FullAccess;
        }
        public static bool CanDelete()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_DeleteTransfering) == wscommon.Accessible.FullAccess;
        }
        public static bool CanViewStoreTransferReport()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_StoreTransferReport) == wscommon.Accessible.FullAccess;
        }
        public static bool CanViewInvoiceReport()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_InvoiceReport) == wscommon.Accessible.FullAccess;
        }

        /// <summary>
        /// Runs on every grid selection change. The Receive item is not gated here and stays
        /// enabled.
        /// </summary>
        private void ApplyPermissionOnContextMenu()
        {
            menuItem_Edit.Enabled = CanModify();
            menuItem_Delete.Enabled = CanDelete();
            menuItem_ShippingSlip.Enabled = CanViewStoreTransferReport();
            menuItem_Invoice.Enabled = CanViewInvoiceReport();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PackingSlipReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StoreTransferInvoiceReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Receive");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StoreTransferManager));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PackingSlipReport");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StoreTransferInvoiceReport");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Receive");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreInDetails");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateIn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutTotal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNeedConfirmation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreOutName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShipingCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InSubTotal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreOutDetails");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateOut");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Document_number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OutSubTotal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreInName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTotal");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("StoreInDetails", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("StoreOutDetails", 0);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(320274741);
            this.panel1 = new System.Windows.Forms.Panel();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CFrmStoreTransferManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel_Grid = new System.Windows.Forms.Panel();
            this.dgList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.storeTransferHeader = new StoreTransferHeader_DataSource(this.components);
            this.panel_Search = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClearFeilds = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txbSTNumber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.cmbStoreOut = new System.Windows.Forms.ComboBox();
            this.txbTransferTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTransferOutInFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpTransferOutInTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbStoreIn = new System.Windows.Forms.ComboBox();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenu_Actions = new System.Windows.Forms.ContextMenu();
            this.menuItem_Edit = new System.Windows.Forms.MenuItem();
            this.menuItem_Delete = new System.Windows.Forms.MenuItem();
            this.menuItem_Receive = new System.Windows.Forms.MenuItem();
            this.menuItem_ShippingSlip = new System.Windows.Forms.MenuItem();
            this.menuItem_Invoice = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.CFrmStoreTransferManager_Fill_Panel.SuspendLayout();
            this.panel_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.panel_Search.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTransferOutInFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTransferOutInTo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this.CFrmStoreTransferManager_Fill_Panel);
            this.panel1.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.panel1.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.panel1.Location = new System.Drawing.Point(8, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 514);
            this.panel1.TabIndex = 1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.DarkKhaki;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(888, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 490);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            appearance1.BackColor = System.Drawing.Color.DarkKhaki;
            appearance1.BackColor2 = System.Drawing.Color.OldLace;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraToolbarsManager1.Appearance = appearance1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool7.SharedProps.Caption = "New";
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool8.SharedProps.Caption = "Edit";
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool9.SharedProps.Caption = "Delete";
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedProps.Caption = "Shipping Slip";
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedProps.Caption = "Invoice";
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool12.SharedProps.Caption = "Receive";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CFrmStoreTransferManager_Fill_Panel
            // 
            this.CFrmStoreTransferManager_Fill_Panel.Controls.Add(this.panel_Grid);
            this.CFrmStoreTransferManager_Fill_Panel.Controls.Add(this.panel_Search);
            this.CFrmStoreTransferManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CFrmStoreTransferManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CFrmStoreTransferManager_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.CFrmStoreTransferManager_Fill_Panel.Name = "CFrmStoreTransferManager_Fill_Panel";
            this.CFrmStoreTransferManager_Fill_Panel.Size = new System.Drawing.Size(888, 490);
            this.CFrmStoreTransferManager_Fill_Panel.TabIndex = 5;
            // 
            // panel_Grid
            // 
            this.panel_Grid.Controls.Add(this.dgList);
            this.panel_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Grid.Location = new System.Drawing.Point(0, 128);
            this.panel_Grid.Name = "panel_Grid";
            this.panel_Grid.Size = new System.Drawing.Size(888, 362);
            this.panel_Grid.TabIndex = 1;
            // 
            // dgList
            // 
            this.dgList.DataSource = this.storeTransferHeader;
            this.dgList.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BorderColor = System.Drawing.Color.DimGray;
            appearance14.FontData.SizeInPoints = 8F;
            this.dgList.DisplayLayout.Appearance = appearance14;
            ultraGridColumn1.Header.Caption = "Modified TS";
            ultraGridColumn1.Header.VisiblePosition = 12;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Modified User";
            ultraGridColumn2.Header.VisiblePosition = 13;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 14;
            ultraGridColumn4.Header.Caption = "Created User";
            ultraGridColumn4.Header.VisiblePosition = 10;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Date In";
            ultraGridColumn5.Header.VisiblePosition = 7;
            ultraGridColumn5.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskInput = "mm/dd/yyyy";
            ultraGridColumn5.Width = 90;
            ultraGridColumn6.Header.VisiblePosition = 15;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "Confirmation Required";
            ultraGridColumn7.Header.VisiblePosition = 11;
            ultraGridColumn7.Width = 117;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.Caption = "Store Out";
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Width = 89;
            ultraGridColumn10.Header.Caption = "Status";
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Width = 75;
            ultraGridColumn11.Format = "$######0.00";
            ultraGridColumn11.Header.Caption = "Shipping Cost";
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Width = 78;
            ultraGridColumn12.Header.VisiblePosition = 16;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 17;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Width = 157;
            ultraGridColumn15.Header.Caption = "Created TS";
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.Caption = "Date Out";
            ultraGridColumn16.Header.VisiblePosition = 4;
            ultraGridColumn16.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn16.MaskInput = "mm/dd/yyyy";
            ultraGridColumn16.Width = 82;
            ultraGridColumn17.Header.VisiblePosition = 18;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.Caption = "Document Number";
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Width = 99;
            ultraGridColumn19.Header.VisiblePosition = 19;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.Caption = "Store In";
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Width = 95;
            ultraGridColumn21.Hidden = true;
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
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.dgList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgList.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgList.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgList.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgList.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance8.BackColor = System.Drawing.Color.Gainsboro;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance8.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.dgList.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.dgList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgList.DisplayLayout.Override.NullText = "";
            appearance9.BackColor = System.Drawing.Color.AliceBlue;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgList.DisplayLayout.Override.RowAlternateAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Ivory;
            appearance10.FontData.SizeInPoints = 8F;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgList.DisplayLayout.Override.RowAppearance = appearance10;
            appearance11.ForeColor = System.Drawing.Color.White;
            this.dgList.DisplayLayout.Override.RowSelectorAppearance = appearance11;
            this.dgList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance12.BackColor = System.Drawing.Color.LightSlateGray;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.dgList.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            this.dgList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgList.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance13;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance16.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance17;
            this.dgList.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance18;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance19;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.dgList.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.dgList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList.Location = new System.Drawing.Point(0, 0);
            this.dgList.Name = "dgList";
            this.dgList.Size = new System.Drawing.Size(888, 362);
            this.dgList.TabIndex = 0;
            this.dgList.DoubleClick += new System.EventHandler(this.dgList_DoubleClick);
            this.dgList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgList_MouseDown);
            this.dgList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgList_AfterSelectChange);
            this.dgList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgList_BeforeRowsDeleted);
            this.dgList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgList_KeyUp);
            // 
            // storeTransferHeader
            // 
            this.storeTransferHeader.InDetailsGrid = ((ArrayList)(null));
            this.storeTransferHeader.OutDetailsGrid = ((ArrayList)(null));
            // 
            // panel_Search
            // 
            this.panel_Search.Controls.Add(this.groupBox1);
            this.panel_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Search.Location = new System.Drawing.Point(0, 0);
            this.panel_Search.Name = "panel_Search";
            this.panel_Search.Size = new System.Drawing.Size(888, 128);
            this.panel_Search.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.LightGray;
            this.groupBox1.Controls.Add(this.btnClearFeilds);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txbSTNumber);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmbStatus);
            this.groupBox1.Controls.Add(this.cmbStoreOut);
            this.groupBox1.Controls.Add(this.txbTransferTitle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpTransferOutInFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtpTransferOutInTo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbStoreIn);
            this.groupBox1.Location = new System.Drawing.Point(0, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(888, 104);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Parameters:";
            // 
            // btnClearFeilds
            // 
            this.btnClearFeilds.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFeilds.Image")));
            this.btnClearFeilds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearFeilds.Location = new System.Drawing.Point(556, 68);
            this.btnClearFeilds.Name = "btnClearFeilds";
            this.btnClearFeilds.Size = new System.Drawing.Size(104, 24);
            this.btnClearFeilds.TabIndex = 8;
            this.btnClearFeilds.Text = "Clear";
            this.btnClearFeilds.Click += new System.EventHandler(this.button_ClearFeilds_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(448, 68);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(104, 24);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // txbSTNumber
            // 
            this.txbSTNumber.Location = new System.Drawing.Point(8, 32);
            this.txbSTNumber.Name = "txbSTNumber";
            this.txbSTNumber.Size = new System.Drawing.Size(141, 20);
            this.txbSTNumber.TabIndex = 0;
            this.txbSTNumber.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 16);
            this.label10.TabIndex = 13;
            this.label10.Text = "Number:";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(8, 72);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(141, 21);
            this.cmbStatus.TabIndex = 4;
            // 
            // cmbStoreOut
            // 
            this.cmbStoreOut.DisplayMember = "NickName";
            this.cmbStoreOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoreOut.Location = new System.Drawing.Point(152, 72);
            this.cmbStoreOut.Name = "cmbStoreOut";
            this.cmbStoreOut.Size = new System.Drawing.Size(141, 21);
            this.cmbStoreOut.TabIndex = 5;
            this.cmbStoreOut.ValueMember = "ID";
            this.cmbStoreOut.SelectedIndexChanged += new System.EventHandler(this.cmbStoreOut_SelectedIndexChanged);
            // 
            // txbTransferTitle
            // 
            this.txbTransferTitle.Location = new System.Drawing.Point(152, 32);
            this.txbTransferTitle.Name = "txbTransferTitle";
            this.txbTransferTitle.Size = new System.Drawing.Size(284, 20);
            this.txbTransferTitle.TabIndex = 1;
            this.txbTransferTitle.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(152, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Title:";
            // 
            // dtpTransferOutInFrom
            // 
            this.dtpTransferOutInFrom.Location = new System.Drawing.Point(448, 32);
            this.dtpTransferOutInFrom.Name = "dtpTransferOutInFrom";
            this.dtpTransferOutInFrom.Size = new System.Drawing.Size(104, 21);
            this.dtpTransferOutInFrom.SupportThemes = false;
            this.dtpTransferOutInFrom.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(448, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Date Out/In From:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(152, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Store:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(296, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Counter Store:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Status:";
            // 
            // dtpTransferOutInTo
            // 
            this.dtpTransferOutInTo.Location = new System.Drawing.Point(556, 32);
            this.dtpTransferOutInTo.Name = "dtpTransferOutInTo";
            this.dtpTransferOutInTo.Size = new System.Drawing.Size(104, 21);
            this.dtpTransferOutInTo.SupportThemes = false;
            this.dtpTransferOutInTo.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(556, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "Date Out/In To:";
            // 
            // cmbStoreIn
            // 
            this.cmbStoreIn.DisplayMember = "NickName";
            this.cmbStoreIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoreIn.Location = new System.Drawing.Point(296, 72);
            this.cmbStoreIn.Name = "cmbStoreIn";
            this.cmbStoreIn.Size = new System.Drawing.Size(141, 21);
            this.cmbStoreIn.TabIndex = 6;
            this.cmbStoreIn.ValueMember = "ID";
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.DarkKhaki;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(888, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.DarkKhaki;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 514);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(888, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.DarkKhaki;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 514);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // contextMenu_Actions
            // 
            this.contextMenu_Actions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Edit,
            this.menuItem_Delete,
            this.menuItem_ShippingSlip,
            this.menuItem_Invoice,
            this.menuItem_Receive});
            // 
            // menuItem_Edit
            // 
            this.menuItem_Edit.Index = 0;
            this.menuItem_Edit.Text = "Edit Transfer";
            this.menuItem_Edit.Click += new System.EventHandler(this.menuItem_Edit_Click);
            // 
            // menuItem_Delete
            // 
            this.menuItem_Delete.Index = 1;
            this.menuItem_Delete.Text = "Delete Transfer";
            this.menuItem_Delete.Click += new System.EventHandler(this.menuItem_Delete_Click);
            // 
            // menuItem_Receive
            // 
            this.menuItem_Receive.Index = 4;
            this.menuItem_Receive.Text = "Receive";
            this.menuItem_Receive.Click += new System.EventHandler(this.menuItem_Receive_Click);
            // 
            // menuItem_ShippingSlip
            // 
            this.menuItem_ShippingSlip.Index = 2;
            this.menuItem_ShippingSlip.Text = "Shipping Slip";
            this.menuItem_ShippingSlip.Click += new System.EventHandler(this.menuItem_ShippingSlip_Click);
            // 
            // menuItem_Invoice
            // 
            this.menuItem_Invoice.Index = 3;
            this.menuItem_Invoice.Text = "Invoice";
            this.menuItem_Invoice.Click += new System.EventHandler(this.menuItem_Invoice_Click);
            // 
            // StoreTransferManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(904, 534);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(688, 496);
            this.Name = "StoreTransferManager";
            this.Text = "Store Transfer Manager";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StoreTransferManager_KeyUp);
            this.Closed += new System.EventHandler(this.CFrmStoreTransferManager_Closed);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.CFrmStoreTransferManager_Fill_Panel.ResumeLayout(false);
            this.panel_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.panel_Search.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpTransferOutInFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTransferOutInTo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialization and signature creation

        /// <summary>
        /// Raised from EndSearch, or from Search's error path, so the search button and cursor are
        /// restored whether or not the search succeeded.
        /// </summary>
        public event EventHandler SearchFinished;

        /// <summary>
        /// Backs cmbStatus. Each ID is sent as the status filter, and -1 means no filter.
        /// </summary>
        ArrayList _statuses = new ArrayList();

        /// <summary>
        /// Without full access to the screen, Init returns right after setting the signature. The
        /// permission manager, store combos, status list and Enter-key search hooks are then all
        /// left unset.
        /// </summary>
        private void Init()
        {
            this.Signature = "M013A001";

            if (!this.isAccessAllowed().Equals(wscommon.Accessible.FullAccess)) return;

            sfpManager = new WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);

            // Tool permissions are checked against the default store of the permission manager,
            // not the store picked in the search fields.
            sfpManager.SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_AddTransfering), ultraToolbarsManager1.Tools["New"], true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_ModifyTransfering), ultraToolbarsManager1.Tools["Edit"], true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_DeleteTransfering), ultraToolbarsManager1.Tools["Delete"], true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_StoreTransferReport), ultraToolbarsManager1.Tools["PackingSlipReport"], true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_InvoiceReport), ultraToolbarsManager1.Tools["StoreTransferInvoiceReport"], true, true);

            sfpManager.CheckManagedItemsPermissions();

            // Store Out lists only the stores where the user may use this screen. Setting
            // DataSource and SelectedValue raises cmbStoreOut_SelectedIndexChanged, which rebuilds
            // Store In to match.
            cmbStoreOut.DataSource = applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(new wscommon.UserAccessControl.ItemSignature("M013A001"), false, false);
            cmbStoreOut.DisplayMember = "NickName";
            cmbStoreOut.ValueMember = "ID";
            cmbStoreOut.SelectedValue = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
            InitStatuses();
            // Must stay paired with ClearSearchHandlers on close, which removes the same handlers.
            AddSearchHandlers();


        }
        /// <summary>
        /// Hooks Enter-to-search on every input in the search group, meaning the text boxes, combos
        /// and date editors. The type test uses exact GetType matches, so only plain Button and
        /// Label controls are skipped.
        /// </summary>
        private void AddSearchHandlers()
        {
            foreach (Control c in groupBox1.Controls)
            {
                if (c.GetType() != typeof(Button) && c.GetType() != typeof(Label))
                {
                    c.KeyUp += new KeyEventHandler(SearchField_KeyUp);
                }
            }
        }
        /// <summary>
        /// Status -1 is a placeholder for all statuses. FillSearchCriteria leaves Status unset when
        /// it is chosen. The entry sits at index 0, which is where the Clear button resets the
        /// combo.
        /// </summary>
        private void InitStatuses()
        {
            _statuses.Add(new Status(-1, " < All > "));
            _statuses.Add(new Status(0, "In-transit"));
            _statuses.Add(new Status(1, "Partially Received"));
            _statuses.Add(new Status(2, "Closed"));
            _statuses.Add(new Status(3, "Discrepance"));

            cmbStatus.DataSource = _statuses;
            cmbStatus.ValueMember = "ID";
            cmbStatus.DisplayMember = "Name";
        }
        #endregion

        #region Toolbar cations
        /// <summary>
        /// The keys compared here are the ButtonTool keys created in InitializeComponent. If a tool
        /// is renamed, the matching branch stops firing and nothing reports it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "New")
            {
                NewTransfering();
            }
            else if (e.Tool.Key == "Edit")
            {
                EditTransfering();
            }
            else if (e.Tool.Key == "Delete")
            {
                DeleteTransfering();
            }
            else if (e.Tool.Key == "PackingSlipReport")
            {
                PackingSlipReport();
            }
            else if (e.Tool.Key == "StoreTransferInvoiceReport")
            {
                StoreTransferInvoiceReport();
            }
            else if (e.Tool.Key == "Receive")
            {
                ReceiveTransfering();
            }
        }
        /// <summary>
        /// Whether the grid has a row to work on; tells the user to pick one when it has none.
        /// </summary>
        private bool CheckSelection(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            if (grid.ActiveRow != null || grid.Selected.Rows.Count > 0)
                return true;
            MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRow), ResManager.GetString(ResourceMessage.MessageCaption_Warning));
            return false;
        }
        private void NewTransfering()
        {
            // CheckOnOneStore returns true to block creation, either when only one store exists or
            // when the store query fails.
            if (CheckOnOneStore()) return;
            StoreTransfer f = new StoreTransfer(applicationClient);
            f.StoreTransferUpdate += new StoreTransfer.StoreTransferUpdateDelegate(frm_StoreTransferUpdate);
            // A new transfer opens modally. Edit and receive open modeless with Show, so the list
            // stays usable while they are open.
            DoModal(f);
        }
        private void EditTransfering()
        {
            if (!CheckSelection(dgList)) return;

            // Uses the binding context's Current item, which the grid's active row sets, so the
            // row the user clicked or activated is the one edited.
            StoreTransfer f = new StoreTransfer(
                 applicationClient,
                 (StoreTransferHeader)BindingContext[dgList.DataSource].Current,
                 ModeTransfering.EditMode);

            f.StoreTransferUpdate += new StoreTransfer.StoreTransferUpdateDelegate(frm_StoreTransferUpdate);
            f.Show();
        }
        private void ReceiveTransfering()
        {
            if (!CheckSelection(dgList)) return;
            // Only the receiving store may receive a transfer. The row's StoreInName is compared
            // with the logged-in store's Nick, ignoring letter case through ToUpper.
            if (!((StoreTransferHeader)dgList.Selected.Rows[0].ListObject).StoreInName.ToUpper().Equals(WirelessClient.ApplicationClient.GetLoginedStore().Nick.ToUpper()))
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Current_store_is_invalid_for_receive), ResManager.GetString(ResourceMessage.MessageCaption_Warning));
                return;
            }
            StoreTransfer f = new StoreTransfer(
                applicationClient,
                (StoreTransferHeader)BindingContext[dgList.DataSource].Current,
                ModeTransfering.ReceiveMode);
            f.StoreTransferUpdate += new StoreTransfer.StoreTransferUpdateDelegate(frm_StoreTransferUpdate);
            f.Show();
        }
        private void DeleteTransfering()
        {
            // Repeats the permission check here because the Delete key path reaches this method
            // through dgList_BeforeRowsDeleted, not through a permission-gated tool.
            if (!CanDelete()) return;

            if (!CheckSelection(dgList)) return;

            if (MessageBox.Show(ResManager.GetString(ResourceMessage.Transfering_deletion_question), ResManager.GetString(ResourceMessage.MessageCaption_Warning), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            StoreTransferHeader sti = (StoreTransferHeader)BindingContext[dgList.DataSource].Current;
            // The item is marked deleted before it is sent. A "Delete" query then carries it to
            // TransportFacade.Save.
            sti.Delete();
            ServiceMessage sm = new ServiceMessage();
            sm.AddQuery("Delete", sti);
            try
            {
                TransportFacade.Save(sm);
                // The row leaves the list only after the server save succeeds.
                storeTransferHeader.DeleteItem(sti);
                storeTransferHeader.AcceptChanges();
            }
            catch (Exception ex)
            {
                // When the save fails, the item stays listed. AcceptChanges is called on it, and
                // the server's error text is shown.
                sti.AcceptChanges();
                MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.MessageCaption_Warning));
            }
        }
        private void PackingSlipReport()
        {
            throw new Exception("MelreVex.Manage.StoreTransfer.StoreTransferManager.PackingSlipReport not implemented!!!");
        }
        private void StoreTransferInvoiceReport()
        {
            throw new Exception("MelreVex.Manage.StoreTransfer.StoreTransferManager.StoreTransferInvoiceReport not implemented!!!");
        }
        #endregion

        #region Search

        /// <summary>
        /// Resets every search input with the same exact-type filter that AddSearchHandlers uses.
        /// Date editors are set to DBNull, combos go to index 0, and any other input gets empty
        /// text. For Status and Store In, index 0 is the all entry; for Store Out it is the first
        /// allowed store.
        /// </summary>
        private void button_ClearFeilds_Click(object sender, EventArgs e)
        {
            foreach (Control c in groupBox1.Controls)
            {
                if (c.GetType() != typeof(Button) && c.GetType() != typeof(Label))
                {
                    if (c.GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor))
                    {
                        ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)c).Value = DBNull.Value;
                    }
                    else if (c.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox)c).SelectedIndex = 0;
                    }
                    else
                    {
                        c.Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// The button stays disabled and the form shows a wait cursor until SearchFinished fires.
        /// The form is passed as the work-item state so that Search can marshal back to it.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
            if (!CheckDates()) return;
            ((Button)sender).Enabled = false;
            _SetCursor(this, Cursors.WaitCursor);
            // A handler is added on every click; StoreTransferManager_SearchFinished only
            // re-enables the button and resets the cursor.
            this.SearchFinished += new EventHandler(StoreTransferManager_SearchFinished);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(Search), this);
        }
        private bool CheckDates()
        {
            // Both picker values go through ConvertToDateNow before comparing. A From date later
            // than the To date stops the search with a warning.
            if (WW.Common.Data.CDataSetUtils.ConvertToDateNow(dtpTransferOutInFrom.Value) > WW.Common.Data.CDataSetUtils.ConvertToDateNow(dtpTransferOutInTo.Value))
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Date_from_must_to), ResManager.DefaultMessageCaption);
                return false;
            }
            return true;
        }

        private void dgList_DoubleClick(object sender, EventArgs e)
        {
            if (WirelessClient.CommonLibrary.UIHelperFunctions.isUltraGridRowClicked(dgList))
                EditTransfering();

        }
        /// <summary>
        /// Asks the service for all stores. A count of exactly 1 means there is nowhere to transfer
        /// to, so it warns and blocks. An exception is logged and also blocks, so creation never
        /// starts on an unknown store count.
        /// </summary>
        private bool CheckOnOneStore()
        {
            try
            {
                Stores_infoItem smm = new Stores_infoItem();
                ServiceMessage sms = new ServiceMessage();
                sms.AddQuery("Stores", smm);
                sms = TransportFacade.GetItems(sms);
                if (((BusinessBase.FLCollection)sms.GetValue("Stores")).Count == 1)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.One_store),
                        ResManager.GetString(ResourceMessage.MessageCaption_Warning),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return true;
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs on a thread-pool thread from the Search button, or directly on the UI thread from
        /// the Enter-key handlers. On the UI thread, Invoke runs its delegates inline, so both
        /// paths work.
        /// </summary>
        private void Search(object state)
        {
            try
            {
                StoreTransferHeader sti = new StoreTransferHeader();
                // The search fields are read on the UI thread, since Search may run on a
                // thread-pool thread.
                ((StoreTransferManager)state).Invoke(new FillSearchHandler(((StoreTransferManager)state).FillSearchCriteria), new object[] { sti });

                // The GetItems reply carries the found transfers under the same "Search" key that
                // EndSearch reads back.
                ServiceMessage sm = new ServiceMessage();
                sm.AddQuery("Search", sti);
                sm = TransportFacade.GetItems(sm);
                EndSearchHandler d = new EndSearchHandler(((StoreTransferManager)state).EndSearch);
                ((StoreTransferManager)state).Invoke(d, new object[] { sm });
            }
            catch (Exception ex)
            {
                // On failure the grid is left as it was. SearchFinished is still raised through
                // Invoke, unless the form has been closed, so the button and cursor are not left
                // stuck. Errors raised while doing that are only logged.
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                StoreTransferManager f = (StoreTransferManager)state;
                try
                {
                    if (!f.IsDisposed)
                        f.Invoke(new EventHandler(f.OnSearchFinished), new object[] { f, EventArgs.Empty });
                }
                catch (Exception ex2)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex2);
                }
            }
        }
        /// <summary>
        /// Copies only the filled-in fields into the filter, and empty fields stay unset. Text is
        /// trimmed, so a title of spaces only counts as empty. An ID of -1 in any combo leaves that
        /// field out; for example, status -1 with Store Out 4 filters on Store Out alone.
        /// </summary>
        private void FillSearchCriteria(StoreTransferHeader sti)
        {
            if (txbSTNumber.Text.Trim().Length > 0)
                sti.Document_number = txbSTNumber.Text.Trim();

            if (txbTransferTitle.Text.Trim() != "")
                sti.Title = txbTransferTitle.Text.Trim();

            // Both pickers fill date-in fields, DateIn for the lower bound and DateIn_To for the
            // upper, even though the labels read Date Out/In.
            if (dtpTransferOutInFrom.Value != null)
                sti.DateIn = dtpTransferOutInFrom.Value;

            if (dtpTransferOutInTo.Value != null)
                sti.DateIn_To = dtpTransferOutInTo.Value;

            if ((int)cmbStatus.SelectedValue != -1)
                sti.Status = (int)cmbStatus.SelectedValue;

            // Store Out and Store In are sent as ForeignKey wrappers around the selected store ID.
            if ((int)cmbStoreOut.SelectedValue != -1)
                sti.StoreOut = new BusinessBase.ForeignKey((int)cmbStoreOut.SelectedValue);

            if ((int)cmbStoreIn.SelectedValue != -1)
                sti.StoreIn = new BusinessBase.ForeignKey((int)cmbStoreIn.SelectedValue);
        }
        /// <summary>
        /// Must run on the UI thread, since it changes the bound list. BeginUpdate and EndUpdate
        /// stop the grid from repainting for each cleared and merged row. The finally block raises
        /// SearchFinished even when the merge throws.
        /// </summary>
        public void EndSearch(ServiceMessage sm)
        {
            try
            {
                dgList.BeginUpdate();
                storeTransferHeader.Clear();
                storeTransferHeader.Merge((BusinessBase.FLCollection)sm.GetValue("Search"));
                ActivateGridRow();
            }
            finally
            {
                dgList.EndUpdate();
                OnSearchFinished(this, new EventArgs());
            }
        }

        private void OnSearchFinished(object sender, EventArgs e)
        {
            if (SearchFinished != null)
                SearchFinished(sender, e);
        }
        /// <summary>
        /// Selecting the first row also makes it the binding Current item, so Edit, Delete and
        /// Receive work right after a search without a click. An empty result leaves nothing
        /// selected.
        /// </summary>
        private void ActivateGridRow()
        {
            dgList.Focus();
            if (dgList.Rows.Count > 0)
            {
                dgList.Rows[0].Activate();
                dgList.Rows[0].Selected = true;
            }
        }
        private void SearchField_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                // Enter in an open drop-down only confirms the pick, so no search starts.
                if ((sender.GetType() == typeof(ComboBox)) && ((ComboBox)sender).DroppedDown)
                    return;
                // Runs the search synchronously here, without disabling the button or showing the
                // wait cursor.
                Search(this);
            }
        }

        #endregion

        #region form events
        private void CFrmStoreTransferManager_Closed(object sender, EventArgs e)
        {
            ClearSearchHandlers();
        }



        /// <summary>
        /// Removing with a new delegate works because delegates with the same target and method
        /// compare equal.
        /// </summary>
        private void ClearSearchHandlers()
        {

            foreach (Control c in groupBox1.Controls)
            {
                if (c.GetType() != typeof(Button) && c.GetType() != typeof(Label))
                {
                    c.KeyUp -= new KeyEventHandler(SearchField_KeyUp);
                }
            }
        }
        #endregion

        #region form handlers
        private void frm_StoreTransferUpdate(StoreTransferHeader updatedItem, BusinessBase.ItemStateEnum action)
        {
            // A delete reported by the edit form removes only the listed transfer with that ID;
            // the reported item is a copy returned by the save, so it is matched by ID and not
            // put back.
            if ((action & BusinessBase.ItemStateEnum.Deleted) > 0)
                storeTransferHeader.DeleteItem(storeTransferHeader.GetItem(updatedItem.ID));
            else
                storeTransferHeader.Applay(updatedItem);
            // Marks the changed list as current so later changes start from a clean state.
            storeTransferHeader.AcceptChanges();
        }
        #endregion

        #region grid event handlers
        private void dgList_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Cancels the grid's own row removal and prompt, so every delete goes through
            // DeleteTransfering. That method asks for confirmation, deletes on the server, and
            // removes the row only on success.
            e.Cancel = true;
            e.DisplayPromptMsg = false;
            DeleteTransfering();
            storeTransferHeader.AcceptChanges();
        }
        private void dgList_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void StoreTransferManager_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                // Enter starts a search when the search panel has focus, or opens the current
                // transfer for editing when the grid panel has focus.
                if (panel_Search.Focused)
                {
                    Search(this);
                }
                else if (panel_Grid.Focused)
                {
                    EditTransfering();
                }
            }
        }

        private void dgList_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            ApplyPermissionOnContextMenu();

        }
        /// <summary>
        /// Prefers the active row when it is among the selected rows, otherwise takes the first
        /// selected row. It returns null when there is neither. For example, if active is row 2 and
        /// rows 5 and 6 are selected, it returns row 5.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridRow GetGridSelectedRow()
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow r = null;
            if (dgList.ActiveRow != null)
            {
                r = dgList.ActiveRow;
            }
            if (dgList.Selected.Rows.Count > 0)
            {
                if (r == null)
                {
                    r = dgList.Selected.Rows[0];
                }
                else if (!dgList.Selected.Rows.Contains(r))
                {
                    r = dgList.Selected.Rows[0];
                }
            }
            return r;
        }
        private void SetButtonState(string Name, bool Enabled)
        {
            ultraToolbarsManager1.Tools[Name].SharedProps.Enabled = Enabled;
        }
        private void cmbStoreOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateStoreInPopulate();
        }
        /// <summary>
        /// Store In lists every store with an all entry (ID -1) first, minus the store chosen in
        /// Store Out, so a transfer cannot be searched from and to the same store. For example,
        /// with stores 5, 7 and 9 and Store Out set to 7, the list becomes -1, 5, 9.
        /// </summary>
        private void UpdateStoreInPopulate()
        {
            // The old table is disposed, because each rebuild makes a fresh one.
            if (cmbStoreIn.DataSource is DataTable)
                (cmbStoreIn.DataSource as DataTable).Dispose();

            DataTable dtSource = WirelessClient.ApplicationClient.dataset.stores;
            // Clone copies only the columns, so the new table starts empty and the global stores
            // table is left unchanged.
            DataTable newTbl = dtSource.Clone();
            newTbl.Rows.Clear();
            DataRow allRow = newTbl.NewRow();
            allRow["ID"] = -1;
            allRow["Nick"] = " < All Store > ";
            newTbl.Rows.Add(allRow);
            foreach (DataRow r in dtSource.Rows)
            {
                DataRow newRow = newTbl.NewRow();
                newRow["ID"] = r["ID"];
                newRow["Nick"] = r["Nick"];
                newTbl.Rows.Add(newRow);
            }

            cmbStoreIn.DataSource = newTbl;
            cmbStoreIn.DisplayMember = "Nick";
            cmbStoreIn.ValueMember = "ID";

            for (int i = 0; i < (cmbStoreIn.DataSource as DataTable).Rows.Count; i++)
            {
                if (Convert.ToInt32((cmbStoreIn.DataSource as DataTable).Rows[i]["ID"]) == (int)cmbStoreOut.SelectedValue)
                {
                    (cmbStoreIn.DataSource as DataTable).Rows.Remove((cmbStoreIn.DataSource as DataTable).Rows[i]);
                    // Store IDs are assumed unique, so only the first match is removed.
                    break;
                }
            }
        }
        private void menuItem_Edit_Click(object sender, EventArgs e)
        {
            EditTransfering();
        }

        private void menuItem_Delete_Click(object sender, EventArgs e)
        {
            DeleteTransfering();
        }
        private void menuItem_Receive_Click(object sender, EventArgs e)
        {
            ReceiveTransfering();
        }

        private void dgList_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow r = WirelessClient.CommonLibrary.UIHelperFunctions.GetClickedRow(dgList);
            // A right-click first makes the row under the pointer active and selected, so the menu
            // actions work on that row and not on the row selected earlier.
            if (e.Button == MouseButtons.Right && r != null)
            {
                r.Activate();
                r.Selected = true;
                contextMenu_Actions.Show(dgList, new Point(e.X, e.Y));
            }
        }

        private void menuItem_ShippingSlip_Click(object sender, EventArgs e)
        {
            PackingSlipReport();
        }

        private void menuItem_Invoice_Click(object sender, EventArgs e)
        {
            StoreTransferInvoiceReport();
        }

        private void StoreTransferManager_SearchFinished(object sender, EventArgs e)
        {
            _SetCursor(this, Cursors.Default);
            btnSearch.Enabled = true;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Sets the cursor on the control and, recursively, on every child, so the wait cursor
        /// shows over the grid and search fields as well.
        /// </summary>
        private void _SetCursor(Control startControl, Cursor cursor)
        {
            if (startControl == null) return;
            startControl.Cursor = cursor;
            foreach (Control _control in startControl.Controls)
            {
                _SetCursor(_control, cursor);
            }
        }
        #endregion
    }
}
