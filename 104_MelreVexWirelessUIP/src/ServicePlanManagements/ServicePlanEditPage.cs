/*
 * Hosts a tabbed editor for one service plan, with pages for general data, markets, commissions,
 * plan options, feature ratings, plan codes and additional parameters, under a header that shows
 * the carrier, group and plan name. Assigning SelectedServicePlan pushes the plan into every child
 * page, loads commissions when permitted and binds the plan codes to an editable grid. The owner
 * calls Save to validate and collect the plan and its commissions, then SavePlanCodes to send grid
 * changes to ServicePlanManager and get back the stored codes. Permission checks against
 * ItemPermission, a configuration flag and product catalog restrictions decide which tabs are
 * visible and which controls stay enabled.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI.Core;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using System.Collections.Generic;
using BusinessBase;

using WW.Common.Data;
using ValnoLia.Contract.ComissionReconciliation;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class ServicePlanEditPage : ValnoLia.Localization.LocalizationUserControlBase
    {
        /// <summary>
        /// Permission signature that gates the Commission tab, loading commissions in
        /// OnSelectedServicePlanChanged and returning commissions from Save.
        /// </summary>
        const string signatureViewModifyCommissions = "M008A005S001F010";

        private ServicePlanShortPage servicePlanShortPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlAdditionalParam;
        private ServicePlanPage servicePlanPage1;
        private ServicePlanAdditionalParamPage servicePlanAdditionalParamPage;
        private ServiceAvailableMarketBrowser serviceAvailableMarketBrowser1;
        private ServiceCommissionPage serviceCommissionPage1;
        /// <summary>
        /// Public, unlike the other child pages, so its members can be reached from outside this
        /// control.
        /// </summary>
        public ServicePlanPlanOptionPage servicePlanPlanOptionPage1;
       
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPagePlanFeatures;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridSPFeatures;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        /// <summary>
        /// Fills the Plan Codes tab and holds the plan code grid, its toolbar docks and the nested
        /// pool activation panel, so disabling it in SetLocked disables all of them.
        /// </summary>
        private System.Windows.Forms.Panel pnlReconciliationCodes;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdReconciliationCodes;
        private UltraToolbarsDockArea _pnlReconciliationCodes_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager toolBarManagerReconciliationCodes;
        private UltraToolbarsDockArea _pnlReconciliationCodes_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _pnlReconciliationCodes_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _pnlReconciliationCodes_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Small nested panel whose grid and toolbar manager are set invisible at design time; its
        /// handlers still run if they are shown.
        /// </summary>
        private System.Windows.Forms.Panel pnlPoolActivationCodes;
        private UltraGrid grdPoolActivationCodes;
        private UltraToolbarsDockArea _pnlPoolActivationCodes_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager toolBarManagerPoolActivationCodes;
        private UltraToolbarsDockArea _pnlPoolActivationCodes_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _pnlPoolActivationCodes_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Built by CheckProductCatalogRestrictions and kept for the lifetime of the control.
        /// </summary>
        private ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions _productCatalogRestrictions;
        /// <summary>
        /// Backing field for SelectedServicePlan; null until a plan is assigned, and most methods
        /// dereference it without a null check.
        /// </summary>
        private ServicePlan _selectedServicePlan = null;

        /// <summary>
        /// Stored and returned by the ComissionReconciliationCodesSchema property only; nothing
        /// else here reads it.
        /// </summary>
        private ComissionReconciliationCodesSchema _crCodesSchema;

        /// <summary>
        /// Created in servicePlanPlanOptionPage1_Load, so they are null until that handler has run.
        /// </summary>
        private GridHelper _reconciliationCodesGridHelper;
        private GridHelper _poolActivationCodesGridHelper;
        public ServicePlanEditPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Permission lookups need a running client, so they are skipped while the control is
            // hosted in the designer.
            if (!LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime))
            {
                if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) != wscommon.Accessible.ALLOW)
                {
                    // Removes the Commission tab entirely rather than hiding it, so later code
                    // cannot make it visible again.
                    ultraTabControl1.Tabs.Remove(ultraTabPageControl3.Tab);
                }
            }
        }

        /// <summary>
        /// Enables or disables the editable child pages together; the header, tab strip and pool
        /// activation panel are left unchanged.
        /// </summary>
        public void SetLocked(bool isLocked)
        {
            this.servicePlanPage1.Enabled = !isLocked;
            this.serviceAvailableMarketBrowser1.Enabled = !isLocked;
            this.servicePlanPlanOptionPage1.Enabled = !isLocked;
            this.servicePlanAdditionalParamPage.Enabled = !isLocked;

            this.pnlReconciliationCodes.Enabled = !isLocked;
            this.ultraGridSPFeatures.Enabled = !isLocked;
            this.serviceCommissionPage1.Enabled = !isLocked;

            // Child controls of the options tab are toggled one by one in addition to the option
            // page itself.
            foreach (Control ctr in ultraTabPageControl4.Controls)
            {
                ctr.Enabled = !isLocked;
            }
        }

        /// <summary>
        /// The base OnLoad runs first so Load subscribers, including
        /// servicePlanPlanOptionPage1_Load, fire before the tab visibility below is set.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ValnoLia.Localization.LocalizationFormBase form = this.FindForm() as ValnoLia.Localization.LocalizationFormBase;

            if (form != null)
            {
                form.IsDefaultLanguage();
            }
            // When the configuration parameter is true the Commission tab is hidden; the cast
            // expects that parameter to hold a bool.
            this.ultraTabPageControl3.Tab.Visible = !(bool)(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile"));
        }

        /// <summary>
        /// Disables the plan options and markets tabs and asks the commission and general pages to
        /// apply their own checks when the permission is not granted; the return value is true on
        /// every path.
        /// </summary>
        internal bool CheckPermissions()
        {
            if (WirelessClient.ApplicationClient.ItemPermission("M008A005S001F005") != wscommon.Accessible.ALLOW)
            {
                DisableControls(this.ultraTabPageControl4.Controls);
                DisableControls(this.ultraTabPageControl2.Controls);

                this.serviceCommissionPage1.CheckPermissions("M008A005S001F005");
                this.servicePlanPage1.CheckPermissions();
            }

            return true;
        }

        /// <summary>
        /// Needs SelectedServicePlan with its group and carrier set, since the carrier reference
        /// number is read to build the restrictions.
        /// </summary>
        public void CheckProductCatalogRestrictions()
        {
            _productCatalogRestrictions = new ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions(null, this.SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber);
            // Restrictions apply only when all four tests pass: the catalog is installed and
            // active, the group reference differs from the named constant, the user name differs
            // from the super user name after trimming and upper-casing both, and a catalog carrier
            // exists.
            if (_productCatalogRestrictions.IsInstalledAndActive &&
                ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions.WELNERIAReference != this.SelectedServicePlan.OwnerServicePlanGroup.ReferenceNumber &&
                wscommon.ApplicationConstants.SUPER_USER.Trim().ToUpper() != WirelessClient.ApplicationClient.Instance.UserName.Trim().ToUpper() &&
                _productCatalogRestrictions.HasProductCatalogCarrier)
            {
                this.servicePlanPage1.CheckProductCatalogRestrictions(_productCatalogRestrictions.DealerManagedFields);
                this.serviceAvailableMarketBrowser1.CheckProductCatalogRestrictions();
                this.servicePlanPlanOptionPage1.objectTreeExplorer1.Enabled = false;
                this.servicePlanPage1.chFeatureOnly.Enabled = false;
                this.toolBarManagerReconciliationCodes.Enabled = false;
                this.grdReconciliationCodes.Enabled = false;
            }
        }

        /// <summary>
        /// Disables only the direct children of the collection; nested controls become unusable
        /// through their disabled parent.
        /// </summary>
        internal static void DisableControls(Control.ControlCollection controls)
        {
            foreach (Control ctr in controls)
            {
                ctr.Enabled = false;
            }
        }

        /// <summary>
        /// Delegates to the market browser, which holds the market list being edited.
        /// </summary>
        public ServicePlanAvailableMarketCollection GetLastAvailableMarkets()
        {
            return this.serviceAvailableMarketBrowser1.GetAvailableMarkets();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components owned by the container are disposed here; child controls are
            // released by the base class.
            if( disposing )
            {
                if (components != null)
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PFeatureID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsChecked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PFeatureName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rate");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CodeTypeId");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBarPoolActivationCodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupPoolActivationCodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CodeTypeId");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBarReconciliationCodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupReconciliationCodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanPage1 = new ServicePlanPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.serviceAvailableMarketBrowser1 = new ServiceAvailableMarketBrowser();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.serviceCommissionPage1 = new ServiceCommissionPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanPlanOptionPage1 = new ServicePlanPlanOptionPage();
            this.ultraTabPagePlanFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridSPFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlReconciliationCodes = new System.Windows.Forms.Panel();
            this.pnlPoolActivationCodes = new System.Windows.Forms.Panel();
            this.grdPoolActivationCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolBarManagerPoolActivationCodes = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.grdReconciliationCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolBarManagerReconciliationCodes = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControlAdditionalParam = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanAdditionalParamPage = new ServicePlanAdditionalParamPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.servicePlanShortPage1 = new ServicePlanShortPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPagePlanFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSPFeatures)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.pnlReconciliationCodes.SuspendLayout();
            this.pnlPoolActivationCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPoolActivationCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarManagerPoolActivationCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReconciliationCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarManagerReconciliationCodes)).BeginInit();
            this.ultraTabPageControlAdditionalParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.servicePlanPage1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(672, 306);
            // 
            // servicePlanPage1
            // 
            this.servicePlanPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanPage1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanPage1.Name = "servicePlanPage1";
            this.servicePlanPage1.SelectedServicePlan = null;
            this.servicePlanPage1.Size = new System.Drawing.Size(672, 306);
            this.servicePlanPage1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.serviceAvailableMarketBrowser1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(672, 306);
            // 
            // serviceAvailableMarketBrowser1
            // 
            this.serviceAvailableMarketBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serviceAvailableMarketBrowser1.Location = new System.Drawing.Point(0, 0);
            this.serviceAvailableMarketBrowser1.Name = "serviceAvailableMarketBrowser1";
            this.serviceAvailableMarketBrowser1.SelectedServicePlan = null;
            this.serviceAvailableMarketBrowser1.Size = new System.Drawing.Size(672, 306);
            this.serviceAvailableMarketBrowser1.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.serviceCommissionPage1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(672, 306);
            // 
            // serviceCommissionPage1
            // 
            this.serviceCommissionPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.serviceCommissionPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serviceCommissionPage1.Location = new System.Drawing.Point(0, 0);
            this.serviceCommissionPage1.Name = "serviceCommissionPage1";
            this.serviceCommissionPage1.SelectedCarrier = null;
            this.serviceCommissionPage1.Size = new System.Drawing.Size(672, 306);
            this.serviceCommissionPage1.TabIndex = 0;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.servicePlanPlanOptionPage1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(672, 306);
            // 
            // servicePlanPlanOptionPage1
            // 
            this.servicePlanPlanOptionPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanPlanOptionPage1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanPlanOptionPage1.Name = "servicePlanPlanOptionPage1";
            this.servicePlanPlanOptionPage1.SelectedServicePlan = null;
            this.servicePlanPlanOptionPage1.Size = new System.Drawing.Size(672, 306);
            this.servicePlanPlanOptionPage1.TabIndex = 0;
            this.servicePlanPlanOptionPage1.Load += new System.EventHandler(this.servicePlanPlanOptionPage1_Load);
            // 
            // ultraTabPagePlanFeatures
            // 
            this.ultraTabPagePlanFeatures.Controls.Add(this.ultraGridSPFeatures);
            this.ultraTabPagePlanFeatures.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPagePlanFeatures.Name = "ultraTabPagePlanFeatures";
            this.ultraTabPagePlanFeatures.Size = new System.Drawing.Size(672, 306);
            // 
            // ultraGridSPFeatures
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn4.Header.Caption = "Active";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn4.Width = 28;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Features";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 148;
            ultraGridColumn6.Header.Caption = "Rating";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "nn";
            ultraGridColumn6.MaxValue = 10;
            ultraGridColumn6.MinValue = 0;
            ultraGridColumn6.Width = 45;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.ultraGridSPFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridSPFeatures.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridSPFeatures.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridSPFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridSPFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSPFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridSPFeatures.Location = new System.Drawing.Point(0, 0);
            this.ultraGridSPFeatures.Name = "ultraGridSPFeatures";
            this.ultraGridSPFeatures.Size = new System.Drawing.Size(672, 306);
            this.ultraGridSPFeatures.TabIndex = 0;
            this.ultraGridSPFeatures.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGridSPFeatures_CellDataError);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.pnlReconciliationCodes);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(672, 306);
            // 
            // pnlReconciliationCodes
            // 
            this.pnlReconciliationCodes.Controls.Add(this.pnlPoolActivationCodes);
            this.pnlReconciliationCodes.Controls.Add(this.grdReconciliationCodes);
            this.pnlReconciliationCodes.Controls.Add(this._pnlReconciliationCodes_Toolbars_Dock_Area_Left);
            this.pnlReconciliationCodes.Controls.Add(this._pnlReconciliationCodes_Toolbars_Dock_Area_Right);
            this.pnlReconciliationCodes.Controls.Add(this._pnlReconciliationCodes_Toolbars_Dock_Area_Top);
            this.pnlReconciliationCodes.Controls.Add(this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom);
            this.pnlReconciliationCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReconciliationCodes.Location = new System.Drawing.Point(0, 0);
            this.pnlReconciliationCodes.Name = "pnlReconciliationCodes";
            this.pnlReconciliationCodes.Size = new System.Drawing.Size(672, 306);
            this.pnlReconciliationCodes.TabIndex = 0;
            // 
            // pnlPoolActivationCodes
            // 
            this.pnlPoolActivationCodes.Controls.Add(this.grdPoolActivationCodes);
            this.pnlPoolActivationCodes.Controls.Add(this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left);
            this.pnlPoolActivationCodes.Controls.Add(this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right);
            this.pnlPoolActivationCodes.Controls.Add(this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top);
            this.pnlPoolActivationCodes.Controls.Add(this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom);
            this.pnlPoolActivationCodes.Location = new System.Drawing.Point(577, 245);
            this.pnlPoolActivationCodes.Name = "pnlPoolActivationCodes";
            this.pnlPoolActivationCodes.Size = new System.Drawing.Size(75, 17);
            this.pnlPoolActivationCodes.TabIndex = 1;
            // 
            // grdPoolActivationCodes
            // 
            this.toolBarManagerPoolActivationCodes.SetContextMenuUltra(this.grdPoolActivationCodes, "popupPoolActivationCodes");
            this.grdPoolActivationCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 174;
            ultraGridColumn8.Header.Caption = "Codes for Carrier Interface";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 88;
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 177;
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 177;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.grdPoolActivationCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdPoolActivationCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdPoolActivationCodes.DisplayLayout.MaxColScrollRegions = 1;
            this.grdPoolActivationCodes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdPoolActivationCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdPoolActivationCodes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdPoolActivationCodes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdPoolActivationCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdPoolActivationCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdPoolActivationCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdPoolActivationCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdPoolActivationCodes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdPoolActivationCodes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdPoolActivationCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdPoolActivationCodes.Location = new System.Drawing.Point(105, 168);
            this.grdPoolActivationCodes.Name = "grdPoolActivationCodes";
            this.grdPoolActivationCodes.Size = new System.Drawing.Size(126, 60);
            this.grdPoolActivationCodes.TabIndex = 0;
            this.grdPoolActivationCodes.Text = "ultraGrid1";
            this.grdPoolActivationCodes.Visible = false;
            this.grdPoolActivationCodes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdPoolActivationCodes_BeforeRowsDeleted);
            this.grdPoolActivationCodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdPoolActivationCodes_MouseDown);
            this.grdPoolActivationCodes.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdReconciliationCodes_BeforeRowUpdate);
            // 
            // _pnlPoolActivationCodes_Toolbars_Dock_Area_Left
            // 
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.Name = "_pnlPoolActivationCodes_Toolbars_Dock_Area_Left";
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolBarManagerPoolActivationCodes;
            // 
            // toolBarManagerPoolActivationCodes
            // 
            this.toolBarManagerPoolActivationCodes.DesignerFlags = 1;
            this.toolBarManagerPoolActivationCodes.DockWithinContainer = this.pnlPoolActivationCodes;
            this.toolBarManagerPoolActivationCodes.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Text = "toolBarPoolActivationCodes";
            this.toolBarManagerPoolActivationCodes.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedPropsInternal.Caption = "Delete";
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool1.SharedPropsInternal.Caption = "popupPoolActivationCodes";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.toolBarManagerPoolActivationCodes.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenuTool1});
            this.toolBarManagerPoolActivationCodes.Visible = false;
            this.toolBarManagerPoolActivationCodes.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolBarManagerPoolActivationCodes_ToolClick);
            // 
            // _pnlPoolActivationCodes_Toolbars_Dock_Area_Right
            // 
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(75, 25);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.Name = "_pnlPoolActivationCodes_Toolbars_Dock_Area_Right";
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolBarManagerPoolActivationCodes;
            // 
            // _pnlPoolActivationCodes_Toolbars_Dock_Area_Top
            // 
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.Name = "_pnlPoolActivationCodes_Toolbars_Dock_Area_Top";
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(75, 25);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolBarManagerPoolActivationCodes;
            // 
            // _pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom
            // 
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 17);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.Name = "_pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom";
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(75, 0);
            this._pnlPoolActivationCodes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolBarManagerPoolActivationCodes;
            // 
            // grdReconciliationCodes
            // 
            this.grdReconciliationCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBarManagerReconciliationCodes.SetContextMenuUltra(this.grdReconciliationCodes, "popupReconciliationCodes");
            this.grdReconciliationCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 172;
            ultraGridColumn12.Header.Caption = "Plan Codes";
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.Width = 648;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 178;
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 178;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            this.grdReconciliationCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdReconciliationCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdReconciliationCodes.DisplayLayout.MaxColScrollRegions = 1;
            this.grdReconciliationCodes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdReconciliationCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdReconciliationCodes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdReconciliationCodes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdReconciliationCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdReconciliationCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdReconciliationCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdReconciliationCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdReconciliationCodes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdReconciliationCodes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdReconciliationCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdReconciliationCodes.Location = new System.Drawing.Point(0, 24);
            this.grdReconciliationCodes.Name = "grdReconciliationCodes";
            this.grdReconciliationCodes.Size = new System.Drawing.Size(669, 281);
            this.grdReconciliationCodes.TabIndex = 0;
            this.grdReconciliationCodes.AfterRowsDeleted += new System.EventHandler(this.grdReconciliationCodes_AfterRowsDeleted);
            this.grdReconciliationCodes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdReconciliationCodes_BeforeRowsDeleted);
            this.grdReconciliationCodes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdReconciliationCodes_MouseDown);
            this.grdReconciliationCodes.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdReconciliationCodes_BeforeRowUpdate);
            this.grdReconciliationCodes.InitializeTemplateAddRow += new Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventHandler(this.grdReconciliationCodes_InitializeTemplateAddRow);
            // 
            // _pnlReconciliationCodes_Toolbars_Dock_Area_Left
            // 
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.Name = "_pnlReconciliationCodes_Toolbars_Dock_Area_Left";
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 281);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolBarManagerReconciliationCodes;
            // 
            // toolBarManagerReconciliationCodes
            // 
            this.toolBarManagerReconciliationCodes.DesignerFlags = 1;
            this.toolBarManagerReconciliationCodes.DockWithinContainer = this.pnlReconciliationCodes;
            this.toolBarManagerReconciliationCodes.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            ultraToolbar2.Text = "toolBarReconciliationCodes";
            this.toolBarManagerReconciliationCodes.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonTool5.SharedPropsInternal.Caption = "Delete";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool2.SharedPropsInternal.Caption = "popupReconciliationCodes";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
            this.toolBarManagerReconciliationCodes.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            popupMenuTool2});
            this.toolBarManagerReconciliationCodes.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolBarManagerReconciliationCodes_ToolClick);
            // 
            // _pnlReconciliationCodes_Toolbars_Dock_Area_Right
            // 
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(672, 25);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.Name = "_pnlReconciliationCodes_Toolbars_Dock_Area_Right";
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 281);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolBarManagerReconciliationCodes;
            // 
            // _pnlReconciliationCodes_Toolbars_Dock_Area_Top
            // 
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.Name = "_pnlReconciliationCodes_Toolbars_Dock_Area_Top";
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(672, 25);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolBarManagerReconciliationCodes;
            // 
            // _pnlReconciliationCodes_Toolbars_Dock_Area_Bottom
            // 
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 306);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.Name = "_pnlReconciliationCodes_Toolbars_Dock_Area_Bottom";
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(672, 0);
            this._pnlReconciliationCodes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolBarManagerReconciliationCodes;
            // 
            // ultraTabPageControlAdditionalParam
            // 
            this.ultraTabPageControlAdditionalParam.Controls.Add(this.servicePlanAdditionalParamPage);
            this.ultraTabPageControlAdditionalParam.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlAdditionalParam.Name = "ultraTabPageControlAdditionalParam";
            this.ultraTabPageControlAdditionalParam.Size = new System.Drawing.Size(672, 306);
            // 
            // servicePlanAdditionalParamPage
            // 
            this.servicePlanAdditionalParamPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanAdditionalParamPage.Location = new System.Drawing.Point(0, 0);
            this.servicePlanAdditionalParamPage.Name = "servicePlanAdditionalParamPage";
            this.servicePlanAdditionalParamPage.SelectedServicePlan = null;
            this.servicePlanAdditionalParamPage.Size = new System.Drawing.Size(672, 306);
            this.servicePlanAdditionalParamPage.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPagePlanFeatures);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControlAdditionalParam);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 44);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(676, 332);
            this.ultraTabControl1.TabIndex = 2;
            ultraTab1.Key = "tabGeneral";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "tabAvailable";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Available";
            ultraTab3.Key = "tabCommission";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Commission";
            ultraTab4.Key = "tabServicePlanOptions";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Service Plan Options";
            ultraTab5.Key = "tabPlanCharacteristics";
            ultraTab5.TabPage = this.ultraTabPagePlanFeatures;
            ultraTab5.Text = "Plan Characteristics";
            ultraTab6.Key = "tabPlanCodes";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Plan Codes";
            ultraTab7.Key = "tabAdditionalParam";
            ultraTab7.TabPage = this.ultraTabPageControlAdditionalParam;
            ultraTab7.Text = "Additional Parameters";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(672, 306);
            // 
            // servicePlanShortPage1
            // 
            this.servicePlanShortPage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.servicePlanShortPage1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanShortPage1.Name = "servicePlanShortPage1";
            this.servicePlanShortPage1.Size = new System.Drawing.Size(676, 44);
            this.servicePlanShortPage1.TabIndex = 1;
            // 
            // ServicePlanEditPage
            // 
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.servicePlanShortPage1);
            this.Name = "ServicePlanEditPage";
            this.Size = new System.Drawing.Size(676, 376);
            this.Load += new System.EventHandler(this.servicePlanPlanOptionPage1_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPagePlanFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSPFeatures)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.pnlReconciliationCodes.ResumeLayout(false);
            this.pnlPoolActivationCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPoolActivationCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarManagerPoolActivationCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReconciliationCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarManagerReconciliationCodes)).EndInit();
            this.ultraTabPageControlAdditionalParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The setter reloads the child pages only when a different reference is assigned, so
        /// assigning the same plan object again does not refresh them.
        /// </summary>
        public ServicePlan SelectedServicePlan
        {
            set
            {
                if (_selectedServicePlan != value)
                {
                    _selectedServicePlan = value;
                    OnSelectedServicePlanChanged();
                }
            }
            get
            {
                return _selectedServicePlan;
            }
        }

        /// <summary>
        /// Returns false and shows a message only when both dates are DateTime values and the start
        /// compares later than the end; a missing date on either side passes.
        /// </summary>
        private bool CheckDateStartDateFinish()
        {
            if ((this.servicePlanPage1.DateStart() is System.DateTime)
                    && (this.servicePlanPage1.DateEnd() is System.DateTime)
                    && CDataSetUtils.ConvertToDateNow(this.servicePlanPage1.DateStart())
                            .CompareTo(CDataSetUtils.ConvertToDateNow(this.servicePlanPage1.DateEnd())) > 0)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.ERROR_CheckStartAndEndDates), ResManager.GetString(ResourceMessage.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both out parameters are assigned on every return path; sp is always the
        /// SelectedServicePlan object itself, and commissions is an empty array whenever false is
        /// returned.
        /// </summary>
        public bool Save(out ServicePlan sp, out ComissionValue[] commissions)
        {
            if (!CheckDateStartDateFinish())
            {
                commissions = new ComissionValue[]{};
                sp = this.SelectedServicePlan;
                return false;
            }

            // Filled by the general page with the text of every failed check, shown as one
            // warning.
            string errors = string.Empty;
            if (!this.servicePlanPage1.CheckData(ref errors))
            {
                System.Windows.Forms.MessageBox.Show(errors, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                commissions = new ComissionValue[]{};
                sp = this.SelectedServicePlan;
                return false;
            }

            sp = this.SelectedServicePlan;
            // Both pages finish editing before the carrier-specific checks below read fields from
            // sp.
            this.servicePlanPage1.EndEdit();
            this.servicePlanAdditionalParamPage.EndEdit();

            // For the carrier with this reference number, a zero line type, package ID or
            // component ID each blocks saving, checked in that order so only the first failure is
            // reported.
            if (sp.Fruit_LineTypeID == 0 && sp.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                System.Windows.Forms.MessageBox.Show("Line Type can not be empty!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                commissions = new ComissionValue[] { };
                return false;
            }
            if (sp.OfferBook_PackageID == 0 && sp.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                System.Windows.Forms.MessageBox.Show("PackageID can not be empty!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                commissions = new ComissionValue[] { };
                return false;
            }
            if (sp.OfferBook_PlanProductDependency_ComponentID == 0 && sp.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                System.Windows.Forms.MessageBox.Show("ComponentID can not be empty!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                commissions = new ComissionValue[] { };
                return false;
            }
            
            // Users without commission permission get an empty array, so nothing from the
            // commission page is saved for them.
            if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) != wscommon.Accessible.ALLOW)
            {
                commissions = new ComissionValue[]{};
            }
            else
            {
                commissions = this.serviceCommissionPage1.PrepareForSaveCommissions();
            }
            return true;
        }

        /// <summary>
        /// Call after the plan has been stored so sp.Identity can be written into every code row;
        /// planCodes ends up holding the codes now bound to the grid.
        /// </summary>
        public void SavePlanCodes(ServicePlan sp, out ServicePlanCode[] planCodes)
        {
            planCodes = new ServicePlanCode[] { };

            // create DataSet to pass it to the Save
            DataSet dataSet = new DataSet();
            // The grid's own table is used so its row states show which codes were added, changed
            // or deleted.
            DataTable dt = this.grdReconciliationCodes.DataSource as DataTable;
            // update service plan ids in code table
            this.UpdateServicePlanId(dt, sp.Identity);

            // A copy is sent since the grid's table keeps its own owner; Copy keeps the row
            // states, so the command still sees the pending changes.
            dataSet.Tables.Add(dt.Copy());
            DataSet ds = null;
            try
            {
                ds = ServicePlanManager.Instance.ExecuteCustomCommand("UpdatePlanCodes", dataSet, null);
            }
            catch 
            {
                // On any failure every pending change in the grid table is rolled back, including
                // the user's edits and the plan ids just written, and the exception is passed on.
                dt.RejectChanges();
                throw;
            }
            // When the command returns a table it becomes the grid source and is marked unchanged;
            // otherwise the original table with its pending changes stays bound.
            if (ds != null && ds.Tables.Count > 0)
            {
                this.grdReconciliationCodes.DataSource = ds.Tables[0];
                ds.Tables[0].AcceptChanges();
            }

            planCodes = ConvertTable2PlanCodes(this.grdReconciliationCodes.DataSource as DataTable);
        }

        private System.Data.DataTable CreateIdentityTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            return dt;
        }

        /// <summary>
        /// Reads columns by position, Id first and Code second, as built by
        /// CreatePlanCodesDataTable; a DBNull cell leaves that member at its default, and every
        /// code gets the current plan's identity. A three-row table yields three codes in row
        /// order.
        /// </summary>
        private ServicePlanCode[] ConvertTable2PlanCodes(DataTable dt)
        {
            int servicePlanId = this.SelectedServicePlan.Identity;
            ServicePlanCode[] codes = new ServicePlanCode[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                System.Data.DataRow dr = dt.Rows[i];
                ServicePlanCode code = new ServicePlanCode();
                if (dr[0] != System.DBNull.Value)
                {
                    code.ServicePlanCodeID = (int)dr[0];
                }
                if (dr[1] != System.DBNull.Value)
                {
                    code.Code = (string)dr[1];
                }
                code.ServicePlanID = servicePlanId;
                codes[i] = code;
            }

            return codes;
        }

        /// <summary>
        /// Column order matters: ConvertTable2PlanCodes, ConvertPlanCodes2DataTable and
        /// UpdateServicePlanId address these columns by index 0, 1 and 2.
        /// </summary>
        private System.Data.DataTable CreatePlanCodesDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Code", typeof(string));
            dt.Columns.Add("ServicePlanId", typeof(int));
            return dt;
        }

        /// <summary>
        /// A null array gives an empty table; AcceptChanges marks the loaded rows unchanged so only
        /// later grid edits appear as changes in SavePlanCodes.
        /// </summary>
        private System.Data.DataTable ConvertPlanCodes2DataTable(ServicePlanCode[] codes)
        {
            DataTable dt = CreatePlanCodesDataTable();
            if (codes != null)
            {
                foreach (ServicePlanCode planCode in codes)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = planCode.ServicePlanCodeID;
                    dr[1] = planCode.Code;
                    dr[2] = planCode.ServicePlanID;
                    dt.Rows.Add(dr);
                }
            }
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Writes the id into column 2, the ServicePlanId column, of each row that is not deleted.
        /// </summary>
        private void UpdateServicePlanId(System.Data.DataTable dt, int servicePlanId)
        {
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                if (dt.Rows[i].RowState != DataRowState.Deleted)
                {
                    dt.Rows[i][2] = servicePlanId;
                }
            }
        }

        /// <summary>
        /// Returns the first grid row whose Code equals the value, or null when nothing is bound or
        /// nothing matches.
        /// </summary>
        private System.Data.DataRow GetRowByCode(string planOptionCode)
        {
            DataTable dt = this.grdReconciliationCodes.DataSource as DataTable;
            if (dt == null)
            {
                return null;
            }

            // Single quotes are doubled for the filter syntax; a code of O'Neil becomes the filter
            // Code='O''Neil'.
            DataRow[] dr = dt.Select(String.Format("Code='{0}'", planOptionCode.Replace("'", "''")), "");
            if (dr.Length == 0)
            {
                return null;
            }
            return dr[0];
        }

        /// <summary>
        /// The general and additional parameter pages receive the value even when it is null; every
        /// other step needs a plan and is skipped.
        /// </summary>
        private void OnSelectedServicePlanChanged()
        {
            this.servicePlanPage1.SelectedServicePlan = this.SelectedServicePlan;
            this.servicePlanAdditionalParamPage.SelectedServicePlan = this.SelectedServicePlan;

            if (this.SelectedServicePlan == null)
            {
                return;
            }

            if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) == wscommon.Accessible.ALLOW)
            {
                this.serviceCommissionPage1.SelectedCarrier = this.SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier;
            }
            this.RefreshShort(this.SelectedServicePlan.ServicePlanName);

            if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) == wscommon.Accessible.ALLOW)
            {
                // A positive Identity marks a stored plan whose commissions are fetched; any other
                // value gets an empty commission set.
                if (this.SelectedServicePlan.Identity > 0)
                {
                    this.serviceCommissionPage1.SetCommissionDataSet(ServicePlanManager.Instance.GetServicePlanCommission(this.SelectedServicePlan));
                }
                else
                {
                    this.serviceCommissionPage1.CreateEmpty();
                }
            }

            this.servicePlanPlanOptionPage1.SelectedServicePlan = this.SelectedServicePlan;
            this.serviceAvailableMarketBrowser1.SelectedServicePlan = this.SelectedServicePlan;

            // Rebinding replaces any unsaved plan code edits from a previous plan.
            this.grdReconciliationCodes.DataSource = this.ConvertPlanCodes2DataTable(this.SelectedServicePlan.PlanCodes);

            // The Code column exists only after the table from ConvertPlanCodes2DataTable is
            // bound, so the 50-character limit is set after binding.
            this.grdReconciliationCodes.DisplayLayout.Bands[0].Columns["Code"].MaxLength = 50;
        }

        /// <summary>
        /// Wired to the Load event of both the option page and this control; it returns early in
        /// the designer.
        /// </summary>
        private void servicePlanPlanOptionPage1_Load(object sender, System.EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Requires servicePlanPage1 to hold a plan with group and carrier; the Additional
            // Parameters tab stays only for the carrier with this reference number.
            if (this.servicePlanPage1.SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber != "BILLPAYMENT_C30IPH")
            {
                ultraTabControl1.Tabs.Remove(this.ultraTabPageControlAdditionalParam.Tab);
            }

            // Keeps the header path in step with the name typed on the general page.
            this.servicePlanPage1.NameChanged += new NameChangedHandler(servicePlanPage1_NameChanged);

            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(this.ultraGridSPFeatures);
            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(this.grdReconciliationCodes);
            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(this.grdPoolActivationCodes);
            
            // The pool grid helper is used by grdPoolActivationCodes_MouseDown to select the row
            // under the cursor.
            _reconciliationCodesGridHelper = new GridHelper( this.grdReconciliationCodes);
            _poolActivationCodesGridHelper = new GridHelper(this.grdPoolActivationCodes);

            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.toolBarManagerReconciliationCodes);
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(
                                this.toolBarManagerReconciliationCodes);

            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.toolBarManagerPoolActivationCodes);
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(
                                this.toolBarManagerPoolActivationCodes);
        }

        /// <summary>
        /// Finishes pending edits on the two pages that Save also finishes, without running any
        /// validation.
        /// </summary>
        public void EndEdit()
        {
            this.servicePlanPage1.EndEdit();
            this.servicePlanAdditionalParamPage.EndEdit();
        }

        /// <summary>
        /// Delegates to the additional parameter page and returns its result unchanged.
        /// </summary>
        public bool SaveAccCategories()
        {
            return this.servicePlanAdditionalParamPage.SaveAccCategories();
        }

        void servicePlanPage1_NameChanged(string newName)
        {
            this.RefreshShort(newName);
        }

        /// <summary>
        /// Builds the header path from carrier, group and the given name; carrier A, group B and
        /// name C give "A \ B \ C".
        /// </summary>
        void RefreshShort(string name)
        {
            this.servicePlanShortPage1.SetPath(string.Format("{0} \\ {1} \\ {2}", this.SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.Name,
                                this.SelectedServicePlan.OwnerServicePlanGroup.Name, name));
        }


        /// <summary>
        /// Passes straight through to the features grid with no conversion.
        /// </summary>
        public Object PlanFeaturesDataSource
        {
            set { this.ultraGridSPFeatures.DataSource = value; }
            get { return this.ultraGridSPFeatures.DataSource; }
        }

        /// <summary>
        /// Reports changes only for an FLCollection source; null or any other source type gives
        /// false, and a non-null GetChanges result gives true.
        /// </summary>
        public Boolean PlanFeaturesModified
        {
            get
            {
                if (this.ultraGridSPFeatures.DataSource == null)
                    return false;

                if (!(this.ultraGridSPFeatures.DataSource is FLCollection))
                    return false;

                return ((FLCollection)this.ultraGridSPFeatures.DataSource).GetChanges() != null;
            }
        }

        private void ultraGridSPFeatures_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // Suppresses the grid's own error handling so only the message below is shown.
            e.RaiseErrorEvent = false;
            switch (System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.ERROR_CsvBadValueDataMsg),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error))
            {
                // OK keeps the cell in edit mode so the value can be corrected; Cancel puts back
                // the value the cell had before editing.
                case DialogResult.OK:
                    e.StayInEditMode = true;
                    this.ultraGridSPFeatures.Focus();
                    break;

                case DialogResult.Cancel:
                    e.RestoreOriginalValue = true;
                    break;
            }
        }

        /// <summary>
        /// Gets and sets the comisson reconciliation codes schema
        /// </summary>
        internal ComissionReconciliationCodesSchema ComissionReconciliationCodesSchema
        {
            get
            {
                return this._crCodesSchema;
            }
            set
            {
                this._crCodesSchema = value;
            }
        }

        private void grdReconciliationCodes_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Delete(false) skips the grid's built-in prompt; grdReconciliationCodes_BeforeRowsDeleted
        /// still runs and shows its own confirmation.
        /// </summary>
        private void toolBarManagerReconciliationCodes_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                if (this.grdReconciliationCodes.ActiveRow != null)
                {
                    this.grdReconciliationCodes.ActiveRow.Delete(false);
                }
            }
        }

        /// <summary>
        /// Cancelling the dialog cancels the delete, so the row stays in the table.
        /// </summary>
        private void grdReconciliationCodes_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // suppress standard message
            e.DisplayPromptMsg = false;
            // show delete confirmation
            e.Cancel = System.Windows.Forms.MessageBox.Show(GetLocalizedString("warn_WouldYouLikeToDelPlanCode"),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
        }

        /// <summary>
        /// Fetches all carriers on every call and walks carrier, group, plan and code in order,
        /// returning the first plan with an exactly matching, case-sensitive code, or null if none.
        /// </summary>
        private ServicePlan GetServicePlanByPlanCode(string planCode)
        {
            Carrier[] carriers = ServicePlanManager.Instance.GetCarriers();
            foreach (Carrier car in carriers)
            {
                foreach (ServicePlanGroup spDroup in car.ServicePlanGroups.Groups)
                {
                    foreach (ServicePlan sp in spDroup.GroupServicePlans.ServicePlans)
                    {
                        foreach (ServicePlanCode code in sp.PlanCodes)
                        {
                            if (planCode == code.Code)
                            {
                                return sp;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Also handles BeforeRowUpdate for the pool activation grid, but it always reads the Code
        /// cell and looks up rows in the plan code grid.
        /// </summary>
        private void grdReconciliationCodes_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            // An empty code is accepted without any duplicate check.
            if (e.Row.Cells["Code"].Value is System.DBNull)
            {
                return;
            }

            // The trimmed value is used for both lookups, so " X1 " is checked and stored as "X1".
            string code = ((string)e.Row.Cells["Code"].Value).Trim();
            ServicePlan foundServicePlan = this.GetServicePlanByPlanCode(code);
            
            // Rejected when the grid already holds a row with this code or another plan already
            // owns it; a match on the selected plan alone does not reject.
            if (this.GetRowByCode(code) != null || (foundServicePlan != null && foundServicePlan != this.SelectedServicePlan))
            {
                if (foundServicePlan != null)
                {
                    // Names the owning carrier and plan after the localized prefix and closes the
                    // text with a bracket.
                    System.Windows.Forms.MessageBox.Show(GetLocalizedString("warn_PlanCodeExistsIn")
                            + foundServicePlan.OwnerServicePlanGroup.OwnerCarrier.Name + "," + foundServicePlan.ServicePlanName + "]", ResManager.DefaultMessageCaption, MessageBoxButtons.OK);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(GetLocalizedString("warn_PlanCodeExists2"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK);
                }
                e.Cancel = true;
                return;
            }

            // Writes the trimmed code back so the stored value has no surrounding spaces.
            e.Row.Cells["Code"].Value = code;
        }

        private void grdPoolActivationCodes_MouseDown(object sender, MouseEventArgs e)
        {
            // Makes a right-click act on the row under the cursor before the context menu opens.
            _poolActivationCodesGridHelper.SelectRowUnderCursor(e.Location);
        }

        private void toolBarManagerPoolActivationCodes_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                if (this.grdPoolActivationCodes.ActiveRow != null)
                {
                    this.grdPoolActivationCodes.ActiveRow.Delete(false);
                }
            }
        }

        private void grdPoolActivationCodes_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // suppress standard message
            e.DisplayPromptMsg = false;
            // show delete confirmation
            e.Cancel = System.Windows.Forms.MessageBox.Show("Do you want delete selected code?", ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
        }

        /// <summary>
        /// New rows start with the current plan's identity; for an unsaved plan this value is
        /// replaced later by UpdateServicePlanId in SavePlanCodes.
        /// </summary>
        private void grdReconciliationCodes_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            e.TemplateAddRow.Cells["ServicePlanId"].Value = this.SelectedServicePlan.Identity;
        }

        private void grdReconciliationCodes_AfterRowsDeleted(object sender, EventArgs e)
        {
        }
    }
}
