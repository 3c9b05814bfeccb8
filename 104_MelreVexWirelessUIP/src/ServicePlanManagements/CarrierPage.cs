/*
 * Shows one carrier's dictionaries in a tabbed user control: contract types, contract terms,
 * commission types, dealer codes, markets and data validation. Setting SelectedCarrier pushes the
 * carrier's collections into the child grids, the validation page and the market tree. It also
 * prepares a market toolbar whose tools are built once from action attributes and then re-enabled
 * whenever the carrier or the tree selection changes. Market stores can be dragged between markets
 * through Cut and Paste actions. Switching tabs runs SaveData first and cancels the switch if
 * saving fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;

using MelreVex.Wireless.Business2.ServicePlanManagements;

using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class CarrierPage : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Grid for the carrier's ContractTypes; gets its DataSource and ListMember from
        /// OnSelectedCarrierChanged.
        /// </summary>
        private ObjectGridExplorer ogeContractType;
        private ObjectGridExplorer ogeContractTerm;
        private ObjectGridExplorer ogeCommissionType;
        /// <summary>
        /// Tree of the carrier's Markets; its inner ultraTree1 also carries the drag-and-drop
        /// handlers.
        /// </summary>
        private ObjectTreeExplorer objectTreeExplorer1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private CarrierDealerCodesPage ogeCarrierDealerCodes;
        private System.Windows.Forms.Panel panelChildDictionaries;
        private CarrierDataValidationPage validationCtrl;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel ultraTabPageControl4_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Bottom;
        private CarrierShortForm carrierShortForm1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing field for SelectedCarrier; null means no carrier is shown.
        /// </summary>
        private Carrier _selectedCarrier = null;

		/// <summary>
		/// Method names looked up through ActionAttribute.GetActions when the market toolbar is
		/// built.
		/// </summary>
		private const string _createMarketActionMethodName = "CreateNew";
		private const string _deleteMarketActionMethodName = "Delete";
		private const string _modifyMarketActionMethodName = "Modify";

		/// <summary>
		/// Must match the key of the toolbar created in InitializeComponent, or the Toolbars lookup
		/// fails.
		/// </summary>
		private const string _marketActionToolBarName = "marketActions";

        /// <summary>
        /// Set once the market tools exist, so later carrier changes only refresh them instead of
        /// adding duplicate tools.
        /// </summary>
        private bool _IsAlreadyInitCarrierActionToolBar = false;
        /// <summary>
        /// Kept so its Source can be pointed at the new carrier's Markets on each later carrier
        /// change.
        /// </summary>
        private ActionData createActionData;

        public CarrierPage()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                // Refreshes the enabled state of the market tools when the tree selection changes.
                objectTreeExplorer1.AfterNavigatorSelectedObjectChanged += new
                    SelectedObjectChangedHandler(
                    objectTreeExplorer1_AfterNavigatorSelectedObjectChanged);
                // Lets pending edits be saved, or the switch refused, before another tab is shown.
                this.ultraTabControl1.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(ultraTabControl1_SelectedTabChanging);
                CheckPermissions();
            }
        }

        private void CheckPermissions()
        {
            // Returns early in design mode or when the control is sited, so the process permission
            // checks run only at run time.
            if ((DesignMode) || (Site != null)) return;

            if (!CarrierProcesses.IsShowAllowed())
                this.carrierShortForm1.Visible = false;
            // Tab keys used here must match the Key values given to the tabs in
            // InitializeComponent.
            if (!CarrierMarketProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageMarkets"].Visible = false;
            if (!CarrierDealerCodeProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageDealerCodes"].Visible = false;
            if (!CarrierContractTypeProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageContractTypes"].Visible = false;
            if (!CarrierContractTermProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageContractTerms"].Visible = false;
            if (!CarrierCommissionTypeProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageCommissionTypes"].Visible = false;
            if (!CarrierDataValidationProcesses.IsShowAllowed())
                this.ultraTabControl1.Tabs["PageValidation"].Visible = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (this.components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarrierPage));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("marketActions");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ogeContractType = new MelreVex.Wireless.UIP.ObjectGridExplorer();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ogeContractTerm = new MelreVex.Wireless.UIP.ObjectGridExplorer();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ogeCommissionType = new MelreVex.Wireless.UIP.ObjectGridExplorer();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ogeCarrierDealerCodes = new MelreVex.Wireless.UIP.ServicePlanManagements.CarrierDealerCodesPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4_Fill_Panel = new System.Windows.Forms.Panel();
            this.objectTreeExplorer1 = new MelreVex.Wireless.UIP.ObjectTreeExplorer();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.validationCtrl = new MelreVex.Wireless.UIP.ServicePlanManagements.CarrierDataValidationPage();
            this.panelChildDictionaries = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.carrierShortForm1 = new MelreVex.Wireless.UIP.ServicePlanManagements.CarrierShortForm();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl4_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.panelChildDictionaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ogeContractType);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(612, 304);
            // 
            // ogeContractType
            // 
            this.ogeContractType.DataSource = null;
            this.ogeContractType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogeContractType.ListMember = null;
            this.ogeContractType.Location = new System.Drawing.Point(0, 0);
            this.ogeContractType.Name = "ogeContractType";
            this.ogeContractType.Size = new System.Drawing.Size(612, 304);
            this.ogeContractType.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ogeContractTerm);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(612, 304);
            // 
            // ogeContractTerm
            // 
            this.ogeContractTerm.DataSource = null;
            this.ogeContractTerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogeContractTerm.ListMember = null;
            this.ogeContractTerm.Location = new System.Drawing.Point(0, 0);
            this.ogeContractTerm.Name = "ogeContractTerm";
            this.ogeContractTerm.Size = new System.Drawing.Size(612, 304);
            this.ogeContractTerm.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ogeCommissionType);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(612, 304);
            // 
            // ogeCommissionType
            // 
            this.ogeCommissionType.DataSource = null;
            this.ogeCommissionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogeCommissionType.ListMember = null;
            this.ogeCommissionType.Location = new System.Drawing.Point(0, 0);
            this.ogeCommissionType.Name = "ogeCommissionType";
            this.ogeCommissionType.Size = new System.Drawing.Size(612, 304);
            this.ogeCommissionType.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ogeCarrierDealerCodes);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(612, 304);
            // 
            // ogeCarrierDealerCodes
            // 
            this.ogeCarrierDealerCodes.DataSource = null;
            this.ogeCarrierDealerCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ogeCarrierDealerCodes.ListMember = null;
            this.ogeCarrierDealerCodes.Location = new System.Drawing.Point(0, 0);
            this.ogeCarrierDealerCodes.Name = "ogeCarrierDealerCodes";
            this.ogeCarrierDealerCodes.Size = new System.Drawing.Size(612, 304);
            this.ogeCarrierDealerCodes.TabIndex = 1;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraTabPageControl4_Fill_Panel);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Left);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Right);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Top);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(612, 304);
            // 
            // ultraTabPageControl4_Fill_Panel
            // 
            this.ultraTabPageControl4_Fill_Panel.Controls.Add(this.objectTreeExplorer1);
            this.ultraTabPageControl4_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraTabPageControl4_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabPageControl4_Fill_Panel.Location = new System.Drawing.Point(0, 18);
            this.ultraTabPageControl4_Fill_Panel.Name = "ultraTabPageControl4_Fill_Panel";
            this.ultraTabPageControl4_Fill_Panel.Size = new System.Drawing.Size(612, 286);
            this.ultraTabPageControl4_Fill_Panel.TabIndex = 0;
            // 
            // objectTreeExplorer1
            // 
            this.objectTreeExplorer1.AllowedTypes = ((System.Collections.ArrayList)(resources.GetObject("objectTreeExplorer1.AllowedTypes")));
            this.objectTreeExplorer1.AutoExpandRoots = true;
            this.objectTreeExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTreeExplorer1.Location = new System.Drawing.Point(0, 0);
            this.objectTreeExplorer1.Name = "objectTreeExplorer1";
            this.objectTreeExplorer1.SelectedObject = null;
            this.objectTreeExplorer1.Size = new System.Drawing.Size(612, 286);
            this.objectTreeExplorer1.TabIndex = 0;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 18);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Left";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 286);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.ultraTabPageControl4;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "marketActions";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(612, 18);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Right";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 286);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Top";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(612, 18);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 304);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(612, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.validationCtrl);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(612, 304);
            // 
            // validationCtrl
            // 
            this.validationCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationCtrl.Location = new System.Drawing.Point(0, 0);
            this.validationCtrl.Name = "validationCtrl";
            this.validationCtrl.SelectedCarrier = null;
            this.validationCtrl.Size = new System.Drawing.Size(612, 304);
            this.validationCtrl.TabIndex = 1;
            // 
            // panelChildDictionaries
            // 
            this.panelChildDictionaries.Controls.Add(this.ultraTabControl1);
            this.panelChildDictionaries.Controls.Add(this.carrierShortForm1);
            this.panelChildDictionaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChildDictionaries.Location = new System.Drawing.Point(0, 0);
            this.panelChildDictionaries.Name = "panelChildDictionaries";
            this.panelChildDictionaries.Size = new System.Drawing.Size(616, 404);
            this.panelChildDictionaries.TabIndex = 1;
            this.panelChildDictionaries.SizeChanged += new System.EventHandler(this.panelChildDictionaries_SizeChanged);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 74);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(616, 330);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "PageContractTypes";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Contract Types";
            ultraTab2.Key = "PageContractTerms";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Contract Terms";
            ultraTab3.Key = "PageCommissionTypes";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Commission Types";
            ultraTab4.Key = "PageDealerCodes";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Dealer Codes";
            ultraTab5.Key = "PageMarkets";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Markets";
            ultraTab6.Key = "PageValidation";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Data Validation";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(612, 304);
            // 
            // carrierShortForm1
            // 
            this.carrierShortForm1.Dock = System.Windows.Forms.DockStyle.Top;
            this.carrierShortForm1.Location = new System.Drawing.Point(0, 0);
            this.carrierShortForm1.Name = "carrierShortForm1";
            this.carrierShortForm1.SelectedCarrier = null;
            this.carrierShortForm1.Size = new System.Drawing.Size(616, 74);
            this.carrierShortForm1.TabIndex = 1;
            // 
            // CarrierPage
            // 
            this.Controls.Add(this.panelChildDictionaries);
            this.Name = "CarrierPage";
            this.Size = new System.Drawing.Size(616, 404);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.panelChildDictionaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every assignment rebinds all child controls, even when the same carrier is set again.
        /// </summary>
        public Carrier SelectedCarrier
        {
            get 
            { 
                return _selectedCarrier; 
            }
            set 
            { 
                _selectedCarrier = value;
                OnSelectedCarrierChanged();
            }
        }

        private void OnSelectedCarrierChanged()
        {
            // Returns early in design mode or when sited, so no binding happens in the designer.
            if ((DesignMode) || (Site != null)) return;

            // A null carrier clears every child control; the market toolbar is left as it is.
            if (SelectedCarrier == null)
            {
                this.carrierShortForm1.SelectedCarrier = null;
                this.validationCtrl.SelectedCarrier = null;
                ogeContractType.DataSource = null;
                ogeCommissionType.DataSource = null;
                ogeContractTerm.DataSource = null;
                ogeCarrierDealerCodes.DataSource = null;
                this.objectTreeExplorer1.SelectedObject = null;
                return;
            }

            this.carrierShortForm1.SelectedCarrier = SelectedCarrier;

            // Each grid gets the collection itself plus a ListMember naming that collection.
            ogeContractType.DataSource = SelectedCarrier.ContractTypes;
            ogeContractType.ListMember = "ContractTypes";

            ogeCommissionType.DataSource = SelectedCarrier.CommissionTypes;
            ogeCommissionType.ListMember = "CommissionTypes";

            ogeContractTerm.DataSource = SelectedCarrier.ContractTerms;
            ogeContractTerm.ListMember = "ContractTerms";

            ogeCarrierDealerCodes.DataSource = SelectedCarrier.DealerCodes;
            ogeCarrierDealerCodes.ListMember = "DealerCodes";

            this.validationCtrl.SelectedCarrier = this.SelectedCarrier;
            // Must run before InitMarketActionToolBar, which reads SelectedObject as the source of
            // the Create tool.
            this.objectTreeExplorer1.SelectedObject = SelectedCarrier.Markets;
            // Handlers are removed before being added, so repeated carrier changes leave exactly
            // one subscription of each.
            this.objectTreeExplorer1.ultraTree1.SelectionDragStart -= new EventHandler(ultraTree1_SelectionDragStart);
            this.objectTreeExplorer1.ultraTree1.DragDrop -= new System.Windows.Forms.DragEventHandler(ultraTree1_DragDrop);
            this.objectTreeExplorer1.ultraTree1.DragOver -= new System.Windows.Forms.DragEventHandler(ultraTree1_DragOver);
            this.objectTreeExplorer1.ultraTree1.SelectionDragStart += new EventHandler(ultraTree1_SelectionDragStart);
            this.objectTreeExplorer1.ultraTree1.DragDrop += new System.Windows.Forms.DragEventHandler(ultraTree1_DragDrop);
            this.objectTreeExplorer1.ultraTree1.DragOver += new System.Windows.Forms.DragEventHandler(ultraTree1_DragOver);

            InitMarketActionToolBar();
        }

        private void CheckCustomActionAllowed()
        {
            // Each tool's Tag is cast to ActionData, so every tool on this toolbar must come from
            // InitMarketActionToolBar. Tools whose action has no allowed method keep their current
            // Enabled value.
            foreach (ToolBase aTool in
                this.ultraToolbarsManager1.Toolbars[_marketActionToolBarName].Tools)
            {
                ActionData aData = (ActionData)aTool.SharedProps.Tag;
                // Type.Missing marks a tool that acts on the tree selection. With two markets
                // selected, Delete is checked against both of them. Other tools are checked
                // against their fixed Source.
                if (aData.Source.Equals(Type.Missing))
                {
                    if (aData.Action.HasAllowedMethod)
                    {
                        aTool.SharedProps.Enabled = aData.Action.FireAllowed(
                            this.objectTreeExplorer1.NavigatorSelectedObjects);

                    }
                }
                else
                {
                    if (aData.Action.HasAllowedMethod)
                    {
                        aTool.SharedProps.Enabled = aData.Action.FireAllowed(aData.Source);

                    }
                }
            }
        }

        /// <summary>
        /// First call builds Create, Delete and Modify tools; later calls only retarget Create and
        /// recheck every tool.
        /// </summary>
        private void InitMarketActionToolBar()
        {
            if (this._IsAlreadyInitCarrierActionToolBar)
            {
                // Create works on the collection that was selected, so it must follow the newly
                // bound carrier's Markets.
                createActionData.Source = this.objectTreeExplorer1.SelectedObject;
                CheckCustomActionAllowed();
                return;
            }

            // Create is looked up on the market dictionary type; Delete and Modify are looked up
            // on the single market type.
            ActionAttribute localMarketCreateActionAttribute =
                ActionAttribute.GetActions(typeof(CarrierMarketDictionary), _createMarketActionMethodName);

            ActionAttribute localMarketDeleteActionAttribute =
                ActionAttribute.GetActions(typeof(CarrierMarket), _deleteMarketActionMethodName);

            ActionAttribute localMarketModifyActionAttribute =
                ActionAttribute.GetActions(typeof(CarrierMarket), _modifyMarketActionMethodName);

            createActionData =
                new ActionData(localMarketCreateActionAttribute, 
                this.objectTreeExplorer1.SelectedObject);

            // Type.Missing as Source makes the tool act on whatever markets are selected when it
            // is checked or clicked.
            ActionData deleteActionData =
                new ActionData(localMarketDeleteActionAttribute,
                Type.Missing);
            ActionData modifyActionData =
                new ActionData(localMarketModifyActionAttribute,
                Type.Missing);

            try
            {
                this.ultraToolbarsManager1.BeginUpdate();
                UltraToolBarHelper.CreateToolFrom(ultraToolbarsManager1.Toolbars[_marketActionToolBarName], createActionData);
                UltraToolBarHelper.CreateToolFrom(ultraToolbarsManager1.Toolbars[_marketActionToolBarName], deleteActionData);
                UltraToolBarHelper.CreateToolFrom(ultraToolbarsManager1.Toolbars[_marketActionToolBarName], modifyActionData);
            }
            finally
            {
                // The flag is set in finally, so tool creation is not retried even if a
                // CreateToolFrom call throws.
                this._IsAlreadyInitCarrierActionToolBar = true;
                this.ultraToolbarsManager1.EndUpdate();
            }
        }

        private void panelChildDictionaries_SizeChanged(object sender, EventArgs e)
        {
            if ((DesignMode) || (Site != null)) return;

            try
            {
                // Suspending and then resuming layout straight away forces this control to lay
                // itself out again after the panel resizes.
                this.SuspendLayout();
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Gathers the Tags of all selected nodes. If the Cut action on market stores allows them,
        /// it cuts them and starts a Move drag.
        /// </summary>
        private void ultraTree1_SelectionDragStart(object sender, EventArgs e)
        {
            if (this.objectTreeExplorer1.ultraTree1.SelectedNodes.Count > 0)
            {
                // The array is sized to the selection count and filled in selection order with
                // each node's Tag.
                object[] objs = new object[
                    this.objectTreeExplorer1.ultraTree1.SelectedNodes.Count];
                int counter = 0;
                foreach (ObjectTreeExplorerNode aNode in
                    this.objectTreeExplorer1.ultraTree1.SelectedNodes)
                {
                    objs[counter] = aNode.Tag;
                    counter++;
                }
				ActionAttribute localCutActionAttribute =
					ActionAttribute.GetActions(typeof(CarrierMarketStore),
					"Cut");
		// All three conditions must hold. A missing attribute, no allowed method, or a refusal
		// means no cut and no drag.
		if ((localCutActionAttribute != null)&&(localCutActionAttribute.HasAllowedMethod)&&(localCutActionAttribute.FireAllowed(objs)))
				{
					// Cut runs before DoDragDrop starts the drag operation.
					MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses.Cut(objs);
				this.objectTreeExplorer1.ultraTree1.DoDragDrop(objs, System.Windows.Forms.DragDropEffects.Move);
				}
            }
        }

        /// <summary>
        /// Pastes into the market under the cursor. The target is found from the drop point, and
        /// e.Data is not read here.
        /// </summary>
        private void ultraTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
			ActionAttribute localPasteActionAttribute =
				ActionAttribute.GetActions(typeof(CarrierMarketStoreDictionary),
				"Paste");
			if (localPasteActionAttribute == null)return;
            // Starts from None, so a drop on any node other than an accepting market reports no
            // effect.
            e.Effect = DragDropEffects.None;
            System.Drawing.Point aPoint = new System.Drawing.Point(e.X, e.Y);
            // e.X and e.Y are screen coordinates; GetNodeFromPoint needs tree client coordinates.
            aPoint = this.objectTreeExplorer1.ultraTree1.PointToClient(aPoint);
            UltraTreeNode node = this.objectTreeExplorer1.ultraTree1.GetNodeFromPoint(aPoint);

            if (node == null) return;
			// Only market nodes accept drops, and only when Paste is allowed on that market's
			// MarketStores.
			if ((node.Tag is CarrierMarket) 
				&& localPasteActionAttribute.HasAllowedMethod
				&& localPasteActionAttribute.FireAllowed(((CarrierMarket)node.Tag).MarketStores))
			{
				e.Effect = DragDropEffects.Move;

				MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses.Paste((((
					CarrierMarket)node.Tag).MarketStores));
			}
        }

        /// <summary>
        /// Repeats the DragDrop test so the cursor shows Move exactly where a drop would paste.
        /// </summary>
        private void ultraTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
			ActionAttribute localPasteActionAttribute =
				ActionAttribute.GetActions(typeof(CarrierMarketStoreDictionary),
				"Paste");

            // Cleared before the attribute check, so a missing Paste action shows no drop effect
            // at all.
            e.Effect = DragDropEffects.None;
			if (localPasteActionAttribute == null) return;
            System.Drawing.Point aPoint = new System.Drawing.Point(e.X, e.Y);
            aPoint = this.objectTreeExplorer1.ultraTree1.PointToClient(aPoint);
            UltraTreeNode node = this.objectTreeExplorer1.ultraTree1.GetNodeFromPoint(aPoint);

            if (node == null) return;
			if ((node.Tag is CarrierMarket)
				&& localPasteActionAttribute.HasAllowedMethod
				&& localPasteActionAttribute.FireAllowed((((CarrierMarket)node.Tag).MarketStores)))
			{
				e.Effect = DragDropEffects.Move;
			}

        }

        private void objectTreeExplorer1_AfterNavigatorSelectedObjectChanged(object sender, SelectedObjectEventArgs e)
        {
            // Delete and Modify act on the tree selection, so their Enabled state has to follow
            // it.
            CheckCustomActionAllowed();
        }

        /// <summary>
        /// Fires the clicked tool's action. Tools with a Type.Missing Source act on the current
        /// tree selection; Create acts on its stored Markets collection.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.SharedProps.Tag is ActionData)
            {
                ActionData aActionData =
                    (ActionData)e.Tool.SharedProps.Tag;
                if (aActionData.Source.Equals(Type.Missing))
                {
                    ActionAttribute.FireAction(aActionData.Action,
                        objectTreeExplorer1.NavigatorSelectedObjects);
                }
                else
                {
                    ActionAttribute.FireAction(aActionData.Action,
                        aActionData.Source);
                }
            }
        }

        /// <summary>
        /// Commits the four grids' edits, then saves through the validation page. Returns false as
        /// soon as any step fails.
        /// </summary>
        public bool SaveData()
        {
            // The checks short-circuit. If the dealer code grid fails EndEdit, the other grids are
            // not ended and nothing is saved.
            if (!this.ogeCarrierDealerCodes.EndEdit() ||
                !this.ogeCommissionType.EndEdit() ||
                !this.ogeContractTerm.EndEdit() ||
                !this.ogeContractType.EndEdit())
                return false;

            // Only the validation page performs a save here; if it fails, its tab is brought
            // forward so the problem is visible.
            bool result = this.validationCtrl.SaveData();
            if (!result)
                this.ultraTabControl1.Tabs["PageValidation"].Selected = true;
            return result;
        }

        /// <summary>
        /// Grids count as changed only while they are in edit mode; committed grid edits are not
        /// reported here.
        /// </summary>
        public bool IsHasChanges
        {
            get
            {
                return
                    this.validationCtrl.IsChanged ||
                    this.ogeContractType.InEditMode ||
                    this.ogeCarrierDealerCodes.InEditMode ||
                    this.ogeCommissionType.InEditMode ||
                    this.ogeContractTerm.InEditMode;
            }
        }

        private void ultraTabControl1_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            // The tab switch is cancelled only when there are changes and saving them fails; with
            // no changes the switch always proceeds.
            if ((this.IsHasChanges) && (!this.SaveData()))
                e.Cancel = true;
        }
    }
}
