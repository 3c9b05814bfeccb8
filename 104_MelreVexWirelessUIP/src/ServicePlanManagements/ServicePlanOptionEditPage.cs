/*
 * Edits one service plan option through a header path bar and a tab control with General,
 * Available, Commission, Product Features, Plan Option Codes and Additional Parameters tabs.
 * Assigning SelectedServicePlanOption pushes the option into the child pages and, when the
 * commission permission is granted, fills the commission page and the header path. Save validates
 * dates, the general page and carrier-specific required fields, then hands back the option with
 * commission and plan-code arrays. The plan option codes control is built by reflection when the
 * general page loads, and its data is loaded only the first time its tab is selected. Permission
 * and product catalogue checks remove tabs or disable controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Localization;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.UI.Core;
using wscommon;


namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public class ServicePlanOptionEditPage : LocalizationUserControlBase
	{
		/// <summary>
		/// Permission signature that gates the Commission tab; the constructor,
		/// OnSelectedServicePlanOptionChanged and Save each compare it with SecurityEnabled.
		/// </summary>
		private const string signatureViewModifyCommissions = "M008A005S001F011";
		private ServicePlanShortPage servicePlanOptionShortPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ProductCatalogRestrictions _productCatalogRestrictions;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlAdditionalParam;
	
		private PlanOptionPage planOptionPage1;
		private ServiceCommissionPage serviceCommissionPage1;
		private ServicePlanOptionAvailableMarketBrowser servicePlanOptionAvailableMarketBrowser1;
		private ServicePlanOptionAdditionalParamPage servicePlanOptionAdditionalParamPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageProductFeatures;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgPlanOptionsProductFeature; 
        /// <summary>
        /// Backing field of SelectedServicePlanOption; the tab-change handler reads it directly to
        /// get the Identity to load codes for.
        /// </summary>
        private ServicePlanOption _selectedServicePlanOption ;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanOptionEditPage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanOptionEditPage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanOptionEditPage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Set in planOptionPage1_Load from the reflected factory; it stays null until that handler
        /// runs, and the tab-change handler calls Load on it.
        /// </summary>
        public IServicePlanCodesControl IControl;
        /// <summary>
        /// Once true, later selections of the codes tab skip reloading; setting it back to false
        /// makes the next selection load again.
        /// </summary>
        public bool IsCodesLoaded = false;
        /// <summary>
        /// Read only when the codes control is created in planOptionPage1_Load, so
        /// CheckProductCatalogRestrictions clearing it affects that control only if called before
        /// the load.
        /// </summary>
        private bool isPlanCodesEnabled = true;

        public ServicePlanOptionEditPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// In the designer the permission query below is skipped, leaving every tab in place
			// for layout editing.
			if (this.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) != null || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

            if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) != wscommon.Accessible.SecurityEnabled)
            {
                // Without the permission the Commission tab is taken out of the tab control
                // entirely rather than just hidden.
                this.ultraTabControl1.Tabs.Remove(this.ultraTabPageControl3.Tab);
            }
		}

        /// <summary>
        /// Locks each editing page; the codes tab is walked control by control because its only
        /// control is added at runtime, so before planOptionPage1_Load the loop finds nothing to
        /// lock.
        /// </summary>
        public void SetLocked(bool isLocked)
        {
            planOptionPage1.Enabled = !isLocked;
            servicePlanOptionAvailableMarketBrowser1.Enabled = !isLocked;
            dgPlanOptionsProductFeature.Enabled = !isLocked;
            servicePlanOptionAdditionalParamPage.Enabled = !isLocked;
            serviceCommissionPage1.Enabled = !isLocked;
            foreach (Control control in ultraTabPageControl4.Controls)
            {
                control.Enabled = !isLocked;
            }
        }

		/// <summary>
		/// When the user lacks this permission, the market tab controls are disabled and both child
		/// pages apply their own checks; the result is true in every case.
		/// </summary>
		internal bool CheckPermissions()
		{
			if (WirelessClient.ApplicationClient.ItemPermission("M008A005S001F008") != wscommon.Accessible.SecurityEnabled)
			{
				ServicePlanEditPage.DisableControls( this.ultraTabPageControl2.Controls );
				this.serviceCommissionPage1.CheckPermissions("M008A005S001F008");						
				this.planOptionPage1.CheckPermissions();	
			}

			return true;
		}

		/// <summary>
		/// Disposes the designer container, which owns the toolbars manager, before the base
		/// control is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

		}

        #region Code generated by Designer

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Six tabs are built with keys; in the feature grid the three ID columns are hidden,
		/// IsChecked shows as a checkbox, FeatureName is read-only, and Rating takes a two-digit
		/// mask limited to 0 through 10.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanOptionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeatureID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsChecked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeatureName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rate");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.planOptionPage1 = new MelreVex.Wireless.UIP.ServicePlanManagements.PlanOptionPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanOptionAvailableMarketBrowser1 = new MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanOptionAvailableMarketBrowser();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.serviceCommissionPage1 = new MelreVex.Wireless.UIP.ServicePlanManagements.ServiceCommissionPage();
            this.ultraTabPageProductFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dgPlanOptionsProductFeature = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanOptionShortPage1 = new MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanShortPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabPageControlAdditionalParam = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.servicePlanOptionAdditionalParamPage = new MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanOptionAdditionalParamPage();
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControlAdditionalParam.SuspendLayout();
            this.ultraTabPageProductFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanOptionsProductFeature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.planOptionPage1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(686, 296);
            // 
            // planOptionPage1
            // 
            this.planOptionPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planOptionPage1.Location = new System.Drawing.Point(0, 0);
            this.planOptionPage1.Name = "planOptionPage1";
            this.planOptionPage1.SelectedServicePlanOption = null;
            this.planOptionPage1.Size = new System.Drawing.Size(686, 296);
            this.planOptionPage1.TabIndex = 0;
            this.planOptionPage1.Load += new System.EventHandler(this.planOptionPage1_Load);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.servicePlanOptionAvailableMarketBrowser1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(686, 296);
            // 
            // servicePlanOptionAvailableMarketBrowser1
            // 
            this.servicePlanOptionAvailableMarketBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanOptionAvailableMarketBrowser1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanOptionAvailableMarketBrowser1.Name = "servicePlanOptionAvailableMarketBrowser1";
            this.servicePlanOptionAvailableMarketBrowser1.SelectedPlanOption = null;
            this.servicePlanOptionAvailableMarketBrowser1.Size = new System.Drawing.Size(686, 296);
            this.servicePlanOptionAvailableMarketBrowser1.TabIndex = 0;
            this.servicePlanOptionAvailableMarketBrowser1.Load += new System.EventHandler(this.servicePlanOptionAvailableMarketBrowser1_Load);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.serviceCommissionPage1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(686, 296);
            // 
            // serviceCommissionPage1
            // 
            this.serviceCommissionPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.serviceCommissionPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serviceCommissionPage1.Location = new System.Drawing.Point(0, 0);
            this.serviceCommissionPage1.Name = "serviceCommissionPage1";
            this.serviceCommissionPage1.SelectedCarrier = null;
            this.serviceCommissionPage1.Size = new System.Drawing.Size(686, 296);
            this.serviceCommissionPage1.TabIndex = 0;
            // 
            // ultraTabPageProductFeatures
            // 
            this.ultraTabPageProductFeatures.Controls.Add(this.dgPlanOptionsProductFeature);
            this.ultraTabPageProductFeatures.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageProductFeatures.Name = "ultraTabPageProductFeatures";
            this.ultraTabPageProductFeatures.Size = new System.Drawing.Size(686, 296);
            // 
            // ultraTabPageControlAdditionalParam
            // 
            this.ultraTabPageControlAdditionalParam.Controls.Add(this.servicePlanOptionAdditionalParamPage);
            this.ultraTabPageControlAdditionalParam.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlAdditionalParam.Name = "ultraTabPageControlAdditionalParam";
            this.ultraTabPageControlAdditionalParam.Size = new System.Drawing.Size(686, 296);
            // 
            // servicePlanOptionAdditionalParamPage
            // 
            this.servicePlanOptionAdditionalParamPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanOptionAdditionalParamPage.Location = new System.Drawing.Point(0, 0);
            this.servicePlanOptionAdditionalParamPage.Name = "servicePlanOptionAdditionalParamPage";
            this.servicePlanOptionAdditionalParamPage.SelectedServicePlanOption = null;
            this.servicePlanOptionAdditionalParamPage.Size = new System.Drawing.Size(686, 296);
            this.servicePlanOptionAdditionalParamPage.TabIndex = 0;
            // 
            // dgPlanOptionsProductFeature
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
            ultraGridColumn4.Width = 38;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Features";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.Caption = "Rating";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "nn";
            ultraGridColumn6.MaxValue = 10;
            ultraGridColumn6.MinValue = 0;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.dgPlanOptionsProductFeature.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.dgPlanOptionsProductFeature.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgPlanOptionsProductFeature.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.dgPlanOptionsProductFeature.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgPlanOptionsProductFeature.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.dgPlanOptionsProductFeature.DisplayLayout.MaxColScrollRegions = 1;
            this.dgPlanOptionsProductFeature.DisplayLayout.MaxRowScrollRegions = 1;
            this.dgPlanOptionsProductFeature.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgPlanOptionsProductFeature.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgPlanOptionsProductFeature.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dgPlanOptionsProductFeature.DisplayLayout.Override.CellPadding = 0;
            this.dgPlanOptionsProductFeature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPlanOptionsProductFeature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgPlanOptionsProductFeature.Location = new System.Drawing.Point(0, 0);
            this.dgPlanOptionsProductFeature.Name = "dgPlanOptionsProductFeature";
            this.dgPlanOptionsProductFeature.Size = new System.Drawing.Size(686, 296);
            this.dgPlanOptionsProductFeature.TabIndex = 0;
            this.dgPlanOptionsProductFeature.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgPlanOptionsProductFeature_CellDataError);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(686, 296);
            // 
            // servicePlanOptionShortPage1
            // 
            this.servicePlanOptionShortPage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.servicePlanOptionShortPage1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanOptionShortPage1.Name = "servicePlanOptionShortPage1";
            this.servicePlanOptionShortPage1.Size = new System.Drawing.Size(690, 32);
            this.servicePlanOptionShortPage1.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageProductFeatures);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControlAdditionalParam);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 32);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(690, 322);
            this.ultraTabControl1.TabIndex = 1;
            ultraTab1.Key = "tabGeneral";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "tabAvailable";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Available";
            ultraTab3.Key = "tabCommission";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Commission";
            ultraTab7.Key = "tabProductFeatures";
            ultraTab7.TabPage = this.ultraTabPageProductFeatures;
            ultraTab7.Text = "Product Features";
            ultraTab8.Key = "tabPlanOptionCodes";
            ultraTab8.TabPage = this.ultraTabPageControl4;
            ultraTab8.Text = "Plan Option Codes";
            ultraTab9.Key = "tabAdditionalParam";
            ultraTab9.TabPage = this.ultraTabPageControlAdditionalParam;
            ultraTab9.Text = "Additional Parameters";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(686, 296);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.Name = "_ServicePlanOptionEditPage_Toolbars_Dock_Area_Left";
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 354);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanOptionEditPage_Toolbars_Dock_Area_Right
            // 
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(690, 0);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.Name = "_ServicePlanOptionEditPage_Toolbars_Dock_Area_Right";
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 354);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanOptionEditPage_Toolbars_Dock_Area_Top
            // 
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.Name = "_ServicePlanOptionEditPage_Toolbars_Dock_Area_Top";
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(690, 0);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom
            // 
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 354);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.Name = "_ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom";
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(690, 0);
            this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ServicePlanOptionEditPage
            // 
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.servicePlanOptionShortPage1);
            this.Controls.Add(this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ServicePlanOptionEditPage_Toolbars_Dock_Area_Bottom);
            this.Name = "ServicePlanOptionEditPage";
            this.Size = new System.Drawing.Size(690, 354);
            this.Load += new System.EventHandler(this.ServicePlanOptionEditPage_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageProductFeatures.ResumeLayout(false);
            this.ultraTabPageControlAdditionalParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanOptionsProductFeature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        public PlanOptionAvailableMarketCollection GetLastAvailableMarket()
        {
            // Delegates to the market browser, which builds the collection from its current state.
            return servicePlanOptionAvailableMarketBrowser1.GetAvailableMarket();
        }

        /// <summary>
        /// Every assignment, even of the same object, reruns the propagation below and may reload
        /// commissions from the server.
        /// </summary>
        public ServicePlanOption SelectedServicePlanOption
        {
            get
            {
                return _selectedServicePlanOption;
            }
            set
            {
                _selectedServicePlanOption = value;
                this.OnSelectedServicePlanOptionChanged();
            }
        }

        /// <summary>
        /// The three child pages receive the option even when it is null; commission data and the
        /// header path are set only for a non-null option and a permitted user.
        /// </summary>
        void OnSelectedServicePlanOptionChanged()
        {
            this.planOptionPage1.SelectedServicePlanOption = this.SelectedServicePlanOption;
            servicePlanOptionAvailableMarketBrowser1.SelectedPlanOption = this.SelectedServicePlanOption;
            servicePlanOptionAdditionalParamPage.SelectedServicePlanOption = this.SelectedServicePlanOption;

            if (this.SelectedServicePlanOption != null)
            {
				if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) == wscommon.Accessible.SecurityEnabled)
				{
					serviceCommissionPage1.SelectedCarrier = this.SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier;
					// Requires ww_DBInfo to hold at least one row with a non-null boolean in this
					// column, otherwise the cast throws.
					bool isVELTADEXCustomizationEnabled = (bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"];
					// With the flag on and a non-empty FullName the header shows FullName;
					// otherwise ShortName, even when that is empty.
					if (isVELTADEXCustomizationEnabled && !String.IsNullOrEmpty(this.SelectedServicePlanOption.FullName))
					{
						this.RefreshShort(this.SelectedServicePlanOption.FullName);
					}
					else
					{
						this.RefreshShort(this.SelectedServicePlanOption.ShortName);
					}

					// An Identity above zero marks a stored option whose commissions are fetched;
					// a new option, for example Identity 0, gets an empty commission set.
					if( this.SelectedServicePlanOption.Identity > 0 )
						this.serviceCommissionPage1.SetCommissionDataSet( ServicePlanManager.Instance.GetPlanOptionCommission( this.SelectedServicePlanOption ) );
					else
						this.serviceCommissionPage1.CreateEmpty();
				}
                
            }
        }

        #region Public Method

        private bool CheckDates()
        {

            // The comparison runs only when both values are DateTime; if either is not, the check
            // passes.
            if ((this.planOptionPage1.DateStart() is DateTime) && (this.planOptionPage1.DateEnd() is DateTime))
            {
                // Only a start later than the end fails; equal dates pass.
                if (WW.Common.Data.CDataSetUtils.ConvertToDateNow(this.planOptionPage1.DateStart()) >
                    WW.Common.Data.CDataSetUtils.ConvertToDateNow(this.planOptionPage1.DateEnd()))
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.StartDateErrorMsg),
                        MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every out parameter is assigned on every path; failures return false with empty arrays,
        /// and the option is returned as is.
        /// </summary>
        public bool Save(
            out ServicePlanOption sp,
            out ComissionValue[] commissions,
            out ServicePlanOptionCode[] planCodes)
        {
            if (!CheckDates())
            {
                commissions = new ComissionValue[] { };
                planCodes= new ServicePlanOptionCode[] { };
                sp = SelectedServicePlanOption;
                return false;
            }

            string error = string.Empty;
            if (!planOptionPage1.CheckData(ref error))
            {
                MessageBox.Show(error, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                commissions = new ComissionValue[] { };
                planCodes = new ServicePlanOptionCode[] { };
                sp = SelectedServicePlanOption;
                return false;
            }

            sp = this.SelectedServicePlanOption;

            // Pending edits are committed before the carrier checks below read fields such as the
            // component and feature type IDs.
            this.planOptionPage1.EndEdit();
            this.servicePlanOptionAdditionalParamPage.EndEdit();

            // SaveAccCategories is evaluated first, so it runs for every carrier; its failure
            // blocks the save only for this carrier reference.
            if (!servicePlanOptionAdditionalParamPage.SaveAccCategories() &&
                sp.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                commissions = new ComissionValue[] { };
                planCodes = new ServicePlanOptionCode[] { };
                MessageBox.Show("Account Category can not be empty!", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A ComponentID of 0 counts as not entered.
            if (sp.OfferBook_FeatureProductDependency_ComponentID == 0 &&
                sp.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                commissions = new ComissionValue[] { };
                planCodes = new ServicePlanOptionCode[] { };
                MessageBox.Show("ComponentID can not be empty!", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (sp.Fruit_FeatureTypeID == 0 &&
                sp.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
            {
                MessageBox.Show("Feature Type can not be empty!", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                commissions = new ComissionValue[] { };
                planCodes = new ServicePlanOptionCode[] { };
                return false;
            }


            // A user without the commission permission still gets a successful save, with empty
            // commission and plan-code arrays; the plan codes come from the commission page, not
            // from the codes tab control.
            if (WirelessClient.ApplicationClient.ItemPermission(signatureViewModifyCommissions) != wscommon.Accessible.SecurityEnabled)
            {
                commissions = new ComissionValue[] { };
                planCodes = new ServicePlanOptionCode[] { };
            }
            else
            {
                commissions = serviceCommissionPage1.PrepareForSaveCommissions();
                planCodes = serviceCommissionPage1.PrepareForSavePlanCodes();
            }

			return true;
        }

        public bool SaveAccCategories()
        {
            return servicePlanOptionAdditionalParamPage.SaveAccCategories();
        }
        #endregion

        private void servicePlanOptionAvailableMarketBrowser1_Load(object sender, EventArgs e)
        {
			
        }

        private void planOptionPage1_Load(object sender, EventArgs e)
        {
            // The handler keeps the header path in step while the name is edited.
            planOptionPage1.NameChanged += new NameChangedHandler(planOptionPage1_NameChanged);
			ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(this.dgPlanOptionsProductFeature);

            // The codes control comes from a static GetControlInstance on a type resolved by
            // assembly-qualified name, so that assembly must be loadable here.
            Type factory = Type.GetType("ValnoLia.Client.PlanOptionCodes.Facade, Enterprise");
            var item = factory.GetMethod("GetControlInstance").Invoke(null, null);
            IServicePlanCodesControl iControl = item as IServicePlanCodesControl;
            // The returned instance must be both an IServicePlanCodesControl and a Control for the
            // layout settings below.
            var control = iControl as Control;
            control.Dock = DockStyle.Fill;
            control.Location = new Point(0, 0);
            control.Name = "PlanOptionCodesControl";
            control.Size = new Size(686, 296);
            control.TabIndex = 4;
            // Picks up a lock that CheckProductCatalogRestrictions set before this load.
            control.Enabled = isPlanCodesEnabled;
            this.ultraTabPageControl4.Controls.Add(control);
            this.IControl = iControl;
        }

        void planOptionPage1_NameChanged(string newName)
        {
            this.RefreshShort(newName);
        }

        void RefreshShort(string name)
        {
            // Builds a backslash-separated path, e.g. carrier "A", group "B" and name "C" give "A
            // \ B \ C"; it needs a non-null SelectedServicePlanOption.
            this.servicePlanOptionShortPage1.SetPath( string.Format(
                "{0} \\ {1} \\ {2}", SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.Name, SelectedServicePlanOption.OwnerServicePlanOptionGroup.Name, name ) );
        }

        /// <summary>
        /// Pass-through to the feature grid's data source, with no copying or validation.
        /// </summary>
        public object PlanOptionProductFeatureDatasource
        {
            get
            {
                return this.dgPlanOptionsProductFeature.DataSource;
            }
            set
            {
                this.dgPlanOptionsProductFeature.DataSource = value;
            }
        }

        /// <summary>
        /// SelectedServicePlanOption must be assigned before the control loads, because the carrier
        /// check below reads it.
        /// </summary>
        private void ServicePlanOptionEditPage_Load(object sender, EventArgs e)
        {
            FormBase.SetGridStyle(dgPlanOptionsProductFeature);

            // When the configuration parameter is true, the Commission tab is hidden.
            ultraTabPageControl3.Tab.Visible = !(bool)Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile");

            // The Additional Parameters tab is removed for every carrier except this reference,
            // matching the carrier-only checks in Save.
            if (SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber != "BILLPAYMENT_C30IPH")
            {
                this.ultraTabControl1.Tabs.Remove(ultraTabPageControlAdditionalParam.Tab);
            }

        }

        private void dgPlanOptionsProductFeature_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // The grid's own error display is suppressed in favour of the dialog below.
            e.RaiseErrorEvent = false;
            DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.CellDataErrorMessage),
                ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            switch (result)
            {
                case DialogResult.OK:
                    // OK keeps the user in the cell to correct the value, such as a Rating outside
                    // 0 through 10.
                    e.StayInEditMode = true;
                    this.dgPlanOptionsProductFeature.Focus();
                    break;

                case DialogResult.Cancel:
                    // Cancel drops the typed value and puts the previous one back.
                    e.RestoreOriginalValue = true;
                    break;
            }
        }

        /// <summary>
        /// Вкладка Plan Option Codes
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Codes load on first selection only, using the Identity of the option held at that
            // moment; IControl must already exist.
            if (e.Tab.TabPage == this.ultraTabPageControl4)
            {
                if (!IsCodesLoaded)
                {
                    IControl.Load(_selectedServicePlanOption.Identity);
                    IsCodesLoaded = true;
                }
            }
        }

        /// <summary>
        /// Restrictions apply only when the catalogue is installed and active and the group is not
        /// the WELNERIA reference. The carrier must belong to the catalogue. The user name must not
        /// be the super user, compared trimmed and case-insensitively.
        /// </summary>
        public void CheckProductCatalogRestrictions()
        {
            // The restrictions object is built from this carrier's reference number, with a null
            // list as the first argument.
            _productCatalogRestrictions = new ProductCatalogRestrictions((List<int>)null, SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.ReferenceNumber);
            if (_productCatalogRestrictions.IsInstalledAndActive &&
                ProductCatalogRestrictions.WELNERIAReference != SelectedServicePlanOption.OwnerServicePlanOptionGroup.ReferenceNumber &&
                ApplicationConstants.SUPER_USER.Trim().ToUpper() != WirelessClient.ApplicationClient.Instance.UserName.Trim().ToUpper() &&
                _productCatalogRestrictions.HasProductCatalogCarrier)
            {
                // Both pages switch to catalogue-restricted editing, and the codes control is
                // marked to be created disabled.
                this.planOptionPage1.CheckProductCatalogRestrictions(_productCatalogRestrictions.DealerManagedFields);
                this.servicePlanOptionAvailableMarketBrowser1.CheckProductCatalogRestrictions();
                isPlanCodesEnabled = false;
            }
        }
    }
}
