/*
 * Shows carriers, their service plan groups and plans in one tree, and carriers, option groups and
 * options in a second tree, loading each level from the server only when a node is first expanded.
 * Node keys carry the whole path, such as "Carrier/5/Group/12/Plan/7", and handlers split them on
 * '/' to get the carrier id (index 1), the group id (index 3) and the item id (index 5). Expanding
 * a node queues a load request. Its response clears that slice of the shared dataset, merges the
 * returned rows, marks locked groups from a restrictions service, and rebuilds the node's children
 * with the active-only filters applied. Context-menu clicks are routed by the Tag text set when
 * the menu opens, and delete or paste responses then update the dataset and tree in place. The
 * carrier level is built on Load and rebuilt whenever the business layer's carrier list changes,
 * between BeginWork and EndWork.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;

using wscommon;
using WW.Common.Data;
using DaldeNo.Api;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements;

using Service.Facade.Interfaces;

namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Works as a manager with add, modify, delete, copy and paste menus. After SetSelectPlanMode
    /// it works as a picker instead: the Select button or a double-click on a plan raises
    /// OnSelectServicePlanEvent with the chosen plan row.
    /// </summary>
    public class ServicePlanManager : WirelessBaseForm
    {
        // Signature
        public const string SignatureAddServicePlanGroup = "M008A005S001F001";
        /// <summary>
        /// The group signatures are paired with menu items in contextMenu_Popup on both tabs, so
        /// one signature covers plan groups and option groups alike.
        /// </summary>
        public const string SignatureModifyServicePlanGroup = "M008A005S001F002";
        public const string SignatureDelServicePlanGroup = "M008A005S001F003";

        /// <summary>
        /// Plan signatures are used only on the plan tab. SignatureAddServicePlan guards Add, Paste
        /// and Copy there, because paste and copy both create a new plan.
        /// </summary>
        public const string SignatureAddServicePlan = "M008A005S001F004";
        public const string SignatureModifyServicePlan = "M008A005S001F005";
        public const string SignatureDelServicePlan = "M008A005S001F006";

        /// <summary>
        /// Option signatures are used only on the options tab. SignatureAddServicePlanOption guards
        /// Add, Paste and Copy for options.
        /// </summary>
        public const string SignatureModifyServicePlanOption = "M008A005S001F008";
        public const string SignatureAddServicePlanOption = "M008A005S001F007";
        public const string SignatureDelServicePlanOption = "M008A005S001F009";

        /// <summary>
        /// Cleared and refilled on every context-menu popup. It is created at the end of the
        /// constructor, so it exists only when the constructor got past the access check.
        /// </summary>
        private readonly CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;
        /// <summary>
        /// The node whose load request is in flight. There is one field for both trees, and every
        /// onResponseLoad* handler reads it. Each request's callback sets it back to its own node
        /// just before the handler runs, so a response is applied to the node that requested it.
        /// </summary>
        private UltraTreeNode oNodeExtanding;

        private NativeWindow wnd;
        private NativeWindow wndOptions;

        private System.Windows.Forms.GroupBox gbxButtons;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClose;
        public UltraTree ultraTree;
        private ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemAdd;
        private System.Windows.Forms.MenuItem menuItemModify;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private GroupBox groupBox1;
        internal CheckBox chkActiveGroupsOnly;
        private CheckBox chbActivePlansOnly;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemRefresh;
        private System.Windows.Forms.MenuItem menuItemCopy;
        private System.Windows.Forms.MenuItem menuItemPaste;
        private System.ComponentModel.IContainer components;

        private Panel panelLegend;
        private Label labelExpired;
        private Label labelInEffect;
        private Label labelNotInEffect;
        private Label label1;
        private TabControl tbc;
        private TabPage tbpPlans;
        private TabPage tbpOptions;
        private GroupBox groupBox2;
        private CheckBox chkActiveOptions;
        private Label label2;
        public UltraTree ultraTreeOptions;

        /// <summary>
        /// Read once in ServicePlanManager_Load. When true, both plan-tab active-only boxes are
        /// checked and disabled, so inactive groups and plans cannot be shown. It must be set
        /// before the form loads to have any effect.
        /// </summary>
        public bool AllowOnlyActiveItems { get; set; }

        /// <summary>
        /// Client for the restriction lookups: the carrier channel restrictions in RefreshCarriers
        /// and the group restrictions in the two group response handlers. Each call also passes
        /// _olrIdentity, the default store and Config.CRRN.
        /// </summary>
        readonly WirelessSvcClient<MelreVex.Wireless.Service.Facade.Interfaces.IExternalApiService> _svcClient;
        private readonly string _olrIdentity;


        /// <summary>
        /// A restrictions result whose AccessLevelId equals this value marks the carrier or group
        /// it describes as locked.
        /// </summary>
        private const int AccessLevelLock = 0;
        /// <summary>
        /// Serves both as the name of the bool column added to the two group tables and as the text
        /// of the " [LOCKED]" suffix shown on locked nodes.
        /// </summary>
        private const string Locked = "LOCKED";

        /// <summary>
        /// Backing fields for the product filter sent with every plan load. They are set through
        /// SetSelectedProductSerial and SetSelectedProductModelName.
        /// </summary>
        object _productSerial;
        object _productModelName;

        /// <summary>
        /// The service client and identity are taken before the access check, so they are set
        /// either way. Without full access the constructor returns before InitializeComponent, the
        /// dataset setup and sfpManager. Nothing else in the form can run in that state.
        /// </summary>
        public ServicePlanManager(ApplicationClient applicationClient)
        {
            _svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Service.Facade.Interfaces.IExternalApiService>();
            _olrIdentity = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            // Set before isAccessAllowed() is called. Each menu signature above begins with this
            // same code.
            Signature = "M008A005";
            if (isAccessAllowed() != Accessible.Full)
            {
                return;
            }

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Created only after InitializeComponent, because each one is built from a tree that
            // must already exist.
            wnd = new CommonLibrary.RClickMouseNativeWindow(this.ultraTree);
            wndOptions = new CommonLibrary.RClickMouseNativeWindow(this.ultraTreeOptions);
            // The legend colors come from the application color table. label2 ("Not Set") gets the
            // same RGB as the "Plan" and "POption" appearances, which is the color a node keeps
            // when either of its dates is missing.
            this.labelNotInEffect.ForeColor = Framework.App.Colors[Framework.ColorIndex.NotInEffect];
            this.labelInEffect.ForeColor = Framework.App.Colors[Framework.ColorIndex.InEffect];
            this.labelExpired.ForeColor = Framework.App.Colors[Framework.ColorIndex.Expired];
            this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 112, 168);
            // A fresh WirelessDataSet holds every row this form loads. The same instance is handed
            // to each ServicePlanGroupEditor opened from the menus.
            dataset = new WirelessDataSet();
            // The lock flag, quavonixID and ReferenceNum columns are added to the group tables when
            // missing. onResponseLoadGroup reads quavonixID and writes Locked on merged rows, and the
            // group editor writes ReferenceNum on a new group's row, so these columns must exist
            // before any response arrives.
            if (!this.dataset.ps_ServicePlanGroups.Columns.Contains(Locked))
            {
                this.dataset.ps_ServicePlanGroups.Columns.Add(Locked, typeof(bool));
            }
            if (!this.dataset.ps_ServicePlanGroups.Columns.Contains("quavonixID"))
            {
                this.dataset.ps_ServicePlanGroups.Columns.Add("quavonixID", typeof(string));
            }
            if (!this.dataset.ps_ServicePlanGroups.Columns.Contains("ReferenceNum"))
            {
                this.dataset.ps_ServicePlanGroups.Columns.Add("ReferenceNum", typeof(string));
            }

            // The option group table gets the same three columns. onResponseLoadOptionGroup and
            // the options tab's Modify read them the same way the plan side does.
            if (!this.dataset.ps_ServicePlanOptionGroups.Columns.Contains(Locked))
            {
                this.dataset.ps_ServicePlanOptionGroups.Columns.Add(Locked, typeof(bool));
            }
            if (!this.dataset.ps_ServicePlanOptionGroups.Columns.Contains("quavonixID"))
            {
                this.dataset.ps_ServicePlanOptionGroups.Columns.Add("quavonixID", typeof(string));
            }
            if (!this.dataset.ps_ServicePlanOptionGroups.Columns.Contains("ReferenceNum"))
            {
                this.dataset.ps_ServicePlanOptionGroups.Columns.Add("ReferenceNum", typeof(string));
            }

            // Named appearances are added to each tree and then bound per level further down by
            // the same names. Renaming one means changing both places.
            Infragistics.Win.Appearance rootAppearance = ultraTree.Appearances.Add("Root");
            rootAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            rootAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            Infragistics.Win.Appearance carrierAppearance = ultraTree.Appearances.Add("Carrier");
            carrierAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            carrierAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            // Carrier nodes show image 0. Plan and option nodes set image 1 on themselves when
            // they are active.
            carrierAppearance.Image = 0;

            Infragistics.Win.Appearance groupAppearance = ultraTree.Appearances.Add("Group");
            groupAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            groupAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            Infragistics.Win.Appearance planAppearance = ultraTree.Appearances.Add("Plan");
            planAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 112, 168);

            Infragistics.Win.Appearance planSelectedAppearance = ultraTree.Appearances.Add("PlanSelected");
            planSelectedAppearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            planSelectedAppearance.BackColor = System.Drawing.Color.FromArgb(0, 112, 168);

            Infragistics.Win.Appearance optionRootAppearance = ultraTreeOptions.Appearances.Add("OptionRoot");
            optionRootAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            optionRootAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            Infragistics.Win.Appearance optionCarrierAppearance = ultraTreeOptions.Appearances.Add("OptionCarrier");
            optionCarrierAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            optionCarrierAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;


            Infragistics.Win.Appearance optionGroupAppearance = ultraTreeOptions.Appearances.Add("OptionGroup");
            optionGroupAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 51, 102);
            optionGroupAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;


            Infragistics.Win.Appearance optionAppearance = ultraTreeOptions.Appearances.Add("POption");
            optionAppearance.ForeColor = System.Drawing.Color.FromArgb(0, 112, 168);


            Infragistics.Win.Appearance optionSelectedAppearance = ultraTreeOptions.Appearances.Add("OptionSelected");
            optionSelectedAppearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            optionSelectedAppearance.BackColor = System.Drawing.Color.FromArgb(0, 112, 168);



            // Each level enum value indexes NodeLevelOverrides, so root, carrier, group and plan
            // nodes get their colors by depth. Locked and date-colored nodes override this per
            // node in the Rebuild methods.
            ultraTree.NodeLevelOverrides[(int)UltraTreeLevel.RootLevel].NodeAppearance = ultraTree.Appearances["Root"];
            ultraTree.NodeLevelOverrides[(int)UltraTreeLevel.CarrierLevel].NodeAppearance = ultraTree.Appearances["Carrier"];
            ultraTree.NodeLevelOverrides[(int)UltraTreeLevel.GroupLevel].NodeAppearance = ultraTree.Appearances["Group"];
            ultraTree.NodeLevelOverrides[(int)UltraTreeLevel.PlanLevel].NodeAppearance = ultraTree.Appearances["Plan"];

            ultraTreeOptions.NodeLevelOverrides[(int)UltraTreeLevel.RootLevel].NodeAppearance = ultraTreeOptions.Appearances["OptionRoot"];
            ultraTreeOptions.NodeLevelOverrides[(int)UltraTreeLevel.CarrierLevel].NodeAppearance = ultraTreeOptions.Appearances["OptionCarrier"];
            ultraTreeOptions.NodeLevelOverrides[(int)UltraTreeLevel.GroupLevel].NodeAppearance = ultraTreeOptions.Appearances["OptionGroup"];
            ultraTreeOptions.NodeLevelOverrides[(int)UltraTreeLevel.PlanLevel].NodeAppearance = ultraTreeOptions.Appearances["POption"];

            // Built from the application's permission manager and filled per popup in
            // contextMenu_Popup.
            sfpManager = new CommonLibrary.Permissions.ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);


        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // EndWork unsubscribes from the carrier list of the shared business-layer Instance.
            // Without it, that long-lived list would keep the form reachable and keep calling
            // RefreshCarriers on it after disposal.
            if (disposing)
            {
                EndWork();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServicePlanManager));
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override override3 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelExpired = new System.Windows.Forms.Label();
            this.labelInEffect = new System.Windows.Forms.Label();
            this.labelNotInEffect = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemAdd = new System.Windows.Forms.MenuItem();
            this.menuItemModify = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItemRefresh = new System.Windows.Forms.MenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbActivePlansOnly = new System.Windows.Forms.CheckBox();
            this.chkActiveGroupsOnly = new System.Windows.Forms.CheckBox();
            this.tbc = new System.Windows.Forms.TabControl();
            this.tbpPlans = new System.Windows.Forms.TabPage();
            this.tbpOptions = new System.Windows.Forms.TabPage();
            this.ultraTreeOptions = new Infragistics.Win.UltraWinTree.UltraTree();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkActiveOptions = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tbc.SuspendLayout();
            this.tbpPlans.SuspendLayout();
            this.tbpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataset_internal.spOLRCashRegisterZReport_Tax
            // 
            this.dataset_internal.spOLRCashRegisterZReport_Tax.TableName = "spOLRCashRegisterZReport_Tax";
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.panelLegend);
            this.gbxButtons.Controls.Add(this.btnSelect);
            this.gbxButtons.Controls.Add(this.btnClose);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(10, 418);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(604, 48);
            this.gbxButtons.TabIndex = 12;
            this.gbxButtons.TabStop = false;
            // 
            // panelLegend
            // 
            this.panelLegend.Controls.Add(this.label2);
            this.panelLegend.Controls.Add(this.labelExpired);
            this.panelLegend.Controls.Add(this.labelInEffect);
            this.panelLegend.Controls.Add(this.labelNotInEffect);
            this.panelLegend.Controls.Add(this.label1);
            this.panelLegend.Location = new System.Drawing.Point(8, 16);
            this.panelLegend.Name = "panelLegend";
            this.panelLegend.Padding = new System.Windows.Forms.Padding(1);
            this.panelLegend.Size = new System.Drawing.Size(352, 18);
            this.panelLegend.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Ivory;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(280, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Not Set";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelExpired
            // 
            this.labelExpired.BackColor = System.Drawing.Color.Ivory;
            this.labelExpired.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExpired.Location = new System.Drawing.Point(200, 1);
            this.labelExpired.Name = "labelExpired";
            this.labelExpired.Size = new System.Drawing.Size(72, 16);
            this.labelExpired.TabIndex = 3;
            this.labelExpired.Text = "Expired";
            this.labelExpired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInEffect
            // 
            this.labelInEffect.BackColor = System.Drawing.Color.Ivory;
            this.labelInEffect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelInEffect.Location = new System.Drawing.Point(128, 1);
            this.labelInEffect.Name = "labelInEffect";
            this.labelInEffect.Size = new System.Drawing.Size(64, 16);
            this.labelInEffect.TabIndex = 2;
            this.labelInEffect.Text = "In Effect";
            this.labelInEffect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNotInEffect
            // 
            this.labelNotInEffect.BackColor = System.Drawing.Color.Ivory;
            this.labelNotInEffect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNotInEffect.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNotInEffect.Location = new System.Drawing.Point(48, 1);
            this.labelNotInEffect.Name = "labelNotInEffect";
            this.labelNotInEffect.Size = new System.Drawing.Size(71, 16);
            this.labelNotInEffect.TabIndex = 1;
            this.labelNotInEffect.Text = "Not In Effect";
            this.labelNotInEffect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Legend:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(372, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 24);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.Text = "Select ";
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(490, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 24);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ultraTree
            // 
            this.ultraTree.ContextMenu = this.contextMenu;
            this.ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree.Location = new System.Drawing.Point(0, 48);
            this.ultraTree.Name = "ultraTree";
            ultraTreeNode1.Text = "Wireless Service Plans";
            this.ultraTree.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            override1.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(209)))), ((int)(((byte)(237)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(196)))), ((int)(((byte)(255)))));
            appearance1.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(196)))), ((int)(((byte)(255)))));
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            override1.SelectedNodeAppearance = appearance1;
            this.ultraTree.Override = override1;
            this.ultraTree.Size = new System.Drawing.Size(596, 334);
            this.ultraTree.TabIndex = 13;
            this.ultraTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree_AfterSelect);
            this.ultraTree.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.ultraTree_BeforeDelete);
            this.ultraTree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree_BeforeExpand);
            this.ultraTree.DoubleClick += new System.EventHandler(this.ultraTree_DoubleClick);
            this.ultraTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTree_KeyDown);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAdd,
            this.menuItemModify,
            this.menuItemDelete,
            this.menuItem1,
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItemRefresh});
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // menuItemAdd
            // 
            this.menuItemAdd.Index = 0;
            this.menuItemAdd.Text = "Add";
            this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
            // 
            // menuItemModify
            // 
            this.menuItemModify.Index = 1;
            this.menuItemModify.Text = "Modify";
            this.menuItemModify.Click += new System.EventHandler(this.menuItemModify_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 2;
            this.menuItemDelete.Text = "Delete";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 4;
            this.menuItemCopy.Text = "Copy";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Index = 5;
            this.menuItemPaste.Text = "Paste";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItemRefresh
            // 
            this.menuItemRefresh.Index = 6;
            this.menuItemRefresh.Text = "Refresh";
            this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbActivePlansOnly);
            this.groupBox1.Controls.Add(this.chkActiveGroupsOnly);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 48);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // chbActivePlansOnly
            // 
            this.chbActivePlansOnly.Checked = true;
            this.chbActivePlansOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbActivePlansOnly.Location = new System.Drawing.Point(316, 20);
            this.chbActivePlansOnly.Name = "chbActivePlansOnly";
            this.chbActivePlansOnly.Size = new System.Drawing.Size(270, 16);
            this.chbActivePlansOnly.TabIndex = 10;
            this.chbActivePlansOnly.Text = "Show Active Plans Only";
            this.chbActivePlansOnly.CheckedChanged += new System.EventHandler(this.chbActivePlansOnly_CheckedChanged);
            // 
            // chkActiveGroupsOnly
            // 
            this.chkActiveGroupsOnly.Checked = true;
            this.chkActiveGroupsOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActiveGroupsOnly.Location = new System.Drawing.Point(16, 20);
            this.chkActiveGroupsOnly.Name = "chkActiveGroupsOnly";
            this.chkActiveGroupsOnly.Size = new System.Drawing.Size(270, 16);
            this.chkActiveGroupsOnly.TabIndex = 0;
            this.chkActiveGroupsOnly.Text = "Show Active Plan Groups Only";
            this.chkActiveGroupsOnly.CheckedChanged += new System.EventHandler(this.chkActiveGroupsOnly_CheckedChanged);
            // 
            // tbc
            // 
            this.tbc.Controls.Add(this.tbpPlans);
            this.tbc.Controls.Add(this.tbpOptions);
            this.tbc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc.Location = new System.Drawing.Point(10, 10);
            this.tbc.Name = "tbc";
            this.tbc.SelectedIndex = 0;
            this.tbc.Size = new System.Drawing.Size(604, 408);
            this.tbc.TabIndex = 15;
            // 
            // tbpPlans
            // 
            this.tbpPlans.Controls.Add(this.ultraTree);
            this.tbpPlans.Controls.Add(this.groupBox1);
            this.tbpPlans.Location = new System.Drawing.Point(4, 22);
            this.tbpPlans.Name = "tbpPlans";
            this.tbpPlans.Size = new System.Drawing.Size(596, 382);
            this.tbpPlans.TabIndex = 0;
            this.tbpPlans.Text = "Service Plans";
            // 
            // tbpOptions
            // 
            this.tbpOptions.Controls.Add(this.ultraTreeOptions);
            this.tbpOptions.Controls.Add(this.groupBox2);
            this.tbpOptions.Location = new System.Drawing.Point(4, 22);
            this.tbpOptions.Name = "tbpOptions";
            this.tbpOptions.Size = new System.Drawing.Size(596, 382);
            this.tbpOptions.TabIndex = 1;
            this.tbpOptions.Text = "Plan Options";
            // 
            // ultraTreeOptions
            // 
            this.ultraTreeOptions.ContextMenu = this.contextMenu;
            this.ultraTreeOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeOptions.Location = new System.Drawing.Point(0, 48);
            this.ultraTreeOptions.Name = "ultraTreeOptions";
            override2.Sort = Infragistics.Win.UltraWinTree.SortType.Descending;
            ultraTreeNode2.Override = override2;
            ultraTreeNode2.Text = "Wireless Service Plan Options";
            this.ultraTreeOptions.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2});
            override3.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(209)))), ((int)(((byte)(237)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(196)))), ((int)(((byte)(255)))));
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(196)))), ((int)(((byte)(255)))));
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            override3.SelectedNodeAppearance = appearance2;
            this.ultraTreeOptions.Override = override3;
            this.ultraTreeOptions.Size = new System.Drawing.Size(596, 334);
            this.ultraTreeOptions.TabIndex = 17;
            this.ultraTreeOptions.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeOptions_AfterSelect);
            this.ultraTreeOptions.BeforeDelete += new Infragistics.Win.UltraWinTree.BeforeNodeDeleteChangedEventHandler(this.ultraTreeOptions_BeforeDelete);
            this.ultraTreeOptions.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTreeOptions_BeforeExpand);
            this.ultraTreeOptions.DoubleClick += new System.EventHandler(this.ultraTreeOptions_DoubleClick);
            this.ultraTreeOptions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTreeOptions_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkActiveOptions);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(596, 48);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // chkActiveOptions
            // 
            this.chkActiveOptions.Checked = true;
            this.chkActiveOptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActiveOptions.Location = new System.Drawing.Point(16, 20);
            this.chkActiveOptions.Name = "chkActiveOptions";
            this.chkActiveOptions.Size = new System.Drawing.Size(192, 16);
            this.chkActiveOptions.TabIndex = 10;
            this.chkActiveOptions.Text = "Show Active Plan Options Only";
            this.chkActiveOptions.CheckedChanged += new System.EventHandler(this.chkActiveOptions_CheckedChanged);
            // 
            // ServicePlanManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(624, 476);
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.gbxButtons);
            this.MinimumSize = new System.Drawing.Size(632, 503);
            this.Name = "ServicePlanManager";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Service Plan Manager";
            this.Load += new System.EventHandler(this.ServicePlanManager_Load);
            this.Controls.SetChildIndex(this.gbxButtons, 0);
            this.Controls.SetChildIndex(this.tbc, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tbc.ResumeLayout(false);
            this.tbpPlans.ResumeLayout(false);
            this.tbpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeOptions)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called once, from ServicePlanManager_Load, and paired with EndWork in Dispose. From then
        /// on any change to the carrier list rebuilds the carrier level of both trees.
        /// </summary>
        private void BeginWork()
        {
            MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.CashCarriers.ListChanged += new System.ComponentModel.ListChangedEventHandler(CashCarriers_ListChanged);
        }

        /// <summary>
        /// Removes the handler by passing a new delegate instance. This works because delegate
        /// removal matches on target and method, not on the instance that was added.
        /// </summary>
        private void EndWork()
        {
            MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.CashCarriers.ListChanged -= new System.ComponentModel.ListChangedEventHandler(CashCarriers_ListChanged);
        }

        /// <summary>
        /// Every kind of list change, whether an add, a remove or an item change, triggers the same
        /// full carrier refresh of both trees.
        /// </summary>
        private void CashCarriers_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshCarriers(true);
        }

        /// <summary>
        /// Refresh the carriers list in the the ultratree.
        /// </summary>
        private void RefreshCarriers(bool mergeMode)
        {
            string carrierChannel;
            try
            {
                // One carrier list feeds both trees, so both are updated in one pass. The finally
                // block ends both updates even when the service call throws, and the exception
                // still reaches the caller, either Load or the ListChanged handler.
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                this.ultraTree.Nodes[0].Text = GetLocalizedString("treePlan_Root");
                this.ultraTreeOptions.Nodes[0].Text = GetLocalizedString("treePlanOption_Root");

                // Both locks default to false, so when the restrictions call returns null no
                // carrier is locked in either tree.
                var isLockedCarrierSP = false;
                var isLockedCarrierSPO = false;

                // The store's carrier channel comes from the external-services settings. It is
                // both the key of the restrictions request and the value compared with each
                // carrier's QuavonixId when marking a carrier node locked.
                carrierChannel = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId");
                var carrierPermR = _svcClient.ServiceOperation(c => c.MasterDataCarrierChannelRestrictionsDetails(carrierChannel, _olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Config.CRRN));

                if (carrierPermR != null)
                {
                    // The two restriction entries are read separately. The ServicePlan entry locks
                    // the matching carrier in the plan tree and the ServicePlanOption entry locks
                    // it in the options tree.
                    isLockedCarrierSP = carrierPermR.ServicePlan.AccessLevelId == AccessLevelLock;
                    isLockedCarrierSPO = carrierPermR.ServicePlanOption.AccessLevelId == AccessLevelLock;
                }

                // Both trees use the same carrier routine. Only the placeholder factory and the
                // lock flag differ.
                RefreshCarriers(ultraTree.Nodes[0], CreateDummyServicePlanNode, carrierChannel, isLockedCarrierSP);
                RefreshCarriers(ultraTreeOptions.Nodes[0], CreateDummyServicePlanOptionNode, carrierChannel, isLockedCarrierSPO);

                // The root is expanded so the carriers are visible at once. Carriers stay
                // collapsed until the user opens them.
                ultraTree.Nodes[0].Expanded = true;
                ultraTreeOptions.Nodes[0].Expanded = true;
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }

        }

        /// <summary>
        /// Adds the placeholder child that gives a new carrier node its expand indicator. There is
        /// one implementation per tree.
        /// </summary>
        private delegate void CreateDummyServiceNodeHandler(UltraTreeNode carrierNode);

        /// <summary>
        /// Reconciles the carrier children of rootCarrierNode with the carrier list instead of
        /// clearing them, so groups already loaded under carriers that are still listed are kept.
        /// validCarriers maps each carrier id to false (node exists, not yet seen), true (node
        /// exists and is still listed) or the Carrier itself (listed, no node yet). Example: with
        /// nodes Carrier/1 and Carrier/2 and a list yielding 2 and 3, the map becomes {1:false,
        /// 2:true, 3:Carrier}. Node 3 is added, node 1 is removed, and node 2 is left as it is,
        /// including its old lock flag.
        /// </summary>
        private void RefreshCarriers(UltraTreeNode rootCarrierNode, CreateDummyServiceNodeHandler createDummyNode, string carrierChannel, bool isLocked)
        {
            // The tree is taken from the node, so this local hides the field. GetNodeByKey below
            // therefore searches whichever tree the root belongs to.
            UltraTree ultraTree = rootCarrierNode.Control;

            // A new CarrierDictionary is made on each call, and its Carriers.AllActive list
            // decides which carrier nodes exist.
            CarrierDictionary carriers = new CarrierDictionary();

            Hashtable validCarriers = new Hashtable();
            foreach (UltraTreeNode childCarrierNode in rootCarrierNode.Nodes)
            {
                int carrierID = -1;
                try
                {
                    // Carrier keys are "Carrier/{id}". A child whose key does not parse after
                    // removing that prefix is logged and left out of validCarriers, so it is
                    // neither kept nor removed.
                    carrierID = int.Parse(childCarrierNode.Key.Replace("Carrier/", string.Empty));
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                if (carrierID != -1)
                {
                    validCarriers[carrierID] = false; // initial, every carrier must be delete node.
                }
            }

            foreach (Carrier carrier in carriers.Carriers.AllActive)
            {
                //Filter by Carrier
                if (FilterByCarrierEnabled && FilterByCarrier != carrier.Identity)
                {
                    continue;
                }
                //Without a carrier filter only active carriers are shown
                if (!FilterByCarrierEnabled)
                {
                    if (!carrier.IsActive)
                        continue;
                }

                // A carrier is recorded only if it passes the filters above. With a carrier filter
                // set, every other carrier's existing node stays false and is removed below.
                if (validCarriers.Contains(carrier.Identity))
                {
                    validCarriers[carrier.Identity] = true;
                }
                else
                {
                    validCarriers[carrier.Identity] = carrier; // update here.
                }
            }

            ArrayList deleteCarrierNodes = new ArrayList();

            // In this second pass over the same list, only entries still holding a Carrier object
            // get new nodes, so carriers that already had nodes are not duplicated. New nodes are
            // appended after the kept ones, in list order.
            foreach (Carrier carrier in carriers.Carriers.AllActive)
            {
                object value = validCarriers[carrier.Identity];
                if (value != null && value is Carrier)
                {
                    UltraTreeNode carrierNode = new UltraTreeNode();
                    carrierNode.Key = "Carrier/" + ((Carrier)value).Identity.ToString();
                    carrierNode.Text = ((Carrier)value).ToString();
                    // The lock flag is stored in the node's DataKey. Only the carrier whose QuavonixId
                    // equals the store's channel can be locked, and only when the service reported
                    // a lock.
                    carrierNode.DataKey = isLocked && carrier.QuavonixId == carrierChannel;

                    rootCarrierNode.Nodes.Add(carrierNode);

                    createDummyNode(carrierNode);

                }
            }

            // Entries still false had a node but were not listed or passed the filters this time.
            // Their nodes are collected first and then removed together inside one BeginUpdate
            // block.
            foreach (DictionaryEntry entry in validCarriers)
            {
                if (entry.Value is bool)
                {
                    if ((bool)entry.Value == false)
                    {
                        UltraTreeNode node = ultraTree.GetNodeByKey(string.Format("Carrier/{0}", entry.Key));
                        if (node != null)
                        {
                            deleteCarrierNodes.Add(node);
                        }
                    }
                }
            }


            if (deleteCarrierNodes.Count > 0)
            {
                try
                {
                    ultraTree.BeginUpdate();

                    foreach (UltraTreeNode deleteCarrierNode in deleteCarrierNodes)
                    {
                        rootCarrierNode.Nodes.Remove(deleteCarrierNode);
                    }
                }
                finally
                {
                    ultraTree.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Example: carrier key "Carrier/5" gives the placeholder key "Carrier/5/MoreGroups/5". The
        /// carrier's null Tag makes its first expansion send BeginLoadGroups. The "More" in the key
        /// is what beforeExpand_Plans looks for when it clears a lone placeholder.
        /// </summary>
        private void CreateDummyServicePlanNode(UltraTreeNode carrierNode)
        {
            string[] obj = carrierNode.Key.Split(new char[] { '/' });

            UltraTreeNode dummyNode = new UltraTreeNode();
            dummyNode.Key = carrierNode.Key + "/" + "MoreGroups" + "/" + obj.GetValue(1);
            dummyNode.Text = GetLocalizedString("treeNode_DummyGroups");

            carrierNode.Nodes.Add(dummyNode);

        }

        /// <summary>
        /// Example: "Carrier/5" gives "Carrier/5/MoreOptions/5". "MoreOptions" does not contain
        /// "POption", so beforeExpand_Option never mistakes the placeholder for an option node.
        /// </summary>
        private void CreateDummyServicePlanOptionNode(UltraTreeNode carrierNode)
        {
            string[] obj = carrierNode.Key.Split(new char[] { '/' });

            UltraTreeNode dummyNode = new UltraTreeNode();
            dummyNode.Key = carrierNode.Key + "/" + "MoreOptions" + "/" + obj.GetValue(1);
            dummyNode.Text = GetLocalizedString("treeNode_DummyOptions");

            carrierNode.Nodes.Add(dummyNode);

        }
        /// <summary>
        /// Subscribes to carrier changes and then runs the first carrier fill.
        /// AllowOnlyActiveItems, and the carrier filter from SetSelectPlanMode, must be set before
        /// this runs to affect that fill.
        /// </summary>
        private void ServicePlanManager_Load(object sender, EventArgs e)
        {
            if (AllowOnlyActiveItems)
            {
                chkActiveGroupsOnly.Checked = true;
                chkActiveGroupsOnly.Enabled = false;
                chbActivePlansOnly.Checked = true;
                chbActivePlansOnly.Enabled = false;
            }

            BeginWork();

            try
            {
                ultraTree.BeginUpdate();
                ultraTreeOptions.BeginUpdate();

                RefreshCarriers(true);
            }
            finally
            {
                ultraTreeOptions.EndUpdate();
                ultraTree.EndUpdate();

            }

        }

        private delegate void beforeExpandNodeDelegate(
            UltraTreeNode expandNode
            );

        /// <summary>
        /// Runs after BeforeExpand has returned (see ultraTree_BeforeExpand). A null Tag means the
        /// node's children were never loaded. The root is excluded because its carriers come from
        /// RefreshCarriers, not from a request.
        /// </summary>
        private void beforeExpand_Plans(UltraTreeNode expandNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                if (expandNode.Tag == null && expandNode != this.ultraTree.Nodes[0])
                {
                    // The checks run from the deepest level up, because keys include every
                    // ancestor. "Carrier/5/Group/12/Plan/7" also contains "Group" and "Carrier",
                    // and "Carrier/5/Group/12" contains "Carrier". Plans have no children to load.
                    if (expandNode.Key.IndexOf("Plan") != (-1))
                    {
                        return;
                    }

                    if (expandNode.Key.IndexOf("Group") != (-1))
                    {
                        BeginLoadPlans(expandNode);
                        return;
                    }

                    if (expandNode.Key.IndexOf("Carrier") != (-1))
                    {
                        BeginLoadGroups(expandNode);
                        return;
                    }

                }
                else
                {
                    // A loaded node can be left with a lone "More" placeholder, for example when a
                    // rebuild found no rows while the node was collapsed. That placeholder is
                    // removed here, so the node expands to nothing.
                    if (expandNode.Nodes.Count == 1 && expandNode.Nodes[0].Key.IndexOf("More") != -1)
                    {
                        expandNode.Nodes.Clear();
                    }
                }
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }

        }

        /// <summary>
        /// The load is queued with BeginInvoke, so it runs on the UI thread after this event has
        /// finished instead of changing the node's children inside it. The expansion itself is not
        /// cancelled.
        /// </summary>
        private void ultraTree_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            this.BeginInvoke(new beforeExpandNodeDelegate(this.beforeExpand_Plans), new object[] { e.TreeNode });
        }

        /// <summary>
        /// Uses the same routing as beforeExpand_Plans for the options tree, with "POption" as the
        /// deepest level.
        /// </summary>
        private void beforeExpand_Option(UltraTreeNode expandNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                // A child keyed "**" plus the node's own index is removed first, whether or not
                // the node was loaded.
                int index = expandNode.Nodes.IndexOf("**" + expandNode.Index.ToString());
                if (index > -1)
                {
                    expandNode.Nodes.RemoveAt(index);
                }

                if (expandNode.Tag == null && expandNode != this.ultraTreeOptions.Nodes[0])
                {
                    if (expandNode.Key.IndexOf("POption") != (-1))
                    {
                        return;
                    }

                    if (expandNode.Key.IndexOf("Group") != (-1))
                    {
                        BeginLoadOptions(expandNode);
                        return;
                    }

                    if (expandNode.Key.IndexOf("Carrier") != (-1))
                    {
                        BeginLoadOptionGroups(expandNode);
                        return;
                    }

                }
                else
                {
                    if (expandNode.Nodes.Count == 1 && expandNode.Nodes[0].Key.IndexOf("More") != -1)
                    {
                        expandNode.Nodes.Clear();
                    }
                }
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }

        }

        private void ultraTreeOptions_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            this.BeginInvoke(new beforeExpandNodeDelegate(this.beforeExpand_Option), new object[] { e.TreeNode });
        }


        /// <summary>
        /// Sets oNodeExtanding now and again in the callback. Example: key "Carrier/5" gives obj[1]
        /// = "5" and the filter " CarrierID = 5". The request asks for every plan group of that
        /// carrier, and onResponseLoadGroup replaces that carrier's rows and rebuilds the node.
        /// Convert.ToInt32 makes a non-numeric segment throw here, before anything is sent.
        /// </summary>
        public void BeginLoadGroups(UltraTreeNode oNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNodeExtanding = oNode;
                string[] obj = oNode.Key.Split(new char[] { '/' });


                SelectMessage sMsg = new SelectMessage("ps_ServicePlanGroups");

                sMsg.Where = " CarrierID = " + Convert.ToInt32(obj.GetValue(1)).ToString();

                base.SendRequest(new onResponseFunctionPointer(delegate (string r) { oNodeExtanding = oNode; this.onResponseLoadGroup(r); }),
                    sMsg.ToString());
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }
        }

        /// <summary>
        /// Same as BeginLoadGroups for ps_ServicePlanOptionGroups. The response goes to
        /// onResponseLoadOptionGroup for the same node.
        /// </summary>
        public void BeginLoadOptionGroups(UltraTreeNode oNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNodeExtanding = oNode;
                string[] obj = oNode.Key.Split(new char[] { '/' });


                SelectMessage sMsg = new SelectMessage("ps_ServicePlanOptionGroups");

                sMsg.Where = " CarrierID = " + Convert.ToInt32(obj.GetValue(1)).ToString();

                base.SendRequest(new onResponseFunctionPointer(delegate (string r) { oNodeExtanding = oNode; this.onResponseLoadOptionGroup(r); }),
                    sMsg.ToString());
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }
        }

        /// <summary>
        /// Called on a group node, but the filter uses obj[1], the carrier id. For
        /// "Carrier/5/Group/12" the request asks for every option with CarrierID = 5.
        /// onResponseLoadOption clears only GroupID 12 before merging, and RebuildOptionGroupNode
        /// shows only that group's rows.
        /// </summary>
        public void BeginLoadOptions(UltraTreeNode oNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNodeExtanding = oNode;
                string[] obj = oNode.Key.Split(new char[] { '/' });


                SelectMessage sMsg = new SelectMessage("ps_ServicePlanOptions");

                sMsg.Where = " CarrierID = " + Convert.ToInt32(obj.GetValue(1)).ToString();

                base.SendRequest(new onResponseFunctionPointer(delegate (string r) { oNodeExtanding = oNode; this.onResponseLoadOption(r); }),
                    sMsg.ToString());
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }

        }

        /// <summary>
        /// Null becomes DBNull.Value, so the stored-procedure parameter is sent as a database null.
        /// An empty string is sent as it is.
        /// </summary>
        private object SelectedProductSerial
        {
            get
            {
                if (_productSerial == null)
                    return DBNull.Value;
                return _productSerial;
            }
            set { _productSerial = value; }
        }

        /// <summary>
        /// Unlike the serial, an empty string is treated like null here. Both "" and null go out as
        /// DBNull.
        /// </summary>
        private object SelectedProductModelName
        {
            get
            {
                if (_productModelName == null || _productModelName.ToString() == string.Empty)
                    return DBNull.Value;
                return _productModelName;
            }
            set { _productModelName = value; }
        }

        /// <summary>
        /// Only a string, DBNull or null is accepted. Any other type throws ArgumentException
        /// before the field changes.
        /// </summary>
        public void SetSelectedProductModelName(object productModelName)
        {
            if (productModelName != null && productModelName != DBNull.Value && productModelName.GetType() != typeof(string))
                throw new ArgumentException("value must be of type String or DBNull or null", "productModelName");
            SelectedProductModelName = productModelName;
        }

        public void SetSelectedProductSerial(object productSerial)
        {
            if (productSerial != null && productSerial != DBNull.Value && productSerial.GetType() != typeof(string))
                throw new ArgumentException("value must be of type String or DBNull or null", "productSerial");
            SelectedProductSerial = productSerial;
        }

        /// <summary>
        /// Example: group key "Carrier/5/Group/12" gives obj[3] = 12 as ServicePlanGroupID. Apart
        /// from group expansion, this also runs when a plan editor closes
        /// (ServicePlanWindowClosing) and on Refresh of a group.
        /// </summary>
        public void BeginLoadPlans(UltraTreeNode oNode)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNodeExtanding = oNode;
                string[] obj = oNode.Key.Split(new char[] { '/' });


                RequestMessage procMessage;

                procMessage = new RequestMessage("sp_execute", "dbo.sp_GetAllowServicePlan");

                procMessage.addParameter("ServicePlanGroupID", Convert.ToInt32(obj.GetValue(3)));

                // Both product values are sent with every plan load. Changing them affects only
                // groups loaded afterwards, because loaded groups are not reloaded.
                procMessage.addParameter("SelectedProductSerial", SelectedProductSerial);
                procMessage.addParameter("SelectedProductModelName", SelectedProductModelName);

                procMessage.addParameter("RETURN_TABLE", "ps_ServicePlans");

                base.SendRequest(new onResponseFunctionPointer(delegate (string r) { oNodeExtanding = oNode; this.onResponseLoadPlans(r); }), procMessage.ToString());
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();
            }

        }

        /// <summary>
        /// Drops the carrier's cached groups, merges the response, marks locks from the
        /// restrictions service, and then rebuilds the node. The data steps and the rebuild are in
        /// separate try blocks. A failure while merging or fetching locks is logged, and the node
        /// is still rebuilt from whatever the dataset holds and still Tagged "Loaded".
        /// </summary>
        public void onResponseLoadGroup(string response)
        {
            if (TryResponse(response))
            {


                try
                {
                    string[] obj = oNodeExtanding.Key.Split(new char[] { '/' });
                    DataView dv = new DataView(dataset.ps_ServicePlanGroups);
                    // oNodeExtanding was just set back to the requesting node by this request's
                    // callback, so obj[1] is that node's carrier id.
                    dv.RowFilter = " CarrierID= " + obj.GetValue(1).ToString();


                    #region Delete All Rows

                    // Deleted rows leave the view, so the loop runs backwards to keep each index
                    // valid. AcceptChanges then drops them from the table, so the merge below adds
                    // fresh rows rather than meeting rows that are still pending deletion.
                    for (int i = dv.Count - 1; i >= 0; i--)
                    {
                        dv[i].Delete();
                    }
                    dataset.ps_ServicePlanGroups.AcceptChanges();

                    #endregion

                    // rMsg.Data carries the rows as XML. They are read into a scratch DataSet,
                    // which is disposed after being merged by column type into the shared dataset.
                    ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(rMsg.Data));
                        // Constraints are switched off before the merge and are not switched back
                        // on in this form. Later merges and edits on the dataset therefore also
                        // run with constraints off.
                        dataset.EnforceConstraints = false;
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }

                    // Every group in the table with a non-blank quavonixID is sent, not only this
                    // carrier's, so earlier carriers' groups are asked about again.
                    List<string> groupIds = new List<string>();

                    foreach (DataRow row in dataset.ps_ServicePlanGroups.Rows)
                    {
                        if (!string.IsNullOrWhiteSpace(row["quavonixID"].ToString()))
                            groupIds.Add(row["quavonixID"].ToString());
                    }

                    // The call is made even when groupIds is empty, which happens when no row has
                    // a quavonixID.
                    var result = _svcClient.ServiceOperation(c => c.MasterDataServicePlanGroupRestrictionsDetails(groupIds, _olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Config.CRRN));

                    if (result != null)
                    {
                        // Only entries whose access level equals AccessLevelLock are applied.
                        // Other rows keep whatever Locked value they already have, which is DBNull
                        // for a freshly merged row and reads as unlocked.
                        var existing = result.ItemsAccessLevel.Where(i => i.AccessLevel.AccessLevelId == AccessLevelLock);
                        foreach (var group1 in existing)
                        {
                            // Reference is matched against the quavonixID column, and the first
                            // matching row gets Locked = true.
                            var row = dataset.ps_ServicePlanGroups.Select("quavonixID='" + group1.Reference + "'")?[0];

                            if (row != null)
                                row[Locked] = true;
                        }
                    }

                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }

                try
                {
                    RebuildGroupCarrierNode(oNodeExtanding);
                    oNodeExtanding.Tag = "Loaded";
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as onResponseLoadGroup, using option groups and the option-group
        /// restrictions call.
        /// </summary>
        public void onResponseLoadOptionGroup(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    string[] obj = oNodeExtanding.Key.Split(new char[] { '/' });
                    DataView dv = new DataView(dataset.ps_ServicePlanOptionGroups);
                    dv.RowFilter = " CarrierID= " + obj.GetValue(1).ToString();


                    #region Delete All Rows

                    for (int i = dv.Count - 1; i >= 0; i--)
                    {
                        dv[i].Delete();
                    }
                    dataset.ps_ServicePlanOptionGroups.AcceptChanges();

                    #endregion

                    ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(rMsg.Data));
                        dataset.EnforceConstraints = false;
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }

                    List<string> groupIds = new List<string>();

                    foreach (DataRow row in dataset.ps_ServicePlanOptionGroups.Rows)
                    {
                        if (!string.IsNullOrWhiteSpace(row["quavonixID"].ToString()))
                            groupIds.Add(row["quavonixID"].ToString());
                    }

                    var result = _svcClient.ServiceOperation(c => c.MasterDataServicePlanOptionGroupRestrictionsDetails(groupIds, _olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Config.CRRN));

                    if (result != null)
                    {
                        var existing = result.ItemsAccessLevel.Where(i => i.AccessLevel.AccessLevelId == AccessLevelLock);
                        foreach (var group1 in existing)
                        {
                            var row = dataset.ps_ServicePlanOptionGroups.Select("quavonixID='" + group1.Reference + "'")?[0];

                            if (row != null)
                                row[Locked] = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }

                try
                {
                    RebuildOptionGroupCarrierNode(oNodeExtanding);
                    oNodeExtanding.Tag = "Loaded";
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }


            }
        }

        /// <summary>
        /// Clears this group's options (GroupID from obj[3]) before merging, then rebuilds the
        /// group node. There is no restrictions call: an option's lock comes from its group node's
        /// DataKey in RebuildOptionGroupNode.
        /// </summary>
        public void onResponseLoadOption(string response)
        {
            if (TryResponse(response))
            {

                try
                {
                    string[] obj = oNodeExtanding.Key.Split(new char[] { '/' });
                    DataView dv = new DataView(dataset.ps_ServicePlanOptions);
                    dv.RowFilter = " GroupID= " + obj.GetValue(3).ToString();


                    #region Delete All Rows

                    for (int i = dv.Count - 1; i >= 0; i--)
                    {
                        dv[i].Delete();
                    }
                    dataset.ps_ServicePlanOptions.AcceptChanges();

                    #endregion

                    ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(rMsg.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }

                try
                {
                    RebuildOptionGroupNode(oNodeExtanding);
                    oNodeExtanding.Tag = "Loaded";
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }


            }
        }

        /// <summary>
        /// Unlike the group handlers, the rebuild and the "Loaded" Tag sit in the same try as the
        /// merge. If the response cannot be read or merged, the node keeps its old children and its
        /// old Tag, so a never-loaded group asks again on the next expansion.
        /// </summary>
        public void onResponseLoadPlans(string response)
        {
            if (TryResponse(response))
            {

                try
                {
                    string[] obj = oNodeExtanding.Key.Split(new char[] { '/' });
                    DataView dv = new DataView(dataset.ps_ServicePlans);
                    dv.RowFilter = " GroupID= " + obj.GetValue(3).ToString();


                    #region Delete All Rows

                    for (int i = dv.Count - 1; i >= 0; i--)
                    {
                        dv[i].Delete();
                    }
                    dataset.ps_ServicePlans.AcceptChanges();

                    #endregion

                    ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(rMsg.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }


                    RebuildPlansGroupNode(oNodeExtanding);

                    oNodeExtanding.Tag = "Loaded";
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }


            }
        }

        /// <summary>
        /// Rebuilds a group's plan children from dataset.ps_ServicePlans alone, without a request,
        /// so the active-only box and paste can call it at any time. Rows are filtered by GroupID
        /// from obj[3], plus Active='Y' when chbActivePlansOnly is checked, and sorted by
        /// ServicePlanName.
        /// </summary>
        private void RebuildPlansGroupNode(UltraTreeNode oNode)
        {

            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNode.Nodes.Clear();
                string[] obj = oNode.Key.Split(new char[] { '/' });
                DateTime sysdate = DateTime.Now.Date;

                DataView dv = new DataView(dataset.ps_ServicePlans);
                dv.RowFilter = " GroupID= " + obj.GetValue(3).ToString();
                dv.Sort = "ServicePlanName";
                if (chbActivePlansOnly.Checked) dv.RowFilter += " and Active='Y'";
                foreach (DataRowView row in dv)
                {
                    // When IsOnlyAvailable is set, plans the business layer reports as unavailable
                    // for the current store are skipped. The (int) cast needs the ID cell to hold
                    // an int.
                    if (IsOnlyAvailable && !MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.IsServicePlanAvailable(ApplicationClient.GetCurrentStoreIdentity(), (int)row["ID"]))
                    {
                        continue;
                    }

                    UltraTreeNode node = new UltraTreeNode();
                    // Example: plan 7 in group 12 of carrier 5 gets the key
                    // "Carrier/5/Group/12/Plan/7", where index 5 is the plan id read by edit,
                    // copy, delete and select.
                    node.Key = oNode.Key + "/" + "Plan" + "/" + Convert.ToInt32(row["ID"]);
                    string transactionFee = "";
                    if (!(row["MonthlyFee"] is DBNull))
                    {
                        // The "C" format follows the current culture. Under a US culture a fee of
                        // 39.99 gives "( $39.99 )", so the text reads "Name( $39.99 )". A DBNull
                        // fee adds nothing.
                        transactionFee = String.Format("( {0} )", Convert.ToDecimal(row["MonthlyFee"]).ToString("C"));
                    }
                    node.Text = Convert.ToString(row["ServicePlanName"]) + transactionFee;

                    // A plan counts as locked when its group node's DataKey is true, because plan
                    // nodes never get a DataKey of their own. A locked plan turns gray and gets no
                    // date color. Otherwise a plan with both dates set is colored by GetDateColor
                    // against today's date, and a plan missing either date keeps the level color.
                    if (GetIsLocked(oNode.DataKey))
                    {
                        node.Text += " [" + Locked + "]";
                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Gray;
                    }
                    else if (row["StartDate"].GetType() != typeof(DBNull) && row["EndDate"].GetType() != typeof(DBNull))
                    {

                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = Framework.AppColors.GetDateColor(sysdate, row["StartDate"], row["EndDate"]);
                    }

                    #region UnActive

                    // Active plans show image 1. Only "N" removes the image, so any other Active
                    // value is drawn as active.
                    if (row["Active"].ToString() == "N")
                    {
                        node.Override.NodeAppearance.Image = null;
                    }
                    else
                    {
                        node.Override.NodeAppearance.Image = 1;

                    }

                    #endregion

                    oNode.Nodes.Add(node);

                }

                // An empty, collapsed group gets a blank child, so it keeps an expand indicator
                // and can be opened again.
                if (oNode.Nodes.Count == 0 && !oNode.Expanded)
                {
                    oNode.Nodes.Add(new UltraTreeNode());
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Rebuilds a carrier's group children from dataset.ps_ServicePlanGroups, with
        /// chkActiveGroupsOnly applied and sorted by GroupName. Clearing drops every loaded plan
        /// beneath the carrier. Each new group gets a "MorePlans" placeholder and a null Tag, so
        /// its plans are requested again on the next expansion.
        /// </summary>
        private void RebuildGroupCarrierNode(UltraTreeNode oNode)
        {

            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNode.Nodes.Clear();
                string[] obj = oNode.Key.Split(new char[] { '/' });


                DataView dv = new DataView(dataset.ps_ServicePlanGroups);
                dv.RowFilter = " CarrierID= " + obj.GetValue(1).ToString();
                dv.Sort = "GroupName";
                if (chkActiveGroupsOnly.Checked) dv.RowFilter += " and Active='Y'";
                foreach (DataRowView row in dv)
                {
                    UltraTreeNode node = new UltraTreeNode();
                    node.Key = oNode.Key + "/" + "Group" + "/" + row["id"]?.ToString();
                    // The row's Locked flag moves into DataKey, where contextMenu_Popup and
                    // RebuildPlansGroupNode read it. GetIsLocked returns a plain bool, so the cast
                    // below cannot fail.
                    node.DataKey = GetIsLocked(row.Row);
                    node.Text = Convert.ToString(row["GroupName"]);
                    if ((bool)node.DataKey)
                    {
                        node.Text += " [" + Locked + "]";
                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Gray;
                    }
                    node.Tag = null;

                    UltraTreeNode dummy = new UltraTreeNode();
                    // Example: group 12 under carrier 5 gets the key "Carrier/5/Group/12" and the
                    // placeholder "Carrier/5/Group/12/MorePlans/12".
                    dummy.Key = node.Key + "/" + "MorePlans" + "/" + row["id"]?.ToString();
                    dummy.Text = "Plans ...";

                    oNode.Nodes.Add(node);
                    oNode.Nodes[node.Key].Nodes.Add(dummy);
                }

                // With no groups and the node collapsed, a "MoreGroup" placeholder keeps the node
                // expandable. Once the node is Loaded, beforeExpand_Plans removes it by the "More"
                // in its key.
                if (oNode.Nodes.Count == 0 && !oNode.Expanded)
                {
                    UltraTreeNode dummy = new UltraTreeNode();
                    dummy.Key = oNode.Key + "/" + "MoreGroup" + "/" + obj.GetValue(1).ToString();
                    dummy.Text = "Groups ...";

                    oNode.Nodes.Add(dummy);
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Returns true only when the Locked cell holds bool true. DBNull, the value for rows never
        /// marked, reads as false, and a null row gives false through the null-conditional. The
        /// row's table must have the Locked column, which the constructor adds.
        /// </summary>
        private static bool GetIsLocked(DataRow row)
        {
            return row?[Locked] is bool && (bool)row[Locked];
        }

        /// <summary>
        /// Only carrier and group nodes get a bool DataKey. For any other node, or for null, this
        /// returns false.
        /// </summary>
        private static bool GetIsLocked(object o)
        {
            return o is bool && (bool)o;
        }

        /// <summary>
        /// Follows the RebuildGroupCarrierNode pattern for option groups, with "MoreOptions"
        /// placeholders. It reads chkActiveGroupsOnly, the box on the plan tab, because the options
        /// tab has only chkActiveOptions.
        /// </summary>
        private void RebuildOptionGroupCarrierNode(UltraTreeNode oNode)
        {

            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNode.Nodes.Clear();
                string[] obj = oNode.Key.Split(new char[] { '/' });


                DataView dv = new DataView(dataset.ps_ServicePlanOptionGroups);
                dv.RowFilter = " CarrierID= " + obj.GetValue(1).ToString();
                dv.Sort = "GroupName";
                if (chkActiveGroupsOnly.Checked) dv.RowFilter += " and Active='Y'";
                foreach (DataRowView r in dv)
                {
                    UltraTreeNode node = new UltraTreeNode();
                    node.Key = oNode.Key + "/" + "Group" + "/" + r["id"]?.ToString();
                    node.DataKey = GetIsLocked(r.Row);
                    node.Text = Convert.ToString(r["GroupName"]);
                    node.Tag = null;


                    if ((bool)node.DataKey)
                    {
                        node.Text += " [" + Locked + "]";
                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Gray;
                    }

                    UltraTreeNode dummy = new UltraTreeNode();
                    dummy.Key = node.Key + "/" + "MoreOptions" + "/" + r["id"]?.ToString();
                    dummy.Text = "Options ...";

                    oNode.Nodes.Add(node);
                    oNode.Nodes[node.Key].Nodes.Add(dummy);
                }

                if (oNode.Nodes.Count == 0 && !oNode.Expanded)
                {
                    UltraTreeNode dummy = new UltraTreeNode();
                    dummy.Key = oNode.Key + "/" + "MoreGroup" + "/" + obj.GetValue(1).ToString();
                    dummy.Text = "Groups ...";

                    oNode.Nodes.Add(dummy);
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Works like RebuildPlansGroupNode for options. It filters by GroupID and
        /// chkActiveOptions, sorts by ShortName, skips unavailable options when IsOnlyAvailable is
        /// set, and colors by EffectiveStartDate and EffectiveEndDate.
        /// </summary>
        private void RebuildOptionGroupNode(UltraTreeNode oNode)
        {

            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                oNode.Nodes.Clear();
                string[] obj = oNode.Key.Split(new char[] { '/' });
                DateTime sysdate = DateTime.Now.Date;

                DataView dv = new DataView(dataset.ps_ServicePlanOptions);
                dv.RowFilter = " GroupID= " + obj.GetValue(3).ToString();
                dv.Sort = "ShortName";
                if (chkActiveOptions.Checked) dv.RowFilter += " and Active='Y'";
                foreach (DataRowView row in dv)
                {
                    if (IsOnlyAvailable && !MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.IsServicePlanOptionAvailable(ApplicationClient.GetCurrentStoreIdentity(), (int)row["ID"]))
                    {
                        continue;
                    }

                    UltraTreeNode node = new UltraTreeNode();
                    node.Key = oNode.Key + "/" + "POption" + "/" + Convert.ToInt32(row["ID"]);
                    string transactionFee = "";
                    if (!(row["MonthlyFee"] is DBNull))
                    {
                        transactionFee = String.Format("( {0} )", Convert.ToDecimal(row["MonthlyFee"]).ToString("C"));
                    }
                    // A bool in the first ww_DBInfo row picks FullName instead of ShortName as the
                    // node text. The sort stays on ShortName either way.
                    if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
                    {
                        node.Text = Convert.ToString(row["FullName"]) + transactionFee;
                    }
                    else
                    {
                        node.Text = Convert.ToString(row["ShortName"]) + transactionFee;
                    }
                    #region UnActive

                    if (row["Active"].ToString() == "N")
                    {
                        node.Override.NodeAppearance.Image = null;
                    }
                    else
                    {
                        node.Override.NodeAppearance.Image = 1;

                    }

                    #endregion

                    // The lock comes from the group node's DataKey, exactly as for plans. The
                    // image is set above, independent of the lock.
                    if (GetIsLocked(oNode.DataKey))
                    {
                        node.Text += " [" + Locked + "]";
                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Gray;
                    }
                    else if (row["EffectiveStartDate"].GetType() != typeof(DBNull) && row["EffectiveEndDate"].GetType() != typeof(DBNull))
                    {


                        node.Override.SelectedNodeAppearance.ForeColor = node.Override.NodeAppearance.ForeColor = Framework.AppColors.GetDateColor(sysdate, row["EffectiveStartDate"], row["EffectiveEndDate"]);
                    }
                    oNode.Nodes.Add(node);
                }

                if (oNode.Nodes.Count == 0 && !oNode.Expanded)
                {
                    oNode.Nodes.Add(new UltraTreeNode());
                }
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Sets each item's visibility, text and Tag from the current tab's selected node. The
        /// click handlers compare that Tag, so a click acts on what was selected when the menu
        /// opened. The level checks are separate ifs, not else-ifs: a plan key also contains
        /// "Carrier" and "Group", so for a plan all three blocks run and the plan block's settings
        /// win. Permissions are checked once at the end, over the pairs registered here.
        /// </summary>
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            this.sfpManager.Clear();

            // Add, Modify, Delete, Copy and Paste start hidden. Refresh is not reset here, so each
            // level block sets it itself.
            this.menuItemAdd.Visible = false;
            this.menuItemModify.Visible = false;
            this.menuItemDelete.Visible = false;
            this.menuItemCopy.Visible = false;
            this.menuItemPaste.Visible = false;
            if (this.tbc.SelectedIndex == 0)
            {
                if (this.ultraTree.SelectedNodes.Count == 0)
                {
                    return;
                }

                // A carrier locked by the channel restrictions hides Add New Group. Refresh stays
                // available either way.
                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    this.menuItemAdd.Visible = !GetIsLocked(this.ultraTree.SelectedNodes[0].DataKey);
                    this.menuItemRefresh.Visible = true;

                    this.menuItemRefresh.Text = GetLocalizedString("menuItemRefresh_Refresh");
                    this.menuItemAdd.Text = GetLocalizedString("menuItemAdd_AddNewGrp");
                    this.menuItemAdd.Tag = "Add New Group";

                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlanGroup), this.menuItemAdd, false, true);
                }

                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    // A locked group hides Add, Paste, Modify and Delete. An unlocked group under
                    // a locked carrier shows everything except Delete.
                    if (GetIsLocked(this.ultraTree.SelectedNodes[0].DataKey))
                    {
                        this.menuItemAdd.Visible = this.menuItemPaste.Visible = this.menuItemModify.Visible = this.menuItemDelete.Visible = false;
                    }
                    else
                    {
                        this.menuItemAdd.Visible = this.menuItemModify.Visible = this.menuItemPaste.Visible = true;
                        this.menuItemDelete.Visible = !GetIsLocked(this.ultraTree.SelectedNodes[0].Parent.DataKey);

                    }

                    this.menuItemRefresh.Visible = true;
                    this.menuItemAdd.Text = GetLocalizedString("menuItemAdd_AddNewPlan");
                    this.menuItemModify.Text = GetLocalizedString("menuItemModify_ModifyGroup");
                    this.menuItemDelete.Text = GetLocalizedString("menuItemDelete_DeleteGroup");
                    this.menuItemPaste.Text = GetLocalizedString("menuItemPaste_Paste");

                    this.menuItemAdd.Tag = "Add New Plan";
                    this.menuItemModify.Tag = "Modify This Group";
                    this.menuItemDelete.Tag = "Delete This Group";
                    this.menuItemPaste.Tag = "Paste";

                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlan), this.menuItemAdd, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlan), this.menuItemPaste, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureModifyServicePlanGroup), this.menuItemModify, false, false);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureDelServicePlanGroup), this.menuItemDelete, false, true);

                    // Paste shows only after a plan has been copied, because vCopyPlanID stays -1
                    // until menuItemCopy_Click sets it.
                    if (vCopyPlanID == (-1))
                    {
                        this.menuItemPaste.Visible = false;
                    }
                }


                // A plan under a locked group can still open Modify, relabeled as View, but cannot
                // be added or deleted. Add keeps the "Add New Plan" Tag from the group block, so
                // Add on a plan creates a new plan in that plan's group.
                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("Plan") != (-1))
                {
                    if (GetIsLocked(ultraTree.SelectedNodes[0].Parent.DataKey))
                    {
                        this.menuItemAdd.Visible = this.menuItemDelete.Visible = false;
                        this.menuItemModify.Text = GetLocalizedString("menuItemModify_ViewPlan");
                    }
                    else
                    {
                        this.menuItemAdd.Visible = this.menuItemDelete.Visible = true;
                        this.menuItemModify.Text = GetLocalizedString("menuItemModify_ModifyPlan");
                    }

                    this.menuItemModify.Visible = true;
                    this.menuItemCopy.Visible = true;
                    this.menuItemPaste.Visible = false;
                    this.menuItemRefresh.Visible = false;

                    this.menuItemDelete.Text = GetLocalizedString("menuItemDelete_DeletePlan");
                    this.menuItemCopy.Text = GetLocalizedString("menuItemCopy_Copy");

                    this.menuItemModify.Tag = "Modify This Plan";
                    this.menuItemDelete.Tag = "Delete This Plan";
                    this.menuItemCopy.Tag = "Copy";

                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureModifyServicePlan), this.menuItemModify, false, false);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureDelServicePlan), this.menuItemDelete, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlan), this.menuItemCopy, false, true);

                }
            }
            else
            {
                // Mirrors the plan branch with option texts, option signatures, iCopyOptionID and
                // "POption" as the item segment.
                if (this.ultraTreeOptions.SelectedNodes.Count == 0)
                {
                    return;
                }

                if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    this.menuItemAdd.Visible = !GetIsLocked(this.ultraTreeOptions.SelectedNodes[0].DataKey);
                    this.menuItemRefresh.Visible = true;

                    this.menuItemRefresh.Text = GetLocalizedString("menuItemRefresh_Refresh");
                    this.menuItemAdd.Text = GetLocalizedString("menuItemAdd_AddNewGrp");
                    this.menuItemAdd.Tag = "Add New Group";

                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlanGroup), this.menuItemAdd, false, true);
                }

                if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    if (GetIsLocked(this.ultraTreeOptions.SelectedNodes[0].DataKey))
                    {
                        this.menuItemAdd.Visible = this.menuItemPaste.Visible = this.menuItemModify.Visible = this.menuItemDelete.Visible = false;
                    }
                    else
                    {
                        this.menuItemAdd.Visible = this.menuItemModify.Visible = this.menuItemPaste.Visible = true;
                        this.menuItemDelete.Visible = !GetIsLocked(this.ultraTreeOptions.SelectedNodes[0].Parent.DataKey);

                    }

                    this.menuItemRefresh.Visible = true;
                    this.menuItemAdd.Text = GetLocalizedString("menuItemAdd_AddNewOption");
                    this.menuItemModify.Text = GetLocalizedString("menuItemModify_ModifyGroup");
                    this.menuItemDelete.Text = GetLocalizedString("menuItemDelete_DeleteGroup");
                    this.menuItemPaste.Text = GetLocalizedString("menuItemPaste_Paste");

                    this.menuItemAdd.Tag = "Add New Option";
                    this.menuItemModify.Tag = "Modify This Group";
                    this.menuItemDelete.Tag = "Delete This Group";
                    this.menuItemPaste.Tag = "Paste";



                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlanOption), this.menuItemAdd, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlanOption), this.menuItemPaste, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureModifyServicePlanGroup), this.menuItemModify, false, false);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureDelServicePlanGroup), this.menuItemDelete, false, true);

                    if (iCopyOptionID == (-1))
                    {
                        this.menuItemPaste.Visible = false;
                    }
                }


                if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("POption") != (-1))
                {
                    if (GetIsLocked(this.ultraTreeOptions.SelectedNodes[0].Parent.DataKey))
                    {
                        this.menuItemAdd.Visible = this.menuItemDelete.Visible = false;
                        this.menuItemModify.Text = GetLocalizedString("menuItemModify_ViewOption");
                    }
                    else
                    {
                        this.menuItemAdd.Visible = this.menuItemDelete.Visible = true;
                        this.menuItemModify.Text = GetLocalizedString("menuItemModify_EditViewOption");
                    }

                    this.menuItemModify.Visible = true;
                    this.menuItemCopy.Visible = true;
                    this.menuItemPaste.Visible = false;
                    this.menuItemRefresh.Visible = false;

                    this.menuItemDelete.Text = GetLocalizedString("menuItemDelete_DeleteOption");
                    this.menuItemCopy.Text = GetLocalizedString("menuItemCopy_Copy");


                    this.menuItemModify.Tag = "Edit/View This Option";
                    this.menuItemDelete.Tag = "Delete This Option";
                    this.menuItemCopy.Tag = "Copy";

                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureModifyServicePlanOption), this.menuItemModify, false, false);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureDelServicePlanOption), this.menuItemDelete, false, true);
                    this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(SignatureAddServicePlanOption), this.menuItemCopy, false, true);

                }

            }
            // Runs after every path that registered items. An empty selection returns earlier and
            // never reaches this check.
            this.sfpManager.CheckManagedItemsPermissions();

        }

        /// <summary>
        /// Searches only the group level of the plan tree and compares the numeric last Key
        /// segment. Only keys with a Group segment are compared, so a carrier's placeholder, whose
        /// key also ends in the carrier id, is never matched.
        /// </summary>
        private UltraTreeNode FindServicePlanGroupNode(int groupID)
        {
            // Example: for groupID 12, "Carrier/5/Group/12" matches, while
            // "Carrier/12/MoreGroups/12" has the same last segment but no "/Group/".
            foreach (UltraTreeNode rootNode in this.ultraTree.Nodes)
            {
                foreach (UltraTreeNode carrierNode in rootNode.Nodes)
                {
                    foreach (UltraTreeNode node in carrierNode.Nodes)
                    {
                        int index = node.Key.LastIndexOf("/");
                        int groupIDExisted = Convert.ToInt32(node.Key.Substring(index + 1, node.Key.Length - (index + 1)));

                        if (node.Key.IndexOf("/Group/") != (-1) && groupID == groupIDExisted)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the group level of the options tree, comparing the number after the last '/' of
        /// each key with groupID.
        /// </summary>
        private UltraTreeNode FindServicePlanOptionGroupNode(int groupID)
        {
            foreach (UltraTreeNode rootNode in this.ultraTreeOptions.Nodes)
            {
                foreach (UltraTreeNode carrierNode in rootNode.Nodes)
                {
                    foreach (UltraTreeNode node in carrierNode.Nodes)
                    {
                        int index = node.Key.LastIndexOf("/");
                        int groupIDExisted = Convert.ToInt32(node.Key.Substring(index + 1, node.Key.Length - (index + 1)));

                        if (groupID == groupIDExisted)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Searches the carrier level of the options tree. Carrier keys such as "Carrier/5" end in
        /// the id, so the last segment is what gets compared.
        /// </summary>
        private UltraTreeNode FindCarrierNode(int carrierID)
        {
            foreach (UltraTreeNode node in this.ultraTreeOptions.Nodes)
            {
                foreach (UltraTreeNode n in node.Nodes)
                {
                    int index = n.Key.LastIndexOf("/");
                    int carrierIDExsisted = Convert.ToInt32(n.Key.Substring(index + 1, n.Key.Length - (index + 1)));

                    if (carrierID == carrierIDExsisted)
                    {
                        return n;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Callback handed to ServicePlanEditForm. When the editor closes, the group it reports is
        /// reloaded, but only if that group's node is in the tree.
        /// </summary>
        private void ServicePlanWindowClosing(int servicePlanGroupID, bool isRefreshRequered)
        {
            if ((FindServicePlanGroupNode(servicePlanGroupID)) != null)
            {
                BeginLoadPlans(FindServicePlanGroupNode(servicePlanGroupID));
            }
        }

        /// <summary>
        /// Callback handed to ServicePlanOptionEditForm. It reloads the options of the reported
        /// group when that group's node exists.
        /// </summary>
        private void ServicePlanOptionWindowClosing(int servicePlanOptionGroupID, bool isRefreshRequered)
        {
            UltraTreeNode ultraTreeNode = this.FindServicePlanOptionGroupNode(servicePlanOptionGroupID);
            if (ultraTreeNode != null)
            {
                this.BeginLoadOptions(ultraTreeNode);
            }
        }
        /// <summary>
        /// Returns the item's Tag text, or "" when there is none. The click handlers compare it
        /// with the Tags set in contextMenu_Popup.
        /// </summary>
        private string MT(System.Windows.Forms.MenuItem mi)
        {
            if (mi == null || mi.Tag == null) return "";
            return mi.Tag.ToString();
        }
        /// <summary>
        /// Each branch needs both the Tag and a matching key segment. New groups open
        /// ServicePlanGroupEditor, shown only with full access. New plans open
        /// ServicePlanEditForm.ShowCreateNew with ServicePlanWindowClosing, so the group reloads
        /// when the editor closes.
        /// </summary>
        private void menuItemAdd_Click(object sender, EventArgs e)
        {
            if (this.tbc.SelectedIndex == 0)
            {

                if (MT(this.menuItemAdd) == "Add New Group" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    // Example: carrier key "Carrier/5" gives carrierID 5. The node text, the
                    // carrier's display name, is passed along as carrierName.
                    int carrierID = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' }).GetValue(1));
                    string carrierName = this.ultraTree.SelectedNodes[0].Text;

                    ServicePlanGroupEditor sge = new ServicePlanGroupEditor(applicationClient, this.ultraTree.SelectedNodes[0], carrierID, carrierName, dataset, this);
                    if (sge.isAccessAllowed() == Accessible.Full)
                    {
                        sge.Show();
                    }

                }
                if (MT(this.menuItemAdd) == "Add New Plan" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' });
                    int carrierID = Convert.ToInt32(obj.GetValue(1));
                    string carrierName = this.ultraTree.SelectedNodes[0].Parent.Text;

                    int servicePlanGroupID = Convert.ToInt32(obj.GetValue(3));
                    string servicePlanGroupName = this.ultraTree.SelectedNodes[0].Text;

                    MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditForm.ShowCreateNew(this, servicePlanGroupID, ServicePlanWindowClosing);

                }
            }
            else
            {
                if (MT(this.menuItemAdd) == "Add New Group" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    int carrierID = Convert.ToInt32(this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' }).GetValue(1));
                    string carrierName = this.ultraTreeOptions.SelectedNodes[0].Text;

                    // The options tab uses the overload with an extra true argument, and otherwise
                    // passes the same node, carrier and dataset.
                    ServicePlanGroupEditor sge = new ServicePlanGroupEditor(applicationClient, this.ultraTreeOptions.SelectedNodes[0], carrierID, carrierName, true, dataset, this);
                    if (sge.isAccessAllowed() == Accessible.Full)
                    {
                        sge.Show();
                    }

                }
                if (MT(this.menuItemAdd) == "Add New Option" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' });
                    int carrierID = Convert.ToInt32(obj.GetValue(1));
                    string carrierName = this.ultraTreeOptions.SelectedNodes[0].Text;

                    int servicePlanGroupID = Convert.ToInt32(obj.GetValue(3));
                    string servicePlanGroupName = this.ultraTreeOptions.SelectedNodes[0].Text;

                    // New options open through ServicePlanOptionEditForm.CreateNew with
                    // ServicePlanOptionWindowClosing, which reloads the group's options when the
                    // editor closes.
                    MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanOptionEditForm.CreateNew(servicePlanGroupID, ServicePlanOptionWindowClosing);

                }

            }

        }

        /// <summary>
        /// For a group, the Active flag and ReferenceNum are read from the cached group row. dv[0]
        /// needs that row to be in the dataset, which is true for a group node built from it.
        /// </summary>
        private void menuItemModify_Click(object sender, EventArgs e)
        {
            if (this.tbc.SelectedIndex == 0)
            {
                string key = this.ultraTree.SelectedNodes[0].Key;
                if (MT(this.menuItemModify) == "Modify This Group" && key.IndexOf("Group") != (-1))
                {
                    string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' });

                    int carrierID = Convert.ToInt32(obj.GetValue(1));
                    string carrierName = this.ultraTree.SelectedNodes[0].Parent.Text;


                    int servicePlanGroupID = Convert.ToInt32(obj.GetValue(3));
                    string servicePlanGroupName = this.ultraTree.SelectedNodes[0].Text;

                    DataView dv = new DataView(dataset.ps_ServicePlanGroups);
                    dv.RowFilter = " ID=" + servicePlanGroupID.ToString();
                    bool active = dv[0]["Active"].ToString() == "Y";
                    String RefNum = dv[0]["ReferenceNum"].ToString();

                    // The negated active-only box is passed to the editor. The same dataset
                    // instance is passed so the editor works on the rows this form shows.
                    ServicePlanGroupEditor sge = new ServicePlanGroupEditor(applicationClient, this.ultraTree.SelectedNodes[0], carrierID, carrierName, servicePlanGroupID, servicePlanGroupName, active, !chkActiveGroupsOnly.Checked, RefNum, dataset, this);
                    if (sge.isAccessAllowed() == Accessible.Full)
                    {
                        sge.Show();
                    }

                }
                if (MT(this.menuItemModify) == "Modify This Plan" && key.IndexOf("Plan") != (-1))
                {
                    OpenServicePlanEditorForm();
                }
            }
            else
            {
                string key = this.ultraTreeOptions.SelectedNodes[0].Key;
                if (MT(this.menuItemModify) == "Modify This Group" && key.IndexOf("Group") != (-1))
                {
                    string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' });

                    int carrierID = Convert.ToInt32(obj.GetValue(1));
                    string carrierName = this.ultraTreeOptions.SelectedNodes[0].Parent.Text;


                    int servicePlanGroupID = Convert.ToInt32(obj.GetValue(3));
                    string servicePlanGroupName = this.ultraTreeOptions.SelectedNodes[0].Text;

                    DataView dv = new DataView(dataset.ps_ServicePlanOptionGroups);
                    dv.RowFilter = " ID=" + servicePlanGroupID.ToString();
                    bool active = dv[0]["Active"].ToString() == "Y";
                    String RefNum = dv[0]["ReferenceNum"].ToString();

                    ServicePlanGroupEditor sge = new ServicePlanGroupEditor(applicationClient, this.ultraTreeOptions.SelectedNodes[0], carrierID, carrierName, servicePlanGroupID, servicePlanGroupName, active, !chkActiveGroupsOnly.Checked, RefNum, true, dataset, this);
                    if (sge.isAccessAllowed() == Accessible.Full)
                    {
                        sge.Show();
                    }

                }
                if (MT(this.menuItemModify) == "Edit/View This Option" && key.IndexOf("POption") != (-1))
                {
                    OpenServicePlanOptionEditorForm();
                }

            }


        }

        /// <summary>
        /// Example: "Carrier/5/Group/12/Plan/7" gives groupID 12 and planID 7. Only planID goes to
        /// ShowEdit, and ServicePlanWindowClosing later reloads the group the editor reports.
        /// </summary>
        private void OpenServicePlanEditorForm()
        {
            string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' });
            int groupID = Convert.ToInt32(obj.GetValue(3));
            int planID = Convert.ToInt32(obj.GetValue(5));
            MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditForm.ShowEdit(this, planID, ServicePlanWindowClosing);
        }

        private void OpenServicePlanOptionEditorForm()
        {
            string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' });
            int groupID = Convert.ToInt32(obj.GetValue(3));
            int planID = Convert.ToInt32(obj.GetValue(5));
            MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanOptionEditForm.OpenEdit(planID, ServicePlanOptionWindowClosing);
        }

        /// <summary>
        /// Sends the delete and leaves the dataset and tree alone until onDelete or
        /// onDeletePlanOption reads the result. Those handlers read SelectedNodes[0] and the menu
        /// Tag again, so the selection must not change while the request is out. Groups ask for
        /// confirmation first; plans and options do not.
        /// </summary>
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            if (this.tbc.SelectedIndex == 0)
            {
                if (this.ultraTree.SelectedNodes.Count <= 0)
                {
                    return;
                }
                string key = this.ultraTree.SelectedNodes[0].Key;
                if (MT(this.menuItemDelete) == "Delete This Group" && key.IndexOf("Group") != (-1))
                {
                    if (DialogResult.OK != MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxquestiondeleteservicplangrp), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        return;
                    }
                    int groupID = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(3));

                    RequestMessage deleteRequest = new RequestMessage("sp_execute", "spServicePlanGroup_Delete");
                    deleteRequest.addParameter("ID", groupID);
                    deleteRequest.addReturnValue("ServicePlanGroupID");

                    base.SendRequest(new onResponseFunctionPointer(this.onDelete),
                        deleteRequest.ToString());

                }
                if (MT(this.menuItemDelete) == "Delete This Plan" && key.IndexOf("Plan") != (-1))
                {
                    int servicePlanID = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(5));

                    RequestMessage deleteRequest = new RequestMessage("sp_execute", "sp_ServicePlans_Dell");
                    deleteRequest.addParameter("ServicePlansId", servicePlanID);
                    deleteRequest.addReturnValue("PlanID");

                    base.SendRequest(new onResponseFunctionPointer(this.onDelete), deleteRequest.ToString());
                }
            }
            else
            {
                if (this.ultraTreeOptions.SelectedNodes.Count <= 0)
                {
                    return;
                }
                string key = this.ultraTreeOptions.SelectedNodes[0].Key;
                if (MT(this.menuItemDelete) == "Delete This Group" && key.IndexOf("Group") != (-1))
                {
                    if (DialogResult.OK != MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxquestiondeleteservicplangrp), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        return;
                    }

                    int groupID = Convert.ToInt32(this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(3));

                    RequestMessage deleteRequest = new RequestMessage("sp_execute", "sp_PlanOptionsGroup_Dell");
                    deleteRequest.addParameter("PlanOptionGroupID", groupID);
                    deleteRequest.addReturnValue("PlanOptID");

                    base.SendRequest(new onResponseFunctionPointer(this.onDeletePlanOption), deleteRequest.ToString());

                }
                if (MT(this.menuItemDelete) == "Delete This Option" && key.IndexOf("POption") != (-1))
                {
                    int optionID = Convert.ToInt32(this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(5));

                    RequestMessage deleteRequest = new RequestMessage("sp_execute", "sp_PlanOptions_Dell");
                    deleteRequest.addParameter("PlanOptionsId", optionID);
                    deleteRequest.addReturnValue("PlanOptID");

                    base.SendRequest(new onResponseFunctionPointer(this.onDeletePlanOption),
                        deleteRequest.ToString());


                }
            }

        }

        /// <summary>
        /// The referential-integrity error code is passed to TryResponse along with the response.
        /// The Status checks below then show a message for that code instead of removing anything.
        /// </summary>
        public void onDelete(string response)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                if (TryResponse(response, (int)ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
                {
                    try
                    {
                        ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                        // On Status 0 the tests use key segments of the node that is still
                        // selected. A group key "Carrier/5/Group/12" contains "Carrier" and a plan
                        // key contains "Group", so each test is true for its own level.
                        if (rMsg.Status == 0)
                        {
                            if (MT(this.menuItemDelete) == "Delete This Group" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                            {
                                int groupID = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(3));
                                // Deleting a group removes its row, every cached plan with that
                                // GroupID, and its ServicePlanGroupDictionary entry, then accepts
                                // the changes on both tables.
                                for (int i = this.dataset.ps_ServicePlanGroups.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (this.dataset.ps_ServicePlanGroups.Rows[i]["ID"].ToString() == groupID.ToString())
                                    {
                                        this.dataset.ps_ServicePlanGroups.Rows[i].Delete();
                                    }
                                }
                                ServicePlanGroupDictionary.DeleteByID(groupID);

                                for (int j = this.dataset.ps_ServicePlans.Rows.Count - 1; j >= 0; j--)
                                {
                                    if (this.dataset.ps_ServicePlans.Rows[j]["GroupID"].ToString() == groupID.ToString())
                                    {
                                        this.dataset.ps_ServicePlans.Rows[j].Delete();
                                    }
                                }

                                this.dataset.ps_ServicePlanGroups.AcceptChanges();
                                this.dataset.ps_ServicePlans.AcceptChanges();

                                // Removing the selected node by its index in the parent's children
                                // also drops its plan children.
                                this.ultraTree.SelectedNodes[0].Parent.Nodes.RemoveAt(this.ultraTree.SelectedNodes[0].Index);
                            }

                            if (MT(this.menuItemDelete) == "Delete This Plan" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                            {
                                int servicePlanID = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(5));
                                ServicePlanDictionary.DeleteByID(servicePlanID);

                                for (int j = this.dataset.ps_ServicePlans.Rows.Count - 1; j >= 0; j--)
                                {
                                    if (this.dataset.ps_ServicePlans.Rows[j]["ID"].ToString() == servicePlanID.ToString())
                                    {
                                        this.dataset.ps_ServicePlans.Rows[j].Delete();
                                    }
                                }

                                this.dataset.ps_ServicePlans.AcceptChanges();

                                this.ultraTree.SelectedNodes[0].Parent.Nodes.RemoveAt(this.ultraTree.SelectedNodes[0].Index);
                            }
                        }

                        // A referential-integrity status leaves data and tree unchanged and only
                        // shows the message for the group or plan case.
                        if (rMsg.Status == ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
                        {
                            if (MT(this.menuItemDelete) == "Delete This Group" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxdeleteservicegrpcarrierrefintegratyerr), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }

                            if (MT(this.menuItemDelete) == "Delete This Plan" && this.ultraTree.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxdeleteservicegrprefintegrityerr), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        ApplicationClient.WriteExceptionToLog(e);
                    }
                }
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Options counterpart of onDelete. Deleting an option group also removes its cached
        /// options, and deleting an option removes its row and its ServicePlanOptionDictionary
        /// entry.
        /// </summary>
        public void onDeletePlanOption(string response)
        {
            try
            {
                this.ultraTree.BeginUpdate();
                this.ultraTreeOptions.BeginUpdate();

                if (TryResponse(response, (int)ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
                {
                    try
                    {
                        ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                        if (rMsg.Status == 0)
                        {
                            if (MT(this.menuItemDelete) == "Delete This Group" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                            {
                                int groupID = Convert.ToInt32(this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(3));
                                for (int i = this.dataset.ps_ServicePlanOptionGroups.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (this.dataset.ps_ServicePlanOptionGroups.Rows[i]["ID"].ToString() == groupID.ToString())
                                    {
                                        this.dataset.ps_ServicePlanOptionGroups.Rows[i].Delete();
                                    }
                                }
                                ServicePlanOptionGroupDictionary.DeleteByID(groupID);

                                for (int j = this.dataset.ps_ServicePlanOptions.Rows.Count - 1; j >= 0; j--)
                                {
                                    if (this.dataset.ps_ServicePlanOptions.Rows[j]["GroupID"].ToString() == groupID.ToString())
                                    {
                                        this.dataset.ps_ServicePlanOptions.Rows[j].Delete();
                                    }
                                }

                                this.dataset.ps_ServicePlanOptionGroups.AcceptChanges();
                                this.dataset.ps_ServicePlanOptions.AcceptChanges();

                                this.ultraTreeOptions.SelectedNodes[0].Parent.Nodes.RemoveAt(this.ultraTreeOptions.SelectedNodes[0].Index);
                            }

                            if (MT(this.menuItemDelete) == "Delete This Option" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                            {
                                int servicePlanID = Convert.ToInt32(this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' }).GetValue(5));
                                ServicePlanOptionDictionary.DeleteByID(servicePlanID);

                                for (int j = this.dataset.ps_ServicePlanOptions.Rows.Count - 1; j >= 0; j--)
                                {
                                    if (this.dataset.ps_ServicePlanOptions.Rows[j]["ID"].ToString() == servicePlanID.ToString())
                                    {
                                        this.dataset.ps_ServicePlanOptions.Rows[j].Delete();
                                    }
                                }

                                this.dataset.ps_ServicePlanOptions.AcceptChanges();

                                this.ultraTreeOptions.SelectedNodes[0].Parent.Nodes.RemoveAt(this.ultraTreeOptions.SelectedNodes[0].Index);
                            }
                        }

                        if (rMsg.Status == ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
                        {
                            if (MT(this.menuItemDelete) == "Delete This Group" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxdeleteservicegrpcarrierrefintegratyerr), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }

                            if (MT(this.menuItemDelete) == "Delete This Option" && this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.Messageboxdeleteservicegrprefintegrityopterr), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        ApplicationClient.WriteExceptionToLog(e);
                    }
                }
            }
            finally
            {
                this.ultraTree.EndUpdate();
                this.ultraTreeOptions.EndUpdate();

            }
        }

        /// <summary>
        /// Reloads the selected node from the server: a group reloads its plans, a carrier its
        /// groups, and the root triggers a full carrier refresh. Group is tested before Carrier
        /// because a group key contains "Carrier". menuItemPaste_Click also calls this so the node
        /// that received the paste is reloaded.
        /// </summary>
        private void menuItemRefresh_Click(object sender, EventArgs e)
        {
            if (this.tbc.SelectedIndex == 0)
            {
                if (this.ultraTree.SelectedNodes.Count == 0)
                {
                    return;
                }

                string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' });

                this.oNodeExtanding = this.ultraTree.SelectedNodes[0];

                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    BeginLoadPlans(this.ultraTree.SelectedNodes[0]);
                }
                else if (this.ultraTree.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    this.BeginLoadGroups(this.ultraTree.SelectedNodes[0]);
                }
                else
                {
                    if (this.ultraTree.Nodes[0] == this.ultraTree.SelectedNodes[0])
                    {
                        RefreshCarriers(true);
                    }
                }
            }
            else
            {
                if (this.ultraTreeOptions.SelectedNodes.Count == 0)
                {
                    return;
                }

                string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' });

                this.oNodeExtanding = this.ultraTreeOptions.SelectedNodes[0];

                if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Group") != (-1))
                {
                    this.BeginLoadOptions(this.ultraTreeOptions.SelectedNodes[0]);
                }
                else if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("Carrier") != (-1))
                {
                    this.BeginLoadOptionGroups(this.ultraTreeOptions.SelectedNodes[0]);
                }
                else
                {
                    if (this.ultraTreeOptions.Nodes[0] == this.ultraTreeOptions.SelectedNodes[0])
                    {
                        RefreshCarriers(true);
                    }
                }
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ultraTree_AfterSelect(Object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (this.ultraTree.SelectedNodes.Count > 0)
            {
                // Select is enabled only for plan nodes, not for a group's "MorePlans"
                // placeholder.
                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("/Plan/") == (-1))
                {
                    this.btnSelect.Enabled = false;
                }
                else
                {
                    this.btnSelect.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Select is enabled only for option nodes, whose keys contain "POption".
        /// </summary>
        private void ultraTreeOptions_AfterSelect(Object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (this.ultraTreeOptions.SelectedNodes.Count > 0)
            {
                if (this.ultraTreeOptions.SelectedNodes[0].Key.IndexOf("POption") == (-1))
                {
                    this.btnSelect.Enabled = false;
                }
                else
                {
                    this.btnSelect.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds every carrier of the plan tree from cached rows, without a request. A carrier
        /// never expanded has no cached groups, so it gets a "MoreGroup" placeholder, keeps its
        /// null Tag and still loads on first expansion. Plans already loaded under the carriers are
        /// dropped and reload on expand. The options tree is not rebuilt here, even though its
        /// group rebuild reads this box.
        /// </summary>
        private void chkActiveGroupsOnly_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraTreeNode carrierNode in this.ultraTree.Nodes[(int)UltraTreeLevel.RootLevel].Nodes)
            {
                RebuildGroupCarrierNode(carrierNode);
            }


        }

        private void chbActivePlansOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Applies to every group node of every carrier. Carrier placeholders are skipped.
            foreach (UltraTreeNode carrierNode in this.ultraTree.Nodes[(int)UltraTreeLevel.RootLevel].Nodes)
            {
                foreach (UltraTreeNode groupNode in carrierNode.Nodes)
                {
                    if (groupNode.Key.IndexOf("/Group/") == (-1))
                    {
                        continue;
                    }
                    RebuildPlansGroupNode(groupNode);
                }
            }

        }

        /// <summary>
        /// Group nodes are collapsed before the rebuild, so a group left with no options gets a
        /// blank child and can be expanded again. "/More" placeholders under carriers are skipped.
        /// </summary>
        private void chkActiveOptions_CheckedChanged(object sender, EventArgs e)
        {

            foreach (UltraTreeNode carrierNode in this.ultraTreeOptions.Nodes[(int)UltraTreeLevel.RootLevel].Nodes)
            {
                foreach (UltraTreeNode groupNode in carrierNode.Nodes)
                {
                    if (groupNode.Key.IndexOf("/More") != (-1))
                    {
                        continue;
                    }
                    groupNode.Expanded = false;
                    RebuildOptionGroupNode(groupNode);
                }
            }

        }
        public event OnSelectServicePlanDelegate OnSelectServicePlanEvent;
        /// <summary>
        /// DynamicInvoke passes the row as the single argument to the subscribers. With no
        /// subscriber nothing happens.
        /// </summary>
        public void RaiseOnSelectServicePlanEvent(DataRow p_DataRow)
        {
            if (OnSelectServicePlanEvent != null)
            {
                OnSelectServicePlanEvent.DynamicInvoke(new object[] { p_DataRow });
            }
        }

        /// <summary>
        /// Turns the form into a picker. Select is shown but stays disabled until a plan is
        /// selected. The options tab is removed, so tbc.SelectedIndex is 0 from then on and every
        /// menu action uses the plan tree.
        /// </summary>
        public void SetSelectPlanMode()
        {
            this.btnSelect.Visible = true;
            this.btnSelect.Enabled = false;
            this.tbc.TabPages.Remove(this.tbpOptions);
        }
        /// <summary>
        /// RefreshCarriers reads the carrier filter, so call this before the form loads. With a
        /// filter only that carrier is shown, and it is shown even when inactive.
        /// </summary>
        public void SetSelectPlanMode(int carrierID)
        {
            SetSelectPlanMode();
            FilterByCarrier = carrierID;

        }
        /// <summary>
        /// -1 means no filter, which is the initial value of _filterByCarrier.
        /// </summary>
        private bool FilterByCarrierEnabled
        {
            get { return FilterByCarrier != (-1); }
        }

        private int _filterByCarrier = -1;
        private int FilterByCarrier
        {
            get { return _filterByCarrier; }
            set { _filterByCarrier = value; }
        }
        /// <summary>
        /// Shows a disabled Select button and keeps both tabs. The options tree's AfterSelect
        /// enables the button on option nodes.
        /// </summary>
        public void SetSelectPlanOptionMode()
        {
            this.btnSelect.Visible = true;
            this.btnSelect.Enabled = false;
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes first, then the selected plan is passed back through
                // OnPlanSelect. Any exception here is logged.
                if (this.ultraTree.SelectedNodes[0].Key.IndexOf("/Plan/") == (-1))
                {
                    // A group, carrier or placeholder node shows a message and returns focus to
                    // the tree without closing the form.
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Messageservicemanagerplsselectservicplans), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.ultraTree.Focus();
                    return;
                }
                this.Close();
                OnPlanSelect();
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #region Extra Menus

        /// <summary>
        /// -1 means nothing has been copied, which keeps Paste hidden. The PasteAs names hold the
        /// name chosen in the paste box until onResponseAdd builds the new row.
        /// </summary>
        int vCopyPlanID = -1;
        string sServicePlanNamePasteAs = "";

        int iCopyOptionID = -1;
        string sServicePlanOptionNamePasteAs = "";

        /// <summary>
        /// Stores the id at obj[5] of the selected plan or option key. Copy is shown only on those
        /// nodes.
        /// </summary>
        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            if (this.tbc.SelectedIndex == 0)
            {
                string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' });
                vCopyPlanID = Convert.ToInt32(obj.GetValue(5));
            }
            else
            {
                string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new char[] { '/' });
                iCopyOptionID = Convert.ToInt32(obj.GetValue(5));

            }
        }

        /// <summary>
        /// For plans, builds a ServicePlan from the cached copied row and saves it through
        /// ServicePlanDictionary.CreateNew. For options, sends an InsertMessage that onResponseAdd
        /// answers. Cancelling the name box returns from inside the try and skips the refresh,
        /// while a caught exception still falls through to menuItemRefresh_Click.
        /// </summary>
        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbc.SelectedIndex == 0)
                {
                    DataView dv = new DataView(dataset.ps_ServicePlans);
                    dv.RowFilter = "ID = " + vCopyPlanID.ToString();


                    string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' });

                    int servicePlanGroupId = Convert.ToInt32(obj.GetValue(3));
                    ServicePlanNameInputBox spni = new ServicePlanNameInputBox();
                    spni.ServicePlanName = dv[0].Row["ServicePlanName"].ToString();
                    if (spni.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK)
                    {
                        return;
                    }
                    // The name box starts with the copied name. The typed name replaces it only
                    // when spni.OK is set.
                    sServicePlanNamePasteAs = dv[0].Row["ServicePlanName"].ToString();
                    if (spni.OK)
                    {
                        sServicePlanNamePasteAs = spni.ServicePlanName;
                    }

                    ServicePlan newServicePlan = new ServicePlan(ServicePlanGroupDictionary.GetGroupByID(servicePlanGroupId));
                    newServicePlan.ServicePlanName = sServicePlanNamePasteAs;
                    newServicePlan.PlanDescription = dv[0].Row["PlanDescription"].ToString();
                    // DBNull.ToString() is "", so each empty check skips a null fee, minutes value
                    // or date instead of failing on the cast that follows.
                    if (!String.IsNullOrEmpty(dv[0].Row["MonthlyFee"].ToString()))
                    {
                        newServicePlan.MonthlyFee = (Decimal)dv[0].Row["MonthlyFee"];
                    }
                    newServicePlan.MonthlyFeeSpecified = true;
                    if (!String.IsNullOrEmpty(dv[0].Row["AirtimeMinutes"].ToString()))
                    {
                        newServicePlan.AirtimeMinutes = (int)dv[0].Row["AirtimeMinutes"];
                    }
                    newServicePlan.ServiceArea = dv[0].Row["ServiceArea"].ToString();
                    newServicePlan.Network = dv[0].Row["Network"].ToString();
                    if (!String.IsNullOrEmpty(dv[0].Row["StartDate"].ToString()))
                    {
                        newServicePlan.StartDate = (DateTime)dv[0].Row["StartDate"];
                    }
                    if (!String.IsNullOrEmpty(dv[0].Row["EndDate"].ToString()))
                    {
                        newServicePlan.EndDate = (DateTime)dv[0].Row["EndDate"];
                    }
                    if (!String.IsNullOrEmpty(dv[0].Row["Active"].ToString()))
                    {
                        // "Y" gives true, and any other non-empty value gives false. An empty
                        // value leaves IsActive as the new ServicePlan had it.
                        newServicePlan.IsActive = dv[0].Row["Active"].ToString() == "Y" ? true : false;
                    }

                    ServicePlanDictionary.CreateNew(newServicePlan);
                }
                else
                {
                    DataView dv = new DataView(dataset.ps_ServicePlanOptions);
                    dv.RowFilter = "ID = " + iCopyOptionID.ToString();



                    ServicePlanNameInputBox spni = new ServicePlanNameInputBox();
                    spni.ServicePlanName = dv[0].Row["ShortName"].ToString();
                    if (spni.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK)
                    {
                        return;
                    }
                    sServicePlanOptionNamePasteAs = dv[0].Row["ShortName"].ToString();
                    if (spni.OK)
                    {
                        sServicePlanOptionNamePasteAs = spni.ServicePlanName;
                    }

                    string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' });

                    // The carrier comes from obj[1] and the group from obj[3] of the target group
                    // node. The other fields are copied unchanged from the cached source option.
                    int carrierId = Convert.ToInt32(obj.GetValue(1));
                    InsertMessage iMsg = new InsertMessage("ps_ServicePlanOptions", "ID");

                    iMsg.setParameter("CarrierID", carrierId);
                    iMsg.setParameter("GroupID", Convert.ToInt32(obj.GetValue(3)));
                    iMsg.setParameter("ShortName", sServicePlanOptionNamePasteAs);
                    iMsg.setParameter("FullName", dv[0].Row["FullName"]);
                    iMsg.setParameter("MonthlyFee", dv[0].Row["MonthlyFee"]);
                    iMsg.setParameter("CarrierDefault", dv[0].Row["CarrierDefault"]);
                    iMsg.setParameter("EffectiveStartDate", dv[0].Row["EffectiveStartDate"]);
                    iMsg.setParameter("EffectiveEndDate", dv[0].Row["EffectiveEndDate"]);
                    iMsg.setParameter("Active", dv[0].Row["Active"]);
                    iMsg.PrimaryKeyIncreament = true;
                    iMsg.ReturnType = 2;
                    base.SendRequest(new onResponseFunctionPointer(this.onResponseAdd), iMsg.ToString());
                }
            }
            catch (Exception pe)
            {
                ApplicationClient.WriteExceptionToLog(pe);
            }

            this.menuItemRefresh_Click(this, e);
        }

        /// <summary>
        /// Picks the table by the tab shown when the response arrives. rMsg.Data is the new row's
        /// id. The copied row is found again by the saved copy id, and the new row copies its
        /// fields under the target group and the pasted name.
        /// </summary>
        public void onResponseAdd(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    if (this.tbc.SelectedIndex == 0)
                    {
                        System.Data.DataRow dr = dataset.ps_ServicePlans.NewRow();
                        wscommon.ResponseMessage rMsg = wscommon.ResponseMessage.RestoreObject(response);
                        int id = Convert.ToInt32(rMsg.Data);
                        DataView dv = new DataView(dataset.ps_ServicePlans);
                        dv.RowFilter = "ID = " + vCopyPlanID.ToString();

                        int groupId = Convert.ToInt32(this.ultraTree.SelectedNodes[0].Key.Split(new Char[] { '/' }).GetValue(3));


                        dr["ID"] = id;
                        dr["GroupID"] = groupId;
                        dr["ServicePlanName"] = sServicePlanNamePasteAs;
                        dr["PlanDescription"] = dv[0].Row["PlanDescription"];
                        dr["MonthlyFee"] = dv[0].Row["MonthlyFee"];
                        dr["AirtimeMinutes"] = dv[0].Row["AirtimeMinutes"];
                        dr["ServiceArea"] = dv[0].Row["ServiceArea"];
                        dr["Network"] = dv[0].Row["Network"];
                        if (dv[0].Row["StartDate"] != null)
                        {
                            dr["StartDate"] = dv[0].Row["StartDate"];
                        }
                        if (dv[0].Row["EndDate"] != null)
                        {
                            dr["EndDate"] = dv[0].Row["EndDate"];
                        }
                        dr["Active"] = dv[0].Row["Active"];
                        dataset.ps_ServicePlans.Rows.Add(dr);

                        // Every group node of the tree is rebuilt from the dataset, not just the
                        // target, because the new row exists only locally at this point.
                        foreach (UltraTreeNode carrierNode in this.ultraTree.Nodes[(int)UltraTreeLevel.RootLevel].Nodes)
                        {
                            foreach (UltraTreeNode groupNode in carrierNode.Nodes)
                            {
                                if (groupNode.Key.IndexOf("/Group/") == (-1))
                                {
                                    continue;
                                }
                                RebuildPlansGroupNode(groupNode);
                            }
                        }
                    }
                    else
                    {
                        System.Data.DataRow dr = dataset.ps_ServicePlanOptions.NewRow();
                        wscommon.ResponseMessage rMsg = wscommon.ResponseMessage.RestoreObject(response);
                        int id = Convert.ToInt32(rMsg.Data);
                        DataView dv = new DataView(dataset.ps_ServicePlanOptions);
                        dv.RowFilter = "ID = " + iCopyOptionID.ToString();

                        string[] obj = this.ultraTreeOptions.SelectedNodes[0].Key.Split(new Char[] { '/' });

                        int carrierId = Convert.ToInt32(obj.GetValue(1));
                        int servicePlanGroupId = Convert.ToInt32(obj.GetValue(3));
                        dr["ID"] = id;
                        dr["GroupID"] = servicePlanGroupId;
                        dr["CarrierID"] = carrierId;
                        dr["ShortName"] = sServicePlanOptionNamePasteAs;
                        dr["FullName"] = dv[0].Row["FullName"];
                        dr["MonthlyFee"] = dv[0].Row["MonthlyFee"];
                        dr["CarrierDefault"] = dv[0].Row["CarrierDefault"];
                        if (dv[0].Row["EffectiveStartDate"] != null)
                        {
                            dr["EffectiveStartDate"] = dv[0].Row["EffectiveStartDate"];
                        }
                        if (dv[0].Row["EffectiveEndDate"] != null)
                        {
                            dr["EffectiveEndDate"] = dv[0].Row["EffectiveEndDate"];
                        }
                        dr["Active"] = dv[0].Row["Active"];
                        dataset.ps_ServicePlanOptions.Rows.Add(dr);

                        foreach (UltraTreeNode carrierNode in this.ultraTreeOptions.Nodes[(int)UltraTreeLevel.RootLevel].Nodes)
                        {
                            foreach (UltraTreeNode groupNode in carrierNode.Nodes)
                            {
                                if (groupNode.Key.IndexOf("/More") != (-1))
                                {
                                    continue;
                                }
                                RebuildOptionGroupNode(groupNode);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        #endregion
        #region MultiPlan

        /// <summary>
        /// Builds a standalone row for the caller: the ps_ServicePlans schema plus CarrierName and
        /// CarrierID, filled from the cached plan row. The row comes from NewRow and is not added
        /// to dt. CarrierName is taken from the grandparent node (plan to group to carrier).
        /// Example: "Carrier/5/Group/12/Plan/7" looks up plan 7 and sets CarrierID 5.
        /// </summary>
        private void OnPlanSelect()
        {
            try
            {

                string[] obj = this.ultraTree.SelectedNodes[0].Key.Split(new char[] { '/' });

                DataView dv = new DataView(dataset.ps_ServicePlans);
                dv.RowFilter = "ID = " + Convert.ToInt32(obj.GetValue(5)).ToString();

                DataTable dt = dataset.ps_ServicePlans.Clone();
                dt.Columns.Add("CarrierName");
                dt.Columns.Add("CarrierID");
                DataRow dr = dt.NewRow();

                //copy only common columns
                foreach (DataColumn dc in dataset.ps_ServicePlans.Columns)
                {
                    dr[dc.ColumnName] = dv[0].Row[dc.ColumnName];

                }

                dr["CarrierName"] = this.ultraTree.SelectedNodes[0].Parent.Parent.Text;
                dr["CarrierID"] = Convert.ToInt32(obj.GetValue(1));
                RaiseOnSelectServicePlanEvent(dr);

            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
        }

        /// <summary>
        /// Only plan nodes react. When btnSelect is visible, in select mode, the form closes and
        /// raises the selection; otherwise the plan editor opens.
        /// </summary>
        private void ultraTree_DoubleClick(object sender, EventArgs e)
        {
            if (this.ultraTree.SelectedNodes.Count <= 0)
            {
                return;
            }
            string key = this.ultraTree.SelectedNodes[0].Key;
            if (key.IndexOf("/Plan/") == (-1))
            {
                return;
            }

            if (btnSelect.Visible)
            {
                this.Close();
                OnPlanSelect();
            }
            else
            {
                OpenServicePlanEditorForm();
            }
        }

        /// <summary>
        /// Only nodes whose key contains "POption" open the option editor. There is no select path
        /// here.
        /// </summary>
        private void ultraTreeOptions_DoubleClick(object sender, EventArgs e)
        {
            if (this.ultraTreeOptions.SelectedNodes.Count <= 0)
            {
                return;
            }
            string key = this.ultraTreeOptions.SelectedNodes[0].Key;
            if (key.IndexOf("POption") == (-1))
            {
                return;
            }

            OpenServicePlanOptionEditorForm();
        }

        /// <summary>
        /// Turns off the tree's own delete prompt.
        /// </summary>
        private void ultraTree_BeforeDelete(object sender, Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }
        private void ultraTreeOptions_BeforeDelete(object sender, Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }





        /// <summary>
        /// Delete is marked as handled. Removal in this form goes through the Delete menu item,
        /// which asks the server before changing the tree.
        /// </summary>
        private void ultraTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void ultraTreeOptions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When true, RebuildPlansGroupNode and RebuildOptionGroupNode skip items the business
        /// layer reports as unavailable for the current store.
        /// </summary>
        public bool IsOnlyAvailable { get; set; }
        #endregion
    }
}
