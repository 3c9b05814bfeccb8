/*
 * Shows prepaid PIN sale transactions for a chosen store, carrier and date range, and lets the
 * user export, annotate or reprint them. The constructor checks screen access, then binds the
 * allowed-store list and the shared transaction table to the grid, and Load fetches the product
 * list that fills the carrier dropdown. btnSearch_Click builds a WHERE clause and sends an
 * asynchronous select. onResponse merges the reply into the shared application dataset, converts
 * UTC timestamps to local time and totals the successful sales. Toolbar clicks route to export,
 * card view or note editing; the export's FormatCell handler replaces store IDs with nicknames
 * through dvStore, which the export click rebuilds just before Export runs.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ExcelHelper;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using WirelessClient.CommonLibrary;
using WirelessClient.Manage.Inventory;
using WirelessClient.Manage.Sales;
using MelreVex.Wireless.Client;

using wscommon;
using wscommon.UserAccessControl;
using WirelessClient.CommonLibrary.Permissions;

#endregion

namespace WirelessClient.Manage.Sales.WirelessPrePaid
{
    /// <summary>
    /// E-Pin transaction history screen.
    /// </summary>
    ///
    public class TransactionHistoryScreen : WirelessBaseForm
    {
        /// <summary>
        /// Ties btnNotes to its own item permission; the selected grid row is registered as the
        /// source of location information for the permission check.
        /// </summary>
        private ScreenFunctionPermissionManager sfpManager;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnViewCard;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxUserStores;
        private System.Windows.Forms.Button btnSearch;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgTransactions;
        private System.Windows.Forms.Button btnNotes;
        private System.Windows.Forms.StatusBar stbBar;
        private System.Windows.Forms.StatusBarPanel sbpRecords;
        private System.Windows.Forms.StatusBarPanel sbpTotal;
        /// <summary>
        /// Exports es_WirelessPrePaidTransactions synchronously, using the fourteen export columns
        /// declared below in the order they are added in InitializeComponent;
        /// excelHelper_FormatCell hooks each cell.
        /// </summary>
        private ExcelHelper.ExcelHelper excelHelper;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private ExcelHelper.ExportColumn exportColumnID;
        private ExcelHelper.ExportColumn exportColumnTransactionID;
        private ExcelHelper.ExportColumn exportColumnErrorCode;
        private ExcelHelper.ExportColumn exportColumnErrorDescr;
        private ExcelHelper.ExportColumn exportColumnSKU;
        private ExcelHelper.ExportColumn exportColumnCarrier;
        private ExcelHelper.ExportColumn exportColumnProductDescr;
        private ExcelHelper.ExportColumn exportColumnProductFaceValue;
        private ExcelHelper.ExportColumn exportColumnPin;
        private ExcelHelper.ExportColumn exportColumnSerial;
        private ExcelHelper.ExportColumn exportColumnNotes;
        private ExcelHelper.ExportColumn exportColumnStore;
        private ExcelHelper.ExportColumn exportColumnUser;
        private ExcelHelper.ExportColumn exportColumnDate;
        /// <summary>
        /// Filled in onGetproductResponse; btnSearch_Click treats index 0 as the entry for no
        /// carrier filter.
        /// </summary>
        private WW.Controls.DropDownBox cbxCarrier;
        private System.Windows.Forms.Label lblCarrier;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Store rows sorted by ID, rebuilt on every export so Find can look up a StoreID in
        /// excelHelper_FormatCell; it stays null until the first export.
        /// </summary>
        private System.Data.DataView dvStore;
        /// <summary>
        /// Created by the field initializer and placed into groupBox1 by the constructor rather
        /// than by InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label labelCarriers = new System.Windows.Forms.Label();

        public TransactionHistoryScreen(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            Signature = "M010A005S002";
            // Unless access is Full, the constructor returns before InitializeComponent, so every
            // designer control stays null for this instance.
            if (isAccessAllowed() != wscommon.Accessible.Full)
                return;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //  
            //  Initialize permission manager for this screen
            //
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            // The notes button is governed by a different item signature than the screen, and
            // CheckManagedItemsPermissions applies the result only after the location source is
            // set.
            sfpManager.Add(new ItemSignature("M010A001"), btnNotes, true, true);
            sfpManager.SetLocationInfoSource(dgTransactions);
            sfpManager.CheckManagedItemsPermissions();

            // SelectedIndex = 0 needs at least one allowed store row; with an empty table this
            // assignment throws.
            cbxUserStores.DataSource = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(new ItemSignature("M010A005S002"), false, true);
            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            cbxUserStores.SelectedIndex = 0;
            // The transaction table is shared through ApplicationClient.dataset, so it is cleared
            // before binding to avoid showing rows left over from an earlier search.
            ApplicationClient.dataset.es_WirelessPrePaidTransactions.Clear();
            dgTransactions.DataSource = ApplicationClient.dataset.es_WirelessPrePaidTransactions;
            // Gives the first day of the current month: on the 17th, Day - 1 is 16, subtracting 16
            // days lands on the 1st, and .Date drops the time.
            txtDateFrom.DateTime = DateTime.Now.AddDays(-1 * (DateTime.Now.Day - 1)).Date;
            // Each date limits the other; the two ValueChanged handlers keep these bounds in step
            // after the user edits a date.
            txtDateTo.MinDate = txtDateFrom.DateTime;
            txtDateFrom.MaxDate = txtDateTo.DateTime;

            labelCarriers.Location = new System.Drawing.Point(3, 38);
            labelCarriers.Name = "labelCarriers";
            labelCarriers.Size = new System.Drawing.Size(56, 16);
            labelCarriers.TabIndex = 17;
            labelCarriers.Text = "Carriers";
            labelCarriers.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.groupBox1.Controls.Add(labelCarriers);

            // Users without Full access to this separate item cannot see the face value column in
            // the grid.
            if (ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.Full)
                this.dgTransactions.DisplayLayout.Bands[0].Columns["ProductFaceValue"].Hidden = true;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; the base form then disposes
            // its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

           base.Dispose(disposing);
        }

        #region Auto generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TransactionHistoryScreen));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarEditNote");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarViewCard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarEditNote");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarViewCard");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxCarrier = new WW.Controls.DropDownBox();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnNotes = new System.Windows.Forms.Button();
            this.btnViewCard = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgTransactions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.stbBar = new System.Windows.Forms.StatusBar();
            this.sbpRecords = new System.Windows.Forms.StatusBarPanel();
            this.sbpTotal = new System.Windows.Forms.StatusBarPanel();
            this.excelHelper = new ExcelHelper.ExcelHelper();
            this.exportColumnID = new ExcelHelper.ExportColumn();
            this.exportColumnTransactionID = new ExcelHelper.ExportColumn();
            this.exportColumnErrorCode = new ExcelHelper.ExportColumn();
            this.exportColumnErrorDescr = new ExcelHelper.ExportColumn();
            this.exportColumnSKU = new ExcelHelper.ExportColumn();
            this.exportColumnCarrier = new ExcelHelper.ExportColumn();
            this.exportColumnProductDescr = new ExcelHelper.ExportColumn();
            this.exportColumnProductFaceValue = new ExcelHelper.ExportColumn();
            this.exportColumnPin = new ExcelHelper.ExportColumn();
            this.exportColumnSerial = new ExcelHelper.ExportColumn();
            this.exportColumnNotes = new ExcelHelper.ExportColumn();
            this.exportColumnStore = new ExcelHelper.ExportColumn();
            this.exportColumnUser = new ExcelHelper.ExportColumn();
            this.exportColumnDate = new ExcelHelper.ExportColumn();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelper.DataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.cbxCarrier);
            this.groupBox1.Controls.Add(this.lblCarrier);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbxUserStores);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDateTo);
            this.groupBox1.Controls.Add(this.txtDateFrom);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.btnNotes);
            this.groupBox1.Controls.Add(this.btnViewCard);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(790, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cbxCarrier
            // 
            this.cbxCarrier.BackColor = System.Drawing.Color.White;
            this.cbxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCarrier.Location = new System.Drawing.Point(67, 39);
            this.cbxCarrier.Name = "cbxCarrier";
            this.cbxCarrier.SelectedKey = ((byte)(0));
            this.cbxCarrier.Size = new System.Drawing.Size(170, 21);
            this.cbxCarrier.TabIndex = 24;
            // 
            // lblCarrier
            // 
            this.lblCarrier.Location = new System.Drawing.Point(18, 40);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(43, 16);
            this.lblCarrier.TabIndex = 25;
            this.lblCarrier.Text = "Carrier";
            this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblCarrier.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(23, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 16);
            this.label3.TabIndex = 17;
            this.label3.Text = "Store";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.BackColor = System.Drawing.Color.White;
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Location = new System.Drawing.Point(67, 17);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(170, 21);
            this.cbxUserStores.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(266, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "From";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(446, 16);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(88, 21);
            this.txtDateTo.TabIndex = 2;
            this.txtDateTo.ValueChanged += new System.EventHandler(this.txtDateTo_ValueChanged);
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(302, 16);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(88, 21);
            this.txtDateFrom.TabIndex = 1;
            this.txtDateFrom.ValueChanged += new System.EventHandler(this.txtDateFrom_ValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(674, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(104, 24);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(418, 14);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(22, 24);
            this.lblTo.TabIndex = 13;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNotes
            // 
            this.btnNotes.BackColor = System.Drawing.Color.Gainsboro;
            this.btnNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotes.ForeColor = System.Drawing.Color.Black;
            this.btnNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnNotes.Image")));
            this.btnNotes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotes.Location = new System.Drawing.Point(703, 42);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Size = new System.Drawing.Size(45, 24);
            this.btnNotes.TabIndex = 18;
            this.btnNotes.Text = "Edit Note";
            this.btnNotes.Visible = false;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btnViewCard
            // 
            this.btnViewCard.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnViewCard.BackColor = System.Drawing.Color.Gainsboro;
            this.btnViewCard.Image = ((System.Drawing.Image)(resources.GetObject("btnViewCard.Image")));
            this.btnViewCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewCard.Location = new System.Drawing.Point(745, 42);
            this.btnViewCard.Name = "btnViewCard";
            this.btnViewCard.Size = new System.Drawing.Size(37, 24);
            this.btnViewCard.TabIndex = 4;
            this.btnViewCard.Text = "View Card";
            this.btnViewCard.Visible = false;
            this.btnViewCard.Click += new System.EventHandler(this.btnViewCard_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgTransactions);
            this.panel1.Controls.Add(this.stbBar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 392);
            this.panel1.TabIndex = 2;
            // 
            // dgTransactions
            // 
            this.dgTransactions.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance13.BackColor = System.Drawing.Color.Ivory;
            appearance13.BackColor2 = System.Drawing.Color.Ivory;
            appearance13.BorderColor = System.Drawing.Color.Ivory;
            appearance13.FontData.SizeInPoints = 8F;
            this.dgTransactions.DisplayLayout.Appearance = appearance13;
            this.dgTransactions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance14.BackColor = System.Drawing.SystemColors.AppWorkspace;
            appearance14.BackColor2 = System.Drawing.SystemColors.AppWorkspace;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.Color.SlateGray;
            appearance14.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance14.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance14.FontData.SizeInPoints = 9.25F;
            appearance14.ForeColor = System.Drawing.Color.White;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgTransactions.DisplayLayout.CaptionAppearance = appearance14;
            this.dgTransactions.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgTransactions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgTransactions.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgTransactions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgTransactions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance15.BackColor = System.Drawing.Color.Gainsboro;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance15.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.dgTransactions.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.dgTransactions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgTransactions.DisplayLayout.Override.NullText = "";
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.BackColor = System.Drawing.Color.AliceBlue;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTransactions.DisplayLayout.Override.RowAlternateAppearance = appearance16;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = System.Drawing.Color.Ivory;
            appearance17.FontData.SizeInPoints = 8F;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTransactions.DisplayLayout.Override.RowAppearance = appearance17;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.ForeColor = System.Drawing.Color.White;
            this.dgTransactions.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            this.dgTransactions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgTransactions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.Color.LightSlateGray;
            appearance19.ForeColor = System.Drawing.Color.White;
            this.dgTransactions.DisplayLayout.Override.SelectedRowAppearance = appearance19;
            this.dgTransactions.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgTransactions.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgTransactions.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            scrollBarLook1.Appearance = appearance20;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance21;
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance22.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance22;
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance23;
            this.dgTransactions.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgTransactions.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            Infragistics.Win.ValueList valuelist2 = new Infragistics.Win.ValueList(19400617);
            valuelist2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.dgTransactions.DisplayLayout.ValueLists.Add(valuelist2);
            this.dgTransactions.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTransactions.Location = new System.Drawing.Point(0, 0);
            this.dgTransactions.Name = "dgTransactions";
            this.dgTransactions.Size = new System.Drawing.Size(790, 370);
            this.dgTransactions.TabIndex = 5;
            this.dgTransactions.Text = "E-Pin Transaction History";
            this.dgTransactions.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgTransactions_InitializeLayout);
            // 
            // stbBar
            // 
            this.stbBar.Location = new System.Drawing.Point(0, 370);
            this.stbBar.Name = "stbBar";
            this.stbBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                      this.sbpRecords,
                                                                                      this.sbpTotal});
            this.stbBar.ShowPanels = true;
            this.stbBar.Size = new System.Drawing.Size(790, 22);
            this.stbBar.TabIndex = 6;
            // 
            // sbpRecords
            // 
            this.sbpRecords.Width = 120;
            // 
            // sbpTotal
            // 
            this.sbpTotal.Width = 150;
            // 
            // excelHelper
            // 
            this.excelHelper.DoAsyncronously = false;
            this.excelHelper.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] {
                                                                                        this.exportColumnID,
                                                                                        this.exportColumnTransactionID,
                                                                                        this.exportColumnErrorCode,
                                                                                        this.exportColumnErrorDescr,
                                                                                        this.exportColumnSKU,
                                                                                        this.exportColumnCarrier,
                                                                                        this.exportColumnProductDescr,
                                                                                        this.exportColumnProductFaceValue,
                                                                                        this.exportColumnPin,
                                                                                        this.exportColumnSerial,
                                                                                        this.exportColumnNotes,
                                                                                        this.exportColumnStore,
                                                                                        this.exportColumnUser,
                                                                                        this.exportColumnDate});
            this.excelHelper.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
            this.excelHelper.ReportCaption = "E-Pin Transaction History";
            this.excelHelper.ReportName = "E-Pin Transaction History";
            this.excelHelper.FormatCell += new ExcelHelper.ExportCellValueEventHandler(this.excelHelper_FormatCell);
            // 
            // exportColumnID
            // 
            this.exportColumnID.Caption = "ID";
            this.exportColumnID.ColumnName = "ID";
            // 
            // exportColumnTransactionID
            // 
            this.exportColumnTransactionID.Caption = "Transaction ID";
            this.exportColumnTransactionID.ColumnName = "TransactionID";
            // 
            // exportColumnErrorCode
            // 
            this.exportColumnErrorCode.Caption = "Error Code";
            this.exportColumnErrorCode.ColumnName = "ErrorCode";
            // 
            // exportColumnErrorDescr
            // 
            this.exportColumnErrorDescr.Caption = "Error Description";
            this.exportColumnErrorDescr.ColumnName = "ErrorDescription";
            this.exportColumnErrorDescr.Format = "@";
            // 
            // exportColumnSKU
            // 
            this.exportColumnSKU.Caption = "SKU";
            this.exportColumnSKU.ColumnName = "SKU";
            this.exportColumnSKU.Format = "@";
            // 
            // exportColumnCarrier
            // 
            this.exportColumnCarrier.Caption = "Carrier";
            this.exportColumnCarrier.ColumnName = "Carrier";
            this.exportColumnCarrier.Format = "@";
            // 
            // exportColumnProductDescr
            // 
            this.exportColumnProductDescr.Caption = "Product Description";
            this.exportColumnProductDescr.ColumnName = "ProductDescription";
            this.exportColumnProductDescr.Format = "@";
            // 
            // exportColumnProductFaceValue
            // 
            this.exportColumnProductFaceValue.Caption = "Product Face Value";
            this.exportColumnProductFaceValue.ColumnName = "ProductFaceValue";
            this.exportColumnProductFaceValue.Format = "#,##0.00";
            // 
            // exportColumnPin
            // 
            this.exportColumnPin.Caption = "Pin";
            this.exportColumnPin.ColumnName = "Pin";
            this.exportColumnPin.Format = "@";
            // 
            // exportColumnSerial
            // 
            this.exportColumnSerial.Caption = "Serial";
            this.exportColumnSerial.ColumnName = "Serial";
            this.exportColumnSerial.Format = "@";
            // 
            // exportColumnNotes
            // 
            this.exportColumnNotes.Caption = "Notes";
            this.exportColumnNotes.ColumnName = "Notes";
            this.exportColumnNotes.Format = "@";
            // 
            // exportColumnStore
            // 
            this.exportColumnStore.Caption = "Store";
            this.exportColumnStore.ColumnName = "Store";
            this.exportColumnStore.Format = "@";
            this.exportColumnStore.Formula = "=\"Unknown\"";
            // 
            // exportColumnUser
            // 
            this.exportColumnUser.Caption = "User";
            this.exportColumnUser.ColumnName = "CreatedUser";
            this.exportColumnUser.Format = "@";
            // 
            // exportColumnDate
            // 
            this.exportColumnDate.Caption = "Date";
            this.exportColumnDate.ColumnName = "CreatedTS";
            this.exportColumnDate.Format = "MM/dd/yyyy hh:mm";
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.toolbarsManager.MdiMergeable = false;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.Color.Silver;
            ultraToolbar1.Settings.Appearance = appearance24;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.AboveImage;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            ultraToolbar1.Text = "toolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                               buttonTool1,
                                                                                               buttonTool4,
                                                                                               buttonTool8});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                            ultraToolbar1});
            this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance25.Image = resources.GetObject("appearance13.Image");
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance25;
            buttonTool2.SharedProps.Caption = "Export to Excel";
            buttonTool2.SharedProps.Enabled = false;
            appearance26.Image = resources.GetObject("appearance14.Image");
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance26;
            buttonTool5.SharedProps.Caption = "Edit Note";
            buttonTool5.SharedProps.Enabled = false;
            appearance27.Image = resources.GetObject("appearance15.Image");
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance27;
            buttonTool9.SharedProps.Caption = "View Card";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                                    buttonTool2,
                                                                                                    buttonTool5,
                                                                                                    buttonTool9});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(5, 5);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(790, 32);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(5, 496);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(790, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(5, 37);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 459);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(795, 37);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 459);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // TransactionHistoryScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(800, 501);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.DockPadding.All = 5;
            this.Name = "TransactionHistoryScreen";
            this.Text = "E-Pin Transaction History";
            this.Load += new System.EventHandler(this.TransactionHistoryScreen_Load);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelper.DataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fetches the product list with a blocking call and disposes the returned DataSet once its
        /// rows have been merged into the shared dataset.
        /// </summary>
        private void TransactionHistoryScreen_Load(object sender, System.EventArgs e)
        {
            using (DataSet ds = (DataSet)(MelreVex.Wireless.Service.Facade.Interfaces.DataSetResponse)TransportFacade.CallDac("Accounts.EPinList", null))
            {
                this.onGetproductResponse(ds);
            }
        }

        /// <summary>
        /// Rebuilds the product table from the response, then fills the carrier dropdown with
        /// "&lt;All Carriers&gt;" followed by each distinct Carrier value; Contains skips carriers
        /// already added, so a carrier with many products appears once.
        /// </summary>
        public void onGetproductResponse(DataSet resultDataSet)
        {
            ApplicationClient.dataset.es_ePinsProductList.Clear();
            WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, resultDataSet);

            DataView dvPLU = new DataView(ApplicationClient.dataset.es_ePinsProductList);
            dvPLU.RowFilter = "Carrier='" + this.cbxCarrier.Text + "'";
            dvPLU.Sort = "FaceValue";
            this.cbxCarrier.Items.Add("<All Carriers>");
            foreach (DataRow row in ApplicationClient.dataset.es_ePinsProductList.Rows)
            {
                if (!this.cbxCarrier.Items.Contains(row["Carrier"]))
                    this.cbxCarrier.Items.Add(row["Carrier"]);
            }
            // Sorting happens after all items are added, and selecting index 0 then picks the
            // first entry of the sorted list.
            this.cbxCarrier.Sorted = true;
            this.cbxCarrier.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {

            // Stores where the user holds the notes permission; an empty CSV makes the click do
            // nothing, with no message.
            string storeIDsCSVWithWriteAccess = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV
                (new ItemSignature("M010A001"), false);

            if (storeIDsCSVWithWriteAccess.Length > 0)
            {
                // Clears the current selection so no stale row stays selected while the results
                // are replaced.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.dgTransactions.Selected.Rows)
                    row.Selected = false;

                string whereClause_storeIDs;
                string whereClause_carrier;
                string whereClause_dateFrom;
                string whereClause_dateTo;

                whereClause_storeIDs = "";
                whereClause_carrier = "";

                // A store ID of 0 in the dropdown means every store, so the store clause then
                // matches any StoreID and only the final IN list limits the stores.
                if ((Convert.ToInt64(((DataRowView)cbxUserStores.SelectedItem)["ID"])) != 0)
                {
                    whereClause_storeIDs = "StoreID=" + ((DataRowView)cbxUserStores.SelectedItem)["ID"].ToString() + " ";
                }
                else
                {
                    whereClause_storeIDs = "StoreID like '%'";
                }

                // Index 0 matches any carrier; otherwise the carrier name is quoted with single
                // quotes doubled, so a name containing an apostrophe stays inside the literal.
                if (this.cbxCarrier.SelectedIndex == 0)
                    whereClause_carrier = " AND Carrier like '%' ";
                else
                    whereClause_carrier = " AND Carrier like '" + this.cbxCarrier.Text.Replace("'", "''") + "'";

                // create WHERE condition
                whereClause_dateFrom = "";
                whereClause_dateTo = "";

                // The From date is widened to the start of its day and the To date to the end of
                // its day, both in UTC, so the whole of each chosen day is included.
                if (txtDateFrom.Value != null)
                {
                    whereClause_dateFrom = "AND CreatedTS >= " + CommonLibrary.SqlUtils.DateTimeToString(DateTimeUtil.GetDayStartTimeUTC(this.txtDateFrom.DateTime)) + " ";
                }

                if (txtDateTo.Value != null)
                {
                    whereClause_dateTo = "AND CreatedTS <= " + CommonLibrary.SqlUtils.DateTimeToString(DateTimeUtil.GetDayEndTimeUTC(this.txtDateTo.DateTime)) + " ";
                }

                SelectMessage me = new SelectMessage("vw_es_WirelessPrePaidTransactions");
                // The clauses are joined in order (store, carrier, from date, to date) and always
                // end with the IN list of stores that have write access.
                me.Where = whereClause_storeIDs
                        + whereClause_carrier
                        + whereClause_dateFrom
                        + whereClause_dateTo
                        + " AND StoreID in (" + storeIDsCSVWithWriteAccess + ")";

                // The button stays disabled only when the request was sent; onResponse enables it
                // again.
                if (this.SendRequest(new onResponseFunctionPointer(onResponse), me.ToString()))
                {
                    this.btnSearch.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Re-enables Search first, so a failed or rejected response still leaves the button
        /// usable; TryResponse returning false ends the method with no further work.
        /// </summary>
        public void onResponse(string response)
        {
            this.btnSearch.Enabled = true; if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responseMsg = wscommon.ResponseMessage.RestoreObject(response);

                    ApplicationClient.dataset.es_WirelessPrePaidTransactions.Clear();

                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(responseMsg.Data));
                        // Renames the view's table to the dataset's table name so the merge fills
                        // es_WirelessPrePaidTransactions.
                        ds.Tables["vw_es_WirelessPrePaidTransactions"].TableName = "es_WirelessPrePaidTransactions";

                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                    }

                    sbpRecords.Text = "Records: " + ApplicationClient.dataset.es_WirelessPrePaidTransactions.Rows.Count.ToString();

                    // Only rows with a face value and ErrorCode 0 count toward the total: face
                    // values 10 (code 0), 20 (code 5) and 25 (code 0) give $35.
                    double valTotal = 0;
                    foreach (DataRow r in ApplicationClient.dataset.es_WirelessPrePaidTransactions.Rows)
                    {
                        if (r["ProductFaceValue"].ToString() != "" && Convert.ToInt32(r["ErrorCode"]) == 0)
                        {
                            valTotal += Convert.ToDouble(r["ProductFaceValue"]);
                        }
                        // CreatedTS is overwritten on every row, failed ones included, with the
                        // local-time form of CreatedTSUTC, which the grid keeps hidden.
                        r["CreatedTS"] = DateTime.Parse(r["CreatedTSUTC"].ToString()).ToLocalTime();
                    }


                    sbpTotal.Text = "Total Sales: $" + valTotal.ToString();

                    // Selecting the first row gives the card view and note editor a target without
                    // a click.
                    if (dgTransactions.Rows.Count > 0)
                    {
                        dgTransactions.Rows[0].Activated = true;
                        dgTransactions.Rows[0].Selected = true;
                    }


                    // Update toolbar
                    if (ApplicationClient.dataset.es_WirelessPrePaidTransactions.Count > 0)
                    {
                        // Edit Note and Export are enabled together only when the search returned
                        // rows.
                        toolbarsManager.Tools["toolbarEditNote"].SharedProps.Enabled =
                            toolbarsManager.Tools["toolbarExport"].SharedProps.Enabled = true;
                    }
                    else
                    {
                        toolbarsManager.Tools["toolbarEditNote"].SharedProps.Enabled =
                            toolbarsManager.Tools["toolbarExport"].SharedProps.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any error while parsing or merging is logged and also shown to the user.
                    ApplicationClient.WriteExceptionToLog(ex);
                    MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.Error));
                }
            }
        }

        private void dgTransactions_DoubleClick(object sender, System.EventArgs e)
        {
            OpenCardView();
        }

        private void btnViewCard_Click(object sender, System.EventArgs e)
        {
            OpenCardView();
        }

        /// <summary>
        /// Builds a printable card only for a successful transaction that has a face value, carrier
        /// and PIN; the serial is optional and defaults to an empty string. Failures inside the try
        /// are logged without a message.
        /// </summary>
        private void OpenCardView()
        {
            if (this.dgTransactions.Selected.Rows.Count > 0)
            {
                try
                {
                    if (Convert.ToInt32(this.dgTransactions.Selected.Rows[0].Cells["ErrorCode"].Value) == 0
                        && this.dgTransactions.Selected.Rows[0].Cells["ProductFaceValue"].Value.GetType() != typeof(System.DBNull)
                        && this.dgTransactions.Selected.Rows[0].Cells["Carrier"].Value.GetType() != typeof(System.DBNull)
                        && this.dgTransactions.Selected.Rows[0].Cells["pin"].Value.GetType() != typeof(System.DBNull))
                    {
                        // Convert.ToInt32 rounds the face value to a whole number, to the nearest
                        // even value on a tie: 12.5 becomes 12 and 13.5 becomes 14.
                        int faceValue = Convert.ToInt32(this.dgTransactions.Selected.Rows[0].Cells["ProductFaceValue"].Value);
                        string pin = Convert.ToString(this.dgTransactions.Selected.Rows[0].Cells["pin"].Value);
                        string serial = "";
                        if (this.dgTransactions.Selected.Rows[0].Cells["Serial"].Value.GetType() != typeof(System.DBNull))
                        {
                            serial = Convert.ToString(this.dgTransactions.Selected.Rows[0].Cells["Serial"].Value);
                        }


                        DateTime issueDate = Convert.ToDateTime(this.dgTransactions.Selected.Rows[0].Cells["CreatedTS"].Value);
                        // The factory picks the card type from the hidden CarrierID column; the
                        // (int) cast unboxes, so the cell must hold an Int32.
                        QUAVIRA.CellularPinProvider.IPinCardView card = QUAVIRA.CellularPinProvider.PinCardFactory.CreateCard((int)this.dgTransactions.Selected.Rows[0].Cells["CarrierID"].Value);
                        card.Amount = faceValue;
                        card.CarrierControlNumber = serial;
                        card.PIN = pin;
                        card.DateIssued = issueDate;


                        WirelessPrePaidCardView frmCardView = new WirelessPrePaidCardView(applicationClient, (QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl)card);
                        // The card view form runs its own access check and is shown only when that
                        // check returns Full.
                        if (frmCardView.isAccessAllowed() == Accessible.Full)
                            frmCardView.Show();
                    }
                    else
                    {
                        // Shown when the selected row failed or lacks a face value, carrier or
                        // PIN.
                        MessageBox.Show(ResManager.GetString(ResourceMessage.GenerateCardError), ResManager.GetString(ResourceMessage.Error));
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }

            }
        }

        /// <summary>
        /// Sets friendly captions, hides CarrierID and CreatedTSUTC, and makes the store column
        /// show nicknames in place of IDs.
        /// </summary>
        private void dgTransactions_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            //Caption
            e.Layout.Bands[0].Columns["TransactionID"].Header.Caption = "Transaction ID";
            e.Layout.Bands[0].Columns["ErrorCode"].Header.Caption = "Error Code";
            e.Layout.Bands[0].Columns["ErrorDescription"].Header.Caption = "Error Description";
            e.Layout.Bands[0].Columns["ProductDescription"].Header.Caption = "Product Description";
            e.Layout.Bands[0].Columns["ProductFaceValue"].Header.Caption = "Product Face Value";
            e.Layout.Bands[0].Columns["ProductFaceValue"].Format = "#,##0.00";
            e.Layout.Bands[0].Columns["pin"].Header.Caption = "Pin";
            e.Layout.Bands[0].Columns["CarrierID"].Hidden = true;
            e.Layout.Bands[0].Columns["serial"].Header.Caption = "Serial";
            e.Layout.Bands[0].Columns["StoreID"].Header.Caption = "Store";
            e.Layout.Bands[0].Columns["CreatedUser"].Header.Caption = "Sales Person";
            e.Layout.Bands[0].Columns["CreatedTS"].Header.Caption = "Time Stamp";
            e.Layout.Bands[0].Columns["CreatedTSUTC"].Hidden = true;

            //Store Value List
            Infragistics.Win.ValueList vlStore = dgTransactions.DisplayLayout.ValueLists[0];
            // Fills the value list created in InitializeComponent with one item per store, mapping
            // the integer ID to its Nick text.
            foreach (DataRow row in ApplicationClient.dataset.stores.Rows)
            {
                Infragistics.Win.ValueListItem vli = new Infragistics.Win.ValueListItem();
                vli.DataValue = Convert.ToInt32(row["ID"]);
                vli.DisplayText = Convert.ToString(row["Nick"]);
                vlStore.ValueListItems.Add(vli);
            }
            dgTransactions.DisplayLayout.ValueLists.Add(vlStore);
            // Binding the value list to the store column makes each cell display the matching
            // store nickname while the underlying ID is unchanged.
            e.Layout.Bands[0].Columns["storeID"].ValueList = dgTransactions.DisplayLayout.ValueLists[0];

        }

        /// <summary>
        /// Also called from the toolbar with null arguments, so it uses neither sender nor e.
        /// </summary>
        private void btnNotes_Click(object sender, System.EventArgs e)
        {
            if (dgTransactions.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.ChooseTransactionEPIN), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Opens the editor for the first selected row; a DBNull note becomes an empty string
            // through ToString.
            Infragistics.Win.UltraWinGrid.UltraGridRow row = (Infragistics.Win.UltraWinGrid.UltraGridRow)(((Infragistics.Shared.SparseCollectionBase)(dgTransactions.Selected.Rows)).GetItem(0));

            EditNote frmEditNote = new EditNote(applicationClient, row.Cells["Notes"].Value.ToString(), Convert.ToInt32(row.Cells["ID"].Value));
            frmEditNote.Show();
        }

        #region Excel export

        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Each toolbar key reuses the same path as the matching button or grid action.
            switch (e.Tool.Key)
            {
                case ("toolbarExport"):
                    // dvStore is rebuilt sorted by ID before Export so that FormatCell can Find
                    // each row's StoreID by key.
                    dvStore = new DataView(ApplicationClient.dataset.stores, "", "ID", DataViewRowState.CurrentRows);
                    excelHelper.Table = ApplicationClient.dataset.es_WirelessPrePaidTransactions;
                    excelHelper.Export();
                    break;

                case ("toolbarViewCard"):
                    OpenCardView();
                    break;

                case ("toolbarEditNote"):
                    btnNotes_Click(null, null);
                    break;
            }
        }

        private void excelHelper_FormatCell(object sender, ExcelHelper.CellFormatEventArgs e)
        {
            // Only the Store column is handled; cells of every other column pass through
            // unchanged.
            if (e.Column.ColumnName == "Store")
            {
                // A null StoreID cannot be looked up, so Cancel is set to false and the cell keeps
                // its default.
                if (e.CurrentRow["StoreID"] == System.DBNull.Value)
                {
                    e.Cancel = false;
                    return;
                }

                // Find returns the row index in the ID-sorted view, or -1 when no store has that
                // ID.
                int indexRowInDataViewDelivery = this.dvStore.Find(e.CurrentRow["StoreID"]);

                if (indexRowInDataViewDelivery < 0)
                {
                    e.Cancel = false;
                    return;
                }

                // Writes the store's nickname directly into the cell, and then Cancel is set to
                // true.
                e.Cell.Value2 = this.dvStore[indexRowInDataViewDelivery]["Nick"];
                e.Cancel = true;
            }
        }
        #endregion

        private void txtDateFrom_ValueChanged(object sender, System.EventArgs e)
        {
            // Stops the To date from being set earlier than the From date.
            txtDateTo.MinDate = txtDateFrom.DateTime;
        }

        private void txtDateTo_ValueChanged(object sender, System.EventArgs e)
        {
            // Stops the From date from being set later than the To date.
            txtDateFrom.MaxDate = txtDateTo.DateTime;
        }
    }
}
