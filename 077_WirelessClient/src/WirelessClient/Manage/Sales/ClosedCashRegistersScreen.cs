/*
 * Lists closed cash-register batches for a chosen store, register and open-date range, and opens a
 * selected batch for editing. The constructor checks access, loads the register table from the
 * server synchronously into registerList, and then binds the store combo. Choosing a store fires
 * stores_valueChanged, which rebuilds the register combo from that cached table. Search sends an
 * asynchronous request that onResponse answers by binding the grid, optionally keeping only
 * batches with a non-zero variance, and selecting the first row. A double-click or the toolbar
 * Edit button passes the selected row's batch, register and store to the edit screen and then
 * repeats the search so the grid is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using WirelessClient.CommonLibrary.Permissions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.AppStyling;
using System.Drawing.Printing;
using WW.Common.Data;
using MelreVex.Wireless.Client;
using wscommon;
using ValnoLia.Documents.UI.Core;

namespace WirelessClient.Manage.Sales
{
    public class ClosedCashRegistersScreen : WirelessBaseForm
    {
        #region Signature of the screen used in SignatureOridinator

        public const string signatureSplitEqualy = "M010A002F001";
        #endregion
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

        private System.Windows.Forms.GroupBox gbxPanels;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;
        private BackgroundWorker backgroundWorker3;
        private BackgroundWorker backgroundWorker4;
        private TimeSpan leave = new TimeSpan(0);
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private System.Windows.Forms.Panel pnlDataGrid;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgHeaders;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxUserStores;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Left;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea4;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxRegisterList;
        private ValnoLia.Client.CRM.TemplateEditor.TemplateFieldsToolbarControl templateFieldsToolbarControl1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea7;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea8;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea5;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea6;
        private System.Windows.Forms.CheckBox cbxVariance;
        /// <summary>
        /// Register table fetched once by LoadRegistersTable; stores_valueChanged filters its first
        /// table per store and does nothing while this is still null.
        /// </summary>
        private DataSet registerList;
        private bool MessageShowed;

        
        public ClosedCashRegistersScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: Signature must be set before the access check and before the
        /// allowed-stores lookup, which both use it. If access is denied the method returns before
        /// InitializeComponent, so no controls are created.
        /// </summary>
        public ClosedCashRegistersScreen(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            Signature = "M010A020";

            
            if (this.isAccessAllowed() != wscommon.Accessible.True)
            {
                return;
            }
            InitializeComponent();
            ImageHelper.SetToolbarItemImage(ultraToolbarsManager3, "Edit", "View");
            // Must run before the store combo is bound, because binding and setting SelectedValue
            // raise SelectedValueChanged, and that handler needs registerList to fill the register
            // combo.
            LoadRegistersTable(true);

            txtDateFrom.DateTime = System.DateTime.Now;
            txtDateTo.DateTime = System.DateTime.Now;

            // Copy gives a separate table, so removing a row below leaves the table held by the
            // permission manager untouched.
            DataTable dtUserStores = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(this.Signature, false, true).Copy();
            // Drops the first row of the allowed-stores table; an empty table is bound as it is.
            if (dtUserStores.Rows.Count > 0)
            {
                DataRow drTotal = dtUserStores.Rows[0];
                dtUserStores.Rows.Remove(drTotal);
            }
            cbxUserStores.DataSource = dtUserStores;
            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            // Selecting the current store raises stores_valueChanged, which fills the register
            // combo for that store.
            cbxUserStores.SelectedValue = ApplicationClient.GetCurrentStoreIdentity();
        }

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

        #region Designer method

        /// <summary>
        /// Designer-built layout. The variance checkbox starts checked, and AcceptButton is
        /// btnSearch, so pressing Enter runs a search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClosedCashRegistersScreen));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("pmToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            this.gbxPanels = new System.Windows.Forms.GroupBox();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.dgHeaders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolbarsDockArea7 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraToolbarsDockArea8 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea5 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea6 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxRegisterList = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.toolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlDataGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDataGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDataGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.templateFieldsToolbarControl1 = new ValnoLia.Client.CRM.TemplateEditor.TemplateFieldsToolbarControl();
            this.cbxVariance = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.gbxPanels.SuspendLayout();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateFieldsToolbarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // inboxControlStyler1
            // 
            this.inboxControlStyler1.SetStyleSettings(this.btnAccept, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // gbxPanels
            // 
            this.gbxPanels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxPanels.BackColor = System.Drawing.SystemColors.Control;
            this.gbxPanels.Controls.Add(this.pnlDataGrid);
            this.inboxControlStyler1.SetStyleSettings(this.gbxPanels, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.gbxPanels.Location = new System.Drawing.Point(0, 87);
            this.gbxPanels.Name = "gbxPanels";
            this.gbxPanels.Size = new System.Drawing.Size(1006, 366);
            this.gbxPanels.TabIndex = 14;
            this.gbxPanels.TabStop = false;
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDataGrid.Controls.Add(this.dgHeaders);
            this.pnlDataGrid.Controls.Add(this.ultraToolbarsDockArea7);
            this.pnlDataGrid.Controls.Add(this.ultraToolbarsDockArea8);
            this.pnlDataGrid.Controls.Add(this.ultraToolbarsDockArea5);
            this.pnlDataGrid.Controls.Add(this.ultraToolbarsDockArea6);
            this.inboxControlStyler1.SetStyleSettings(this.pnlDataGrid, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pnlDataGrid.Location = new System.Drawing.Point(3, 16);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Size = new System.Drawing.Size(1000, 344);
            this.pnlDataGrid.TabIndex = 13;
            // 
            // dgHeaders
            // 
            this.dgHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgHeaders.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgHeaders.DisplayLayout.Appearance = appearance1;
            this.dgHeaders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            this.dgHeaders.DisplayLayout.CaptionAppearance = appearance2;
            this.dgHeaders.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgHeaders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgHeaders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgHeaders.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dgHeaders.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dgHeaders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgHeaders.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dgHeaders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgHeaders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgHeaders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgHeaders.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance10.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance11;
            this.dgHeaders.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgHeaders.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance12;
            valueList1.DisplayStyle = ((Infragistics.Win.ValueListDisplayStyle)((Infragistics.Win.ValueListDisplayStyle.Picture | Infragistics.Win.ValueListDisplayStyle.DisplayText)));
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance13;
            valueListItem1.DataValue = "Y";
            valueListItem1.DisplayText = "Voided";
            valueListItem2.DataValue = "N";
            valueListItem2.DisplayText = "";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.dgHeaders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.dgHeaders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgHeaders.Location = new System.Drawing.Point(0, 25);
            this.dgHeaders.Name = "dgHeaders";
            this.dgHeaders.Size = new System.Drawing.Size(996, 315);
            this.dgHeaders.TabIndex = 7;
            this.dgHeaders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.dgHeaders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgHeaders_InitializeLayout);
            this.dgHeaders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dgHeaders_DoubleClickRow);
            // 
            // ultraToolbarsDockArea7
            // 
            this.ultraToolbarsDockArea7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraToolbarsDockArea7.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea7.Location = new System.Drawing.Point(0, 25);
            this.ultraToolbarsDockArea7.Name = "ultraToolbarsDockArea7";
            this.ultraToolbarsDockArea7.Size = new System.Drawing.Size(0, 315);
            this.ultraToolbarsDockArea7.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // ultraToolbarsManager3
            // 
            this.ultraToolbarsManager3.DesignerFlags = 1;
            this.ultraToolbarsManager3.DockWithinContainer = this.pnlDataGrid;
            this.ultraToolbarsManager3.LockToolbars = true;
            this.ultraToolbarsManager3.Office2007UICompatibility = false;
            this.ultraToolbarsManager3.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager3.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            ultraToolbar1.Text = "pmToolbar";
            this.ultraToolbarsManager3.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedPropsInternal.Caption = "View/Edit";
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.ultraToolbarsManager3.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbar_click);
            // 
            // ultraToolbarsDockArea8
            // 
            this.ultraToolbarsDockArea8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraToolbarsDockArea8.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea8.Location = new System.Drawing.Point(996, 25);
            this.ultraToolbarsDockArea8.Name = "ultraToolbarsDockArea8";
            this.ultraToolbarsDockArea8.Size = new System.Drawing.Size(0, 315);
            this.ultraToolbarsDockArea8.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // ultraToolbarsDockArea5
            // 
            this.ultraToolbarsDockArea5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraToolbarsDockArea5.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.ultraToolbarsDockArea5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea5.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea5.Name = "ultraToolbarsDockArea5";
            this.ultraToolbarsDockArea5.Size = new System.Drawing.Size(996, 25);
            this.ultraToolbarsDockArea5.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // ultraToolbarsDockArea6
            // 
            this.ultraToolbarsDockArea6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ultraToolbarsDockArea6.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.ultraToolbarsDockArea6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea6.Location = new System.Drawing.Point(0, 340);
            this.ultraToolbarsDockArea6.Name = "ultraToolbarsDockArea6";
            this.ultraToolbarsDockArea6.Size = new System.Drawing.Size(996, 0);
            this.ultraToolbarsDockArea6.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1006, 453);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1006, 453);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(1006, 453);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(1006, 453);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbxVariance);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cbxRegisterList);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtDateFrom);
            this.tabPage1.Controls.Add(this.lblTo);
            this.tabPage1.Controls.Add(this.lblActivationDate);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbxUserStores);
            this.tabPage1.Controls.Add(this.txtDateTo);
            this.inboxControlStyler1.SetStyleSettings(this.tabPage1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(998, 63);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Parameters";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.label2.TabIndex = 25;
            this.label2.Text = "Cash Register";
            // 
            // cbxRegisterList
            // 
            this.cbxRegisterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inboxControlStyler1.SetStyleSettings(this.cbxRegisterList, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cbxRegisterList.Location = new System.Drawing.Point(410, 8);
            this.cbxRegisterList.Name = "cbxRegisterList";
            this.cbxRegisterList.Size = new System.Drawing.Size(129, 21);
            this.cbxRegisterList.TabIndex = 24;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(886, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(104, 30);
            this.inboxControlStyler1.SetStyleSettings(this.btnSearch, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.DateTime = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            this.txtDateFrom.Location = new System.Drawing.Point(103, 37);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(88, 21);
            this.txtDateFrom.TabIndex = 1;
            this.txtDateFrom.Value = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(203, 41);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.inboxControlStyler1.SetStyleSettings(this.lblTo, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lblTo.TabIndex = 20;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.AutoSize = true;
            this.lblActivationDate.Location = new System.Drawing.Point(11, 41);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(83, 13);
            this.inboxControlStyler1.SetStyleSettings(this.lblActivationDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lblActivationDate.TabIndex = 19;
            this.lblActivationDate.Text = "Open date From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.label1.TabIndex = 23;
            this.label1.Text = "Store";
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inboxControlStyler1.SetStyleSettings(this.cbxUserStores, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cbxUserStores.Location = new System.Drawing.Point(50, 8);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(266, 21);
            this.cbxUserStores.TabIndex = 0;
            this.cbxUserStores.SelectedValueChanged += new System.EventHandler(this.stores_valueChanged);
            // 
            // txtDateTo
            // 
            this.txtDateTo.DateTime = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(228, 38);
            this.txtDateTo.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(88, 21);
            this.txtDateTo.TabIndex = 2;
            this.txtDateTo.Value = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.inboxControlStyler1.SetStyleSettings(this.tabControl1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1006, 89);
            this.tabControl1.TabIndex = 19;
            // 
            // toolbarManager
            // 
            this.toolbarManager.DesignerFlags = 1;
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Top
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Name = "_pnlDataGrid_Toolbars_Dock_Area_Top";
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1006, 453);
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Bottom
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Name = "_pnlDataGrid_Toolbars_Dock_Area_Bottom";
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1006, 453);
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Left
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Name = "_pnlDataGrid_Toolbars_Dock_Area_Left";
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(1006, 453);
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Right
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(0, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Name = "_pnlDataGrid_Toolbars_Dock_Area_Right";
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(1006, 453);
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(1006, 453);
            // 
            // ultraToolbarsDockArea2
            // 
            this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
            this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(1006, 453);
            // 
            // ultraToolbarsDockArea3
            // 
            this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(1006, 453);
            // 
            // ultraToolbarsDockArea4
            // 
            this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Floating;
            this.ultraToolbarsDockArea4.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
            this.ultraToolbarsDockArea4.Size = new System.Drawing.Size(1006, 453);
            // 
            // templateFieldsToolbarControl1
            // 
            this.templateFieldsToolbarControl1.DesignerFlags = 1;
            // 
            // cbxVariance
            // 
            this.cbxVariance.AutoSize = true;
            this.cbxVariance.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxVariance.Checked = true;
            this.cbxVariance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inboxControlStyler1.SetStyleSettings(this.cbxVariance, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.cbxVariance.Location = new System.Drawing.Point(330, 40);
            this.cbxVariance.Name = "cbxVariance";
            this.cbxVariance.Size = new System.Drawing.Size(182, 17);
            this.cbxVariance.TabIndex = 26;
            this.cbxVariance.Text = "Show only batches with variance";
            this.cbxVariance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxVariance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbxVariance.UseVisualStyleBackColor = true;
            // 
            // ClosedCashRegistersScreen
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1006, 453);
            this.Controls.Add(this.gbxPanels);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ultraToolbarsDockArea3);
            this.Controls.Add(this.ultraToolbarsDockArea4);
            this.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this.ultraToolbarsDockArea1);
            this.Controls.Add(this.ultraToolbarsDockArea2);
            this.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1006, 300);
            this.Name = "ClosedCashRegistersScreen";
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.Text = "Batch Editor";
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._pnlDataGrid_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._pnlDataGrid_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this.ultraToolbarsDockArea2, 0);
            this.Controls.SetChildIndex(this.ultraToolbarsDockArea1, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this._pnlDataGrid_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._pnlDataGrid_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.ultraToolbarsDockArea4, 0);
            this.Controls.SetChildIndex(this.ultraToolbarsDockArea3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.gbxPanels, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxPanels.ResumeLayout(false);
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateFieldsToolbarControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Same action as the toolbar Edit button, but any exception thrown here is not caught and
        /// logged.
        /// </summary>
        private void dgHeaders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            StartShowEditScreen();
        }

        /// <summary>
        /// Rebuilds the register combo for the selected store: the matching register rows sorted by
        /// CashRegister, plus row 0 of the full table, ordered by ID. The first item is then
        /// selected.
        /// </summary>
        private void stores_valueChanged(object sender, EventArgs e)
        {
            if (registerList == null)
            {
                return;
            }
            // Builds a filter such as "StoreID = 12" from the selected store's ID.
            string rowFilter = "StoreID = " + ((DataRowView)cbxUserStores.SelectedItem)["ID"].ToString();
            string sortString = "CashRegister";

            DataRow[] result = registerList.Tables[0].Select(rowFilter, sortString);
            if (result.Length != 0)
            {
                // Row 0 is taken from the whole table whatever its StoreID, so it is offered for
                // every store.
                DataRow allrowData = registerList.Tables[0].Rows[0]; 

                // CopyToDataTable throws on an empty array, which is why the no-match case has its
                // own branch.
                DataTable dt = result.CopyToDataTable<DataRow>().Copy();
                dt.ImportRow(allrowData);
                // The combo binds through the table's DefaultView, so this sort sets the display
                // order. For example, matches with IDs 7 and 3 plus a row 0 with ID 0 are shown as
                // 0, 3, 7.
                dt.DefaultView.Sort = "[ID] ASC";

                cbxRegisterList.DataSource = dt;

            }
            else
            {
                // Clone copies the schema only; at most row 0 is added, so the combo has one item
                // or none.
                DataTable dt = registerList.Tables[0].Clone();
                if (registerList.Tables[0].Rows.Count > 0)
                {
                    dt.ImportRow(registerList.Tables[0].Rows[0]);
                }
                cbxRegisterList.DataSource = dt;
            }
            cbxRegisterList.DisplayMember = "CashRegister";
            cbxRegisterList.ValueMember = "ID";
            // An empty combo gets no selection, which avoids an out-of-range index.
            if (cbxRegisterList.Items.Count > 0)
            {
                cbxRegisterList.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Only the tool keyed "Edit" is handled; failures are logged instead of being shown to the
        /// user.
        /// </summary>
        private void toolbar_click(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Edit")
            {
                try
                {
                    StartShowEditScreen();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Reads batchid, CashRegister and StoreID from the first selected grid row and does
        /// nothing when no row is selected. The StoreID cast requires the cell to hold a boxed int.
        /// </summary>
        private void StartShowEditScreen()
        {
            string batchId = string.Empty;
            string cashRegister = string.Empty;
            int storeId = 0;

            if (dgHeaders.Selected.Rows.Count > 0)
            {
                batchId = dgHeaders.Selected.Rows[0].Cells["batchid"].Value.ToString();
                cashRegister = dgHeaders.Selected.Rows[0].Cells["CashRegister"].Value.ToString();
                storeId = (int)dgHeaders.Selected.Rows[0].Cells["StoreID"].Value;
            }
            else return;

            ClientLibraryLinker.Projects32Linker.ShowEditScreen(this, batchId, cashRegister, storeId);
            // Runs the search again after the edit screen call, so the grid shows current batch
            // data.
            btnSearch.PerformClick();
        }

        /// <summary>
        /// Checks the date range, then sends the closed-batch query with store, optional register
        /// and day-bounded dates. The button stays disabled until onResponse re-enables it.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            string store = "";
            string register = "";
            // The range is checked only when both editors have a value. For example, From on the
            // 10th and To on the 9th shows a warning, resets both dates to today and sends
            // nothing.
            if ((txtDateFrom.Value != null) && (txtDateTo.Value != null))
            {
                if (txtDateFrom.DateTime.Date > txtDateTo.DateTime.Date)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.EndDateIsBeforeStartDate),
                        ResManager.GetString(ResourceMessage.Warning));
                    txtDateFrom.DateTime = System.DateTime.Now;
                    txtDateTo.DateTime = System.DateTime.Now;
                    return;
                }
            }
            RequestMessage requestMessage = new RequestMessage("sp_execute", "spsl_getClosedBatchList");
            requestMessage.addReturnTable("ClosedBatchList");

            // A store ID of zero or less means every store the user may see, sent as the CSV list
            // returned by the permission manager.
            if (Convert.ToInt32(((DataRowView)cbxUserStores.SelectedItem)["ID"]) > 0)
            {
                store = ((DataRowView)cbxUserStores.SelectedItem)["ID"].ToString();
            }
            else
            {
                store = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(this.Signature, false);
            }
            register = ((DataRowView)cbxRegisterList.SelectedItem)["CashRegister"].ToString();
            // The RegisterId parameter is left out when the register combo shows the text "<All
            // available>".
            if (register != "<All available>")
            {
                requestMessage.addParameter("RegisterId", register);
            }
            requestMessage.addParameter("StoreID", store);
            // DateFrom and DateTill are widened to the start of the first day and the end of the
            // last day, so both end dates are fully included.
            requestMessage.addParameter("DateFrom", DateTimeUtil.GetDayStartTime(txtDateFrom.DateTime));
            requestMessage.addParameter("DateTill", DateTimeUtil.GetDayEndTime(txtDateTo.DateTime));
            // The button is disabled only if the request was actually sent, which blocks repeat
            // searches until the reply arrives.
            if (this.SendRequest(new onResponseFunctionPointer(this.onResponse), requestMessage.ToString()))
            {
                this.btnSearch.Enabled = false;
            }
        }

        #region Reports

        /// <summary>
        /// Re-enables Search first, so a failed reply cannot leave the button disabled. The reply
        /// XML is parsed into a DataSet, and its ClosedBatchList table is bound to the grid.
        /// </summary>
        public void onResponse(string response)
        {
            btnSearch.Enabled = true;
            if (this.TryResponse(response))
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(resp.Data));

                        if (ds.Tables.Count > 0)
                        {
                            if (cbxVariance.Checked)
                            {
                                // Keeps rows whose TotalVariance is non-zero, sorted by BatchID;
                                // for example, values -2.50, 0 and 1.00 keep -2.50 and 1.00.
                                DataRow[] result = ds.Tables["ClosedBatchList"].Select("TotalVariance < 0 or TotalVariance > 0", "BatchID ASC");

                                if (result.Length != 0)
                                {
                                    // CopyToDataTable needs at least one row, hence the empty
                                    // branch that clears the grid.
                                    dgHeaders.DataSource = result.CopyToDataTable<DataRow>();
                                }
                                else
                                {
                                    SetClearGrid();
                                }
                            }
                            else
                            {
                                // With the variance filter off, all returned rows are bound in the
                                // order the server sent them.
                                dgHeaders.DataSource = ds.Tables["ClosedBatchList"];
                            }
                        }
                        else
                        {
                            SetClearGrid();
                        }
                    }
                    // Selecting and activating the first row lets Edit work right away without a
                    // click.
                    if (dgHeaders.Rows.Count > 0)
                    {
                        UltraGridRow row = dgHeaders.Rows.GetItem(0);
                        row.Selected = true;
                        row.Activate();
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Unbinds the grid and tells the user that nothing matched the filter.
        /// </summary>
        private void SetClearGrid()
        {
            dgHeaders.DataSource = null;
            MessageBox.Show(this,
                "There are no closed batches matching the filter criteria",
             ResManager.GetString(ResourceMessage.Warning),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// Sets up the batch grid. StoreID is hidden but still read by StartShowEditScreen. The
        /// variance column gets a signed currency mask with two decimals.
        /// </summary>
        private void dgHeaders_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["StoreID"].Hidden = true;

            e.Layout.Bands[0].Columns["BatchID"].Header.Caption = "Batch ID";
            e.Layout.Bands[0].Columns["BatchID"].Width = 60;
            e.Layout.Bands[0].Columns["BatchID"].Header.VisiblePosition = 1;
            e.Layout.Bands[0].Columns["CashRegister"].Header.Caption  = "Cash Register";
            e.Layout.Bands[0].Columns["Openedby"].Header.Caption = "Opened By";
            e.Layout.Bands[0].Columns["Openeddate"].Header.Caption = "Opened Date";
            e.Layout.Bands[0].Columns["Closingby"].Header.Caption = "Closing By";
            e.Layout.Bands[0].Columns["Closeddate"].Header.Caption = "Closed Date";
            e.Layout.Bands[0].Columns["TotalVariance"].Header.Caption = "Total Variance";
            e.Layout.Bands[0].Columns["TotalVariance"].MaskInput = "{currency:-9.2:c}";
            e.Layout.Bands[0].Columns["TotalVariance"].Header.VisiblePosition = 7;
            e.Layout.Bands[0].Columns["Modifiedby"].Header.Caption = "Modified by";
            e.Layout.Bands[0].Columns["Modifieddate"].Header.Caption = "Modified Date";

        }


        #endregion

        #region Intelectual Selling

        /// <summary>
        /// Replaces the customers table of the inherited dataset with the reply's data using a
        /// type-aware merge. Search is re-enabled whether or not parsing succeeds.
        /// </summary>
        public void onIntellectualResponse(string response)
        {
            if (this.TryResponse(response))
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (WirelessDataSet dsIncomingData = new WirelessDataSet())
                    {
                        dsIncomingData.ReadXml(new StringReader(resp.Data));

                        dataset.customers.Clear();
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, dsIncomingData);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            btnSearch.Enabled = true;
        }

        #endregion

        #region Responses

        /// <summary>
        /// Clears ProductsForReceipt if it exists, then merges the reply with preserveChanges true,
        /// adding any missing tables or columns. Search is re-enabled in every case.
        /// </summary>
        public void onSalesReceiptResponse(string response)
        {
            if (this.TryResponse(response))
            {
                try
                {

                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (WirelessDataSet dsIncomingData = new WirelessDataSet())
                    {
                        dsIncomingData.ReadXml(new StringReader(resp.Data));
                        if (dataset.Tables.Contains("ProductsForReceipt"))
                        {
                            dataset.Tables["ProductsForReceipt"].Clear();
                        }
                        dataset.Merge(dsIncomingData, true, MissingSchemaAction.Add);
                    }


                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            btnSearch.Enabled = true;
        }


        #endregion

        #region Unhandled Exceptions

        /// <summary>
        /// Logs the unhandled exception; the cast assumes the thrown object is an Exception.
        /// </summary>
        static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            ApplicationClient.WriteExceptionToLog((Exception)args.ExceptionObject);
        }
        #endregion

        /// <summary>
        /// Hides the ID, TransactionID, SystemCategory and IsFinancing columns of the first band.
        /// </summary>
        private void dgItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["TransactionID"].Hidden = true;
            e.Layout.Bands[0].Columns["SystemCategory"].Hidden = true;
            e.Layout.Bands[0].Columns["IsFinancing"].Hidden = true;

        }

        //hides all columns that are located after column columnName
        private void HideAfterColumn(Infragistics.Win.UltraWinGrid.ColumnsCollection columns, string columnName)
        {
            // Walks from the last column down to the one after columnName; for example, with 10
            // columns and columnName at index 6, columns 9, 8 and 7 are hidden.
            int columnIndex = columns[columnName].Index;
            for (int i = columns.Count - 1; i > columnIndex; i--)
            {
                columns[i].Hidden = true;
            }
        }

        /// <summary>
        /// Blocks the calling thread while it waits for the server, then stores the parsed reply in
        /// registerList. Exceptions are logged, so a failed first load leaves registerList null.
        /// </summary>
        private void LoadRegistersTable(bool IncludeAllRecord)
        {
            RequestMessage requestMessage = new RequestMessage("sp_execute", "spRegisterList_GetInfo");
            requestMessage.addParameter("IsIncludeAllRecord", IncludeAllRecord);
            requestMessage.addParameter("IsSytem", 0);
            requestMessage.addReturnTable("sl_RegisterList");

            string response = TransportFacade.CallSendToServer(requestMessage.ToString(), null);

            try
            {
                ResponseMessage resp = ResponseMessage.RestoreObject(response);
                using (DataSet newDataCategory = new DataSet())
                {
                    newDataCategory.ReadXml(new StringReader(resp.Data));
                    registerList = newDataCategory;
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Parses a register reply and merges it into the inherited dataset with a type-aware
        /// merge, logging any exception.
        /// </summary>
        private void onLoadRegisters(string response)
        {
            if (this.TryResponse(response))
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (DataSet newDataCategory = new DataSet())
                    {
                        newDataCategory.ReadXml(new StringReader(resp.Data));

                        CDataSetUtils.MergeColumnDataTypeAware(dataset, newDataCategory);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }
    }
}
