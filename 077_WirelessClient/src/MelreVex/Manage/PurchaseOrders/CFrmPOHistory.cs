/*
 * Shows one purchase order's header fields and its receiving records, and lets the user void a
 * receiving or delete received serial numbers before saving. Init binds the order to read-only
 * text boxes through poController and loads the receiving headers and the user list in one service
 * message. Each time the current header changes, its details, products and serials are loaded, but
 * only once per header. Edits stay in memory until Save sends the controller collection's changes
 * to the service. Deleting a serial linked to a SIM or device is split across BeforeRowsDeleted
 * and AfterRowsDeleted, which share the two _...ForDelete fields.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client;
using WirelessClient.CommonLibrary.Permissions;
using MelreVex.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Business.Entities.PurchaseOrder;
#endregion
namespace MelreVex.Manage.PurchaseOrders
{
	/// <summary>
	/// Shows the receiving history of a purchase order.
	/// </summary>
	public class CFrmPOHistory : WirelessClient.WirelessBaseForm
	{
        /// <summary>
        /// Built in Init from the application's permission manager; it enables or disables the Save
        /// button and the Void and Delete_Serial toolbar tools by signature.
        /// </summary>
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

		private Panel panel_ReceivingHeader;
		private Panel panel_ReceivingDetails;
		public  UltraGrid ultraGrid_ReceivingHeaders;
		public  UltraGrid ultraGrid_ReceivingDetails;
		/// <summary>
		/// Owns the collection holding the single purchase order; AddBinding binds to it and Save
		/// reads its changes.
		/// </summary>
		private POController poController;
		private Splitter splitter_HeaderDetails;
		private Panel panel_Buttons;
		private Button button_Save;
		private Button button_Cancel;
		private UltraToolbarsManager ultraToolbarsManager1;
		private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
		private Panel panel_POHeader;
		private TextBox textBox_PONumber;
		private Label label1;
		private TextBox textBox_Status;
		private Label label2;
		private Label label3;
		private Label label4;
		private TextBox textBox_Title;
		private Label label5;
		private TextBox textBox_Vendor;
		private Label label6;
		private TextBox textBox_Store;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo_PODate;
		private GroupBox groupBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Init runs after InitializeComponent because it needs the grids, toolbar tools and
        /// poController that InitializeComponent creates.
        /// </summary>
        public CFrmPOHistory(WirelessClient.ApplicationClient appClient, Po_OrderHeaderItem po) : base(appClient)
        {
        
            this.MdiParent = appClient;
            this.applicationClient = appClient;
            InitializeComponent();
            this.Init(po);

            // Without this item permission, the cost and extended price columns of the details
            // grid's product band are hidden.
            if (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") != wscommon.Accessible.Granted)
            {
                string[] columns = { "Vendors_Price", "Extended_Price" };
                try
                {
                    foreach (string column in columns)
                        this.ultraGrid_ReceivingDetails.DisplayLayout.Bands[0].Columns[column].Hidden = true;
                }
                catch
                {
                }
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Each grid's data source is cleared before the grid is disposed, and both grids are
			// disposed before the container and the base form.
			this.ultraGrid_ReceivingDetails.DataSource = null;
			this.ultraGrid_ReceivingDetails.Dispose();

			this.ultraGrid_ReceivingHeaders.DataSource = null;
			this.ultraGrid_ReceivingHeaders.Dispose();

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds a headers grid with a single band, where the Receiving_date column sorts
		/// ascending, and a details grid with a product band (index 0) and a Serials child band
		/// (index 1), which the delete logic tests for. It also builds a toolbar whose tool keys
		/// "Void" and "Delete_Serial" are looked up by Init and the ToolClick handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedDetailsTotalSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivingDetailsTotalSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivingDetailsSubTotalSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedDetailsTaxSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivingDetails");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reference_number");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivingDetailsTaxSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Receiving_date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Receiving_accepted_by_user");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedDetailsSubTotalSum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Invoice_Number");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ReceivingDetails", 0);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList8 = new Infragistics.Win.ValueList(19400617);
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FullDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivingQuantity");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serials");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailSalePrice");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LookUP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Extended_Price");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Vendors_Price");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tax_Rate_Extended");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity_Ordered");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceivedQuantity");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tax_Rate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Serials", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();

			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19400617);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFrmPOHistory));
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ReceivingHistory");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete_Serial");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete_Serial");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();

            this.poController = new POController(components);
			this.ultraGrid_ReceivingHeaders = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraGrid_ReceivingDetails = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel_ReceivingHeader = new System.Windows.Forms.Panel();
			this.panel_ReceivingDetails = new System.Windows.Forms.Panel();
			this.splitter_HeaderDetails = new System.Windows.Forms.Splitter();
			this.panel_Buttons = new System.Windows.Forms.Panel();
			this.button_Save = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panel_POHeader = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraCalendarCombo_PODate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_PONumber = new System.Windows.Forms.TextBox();
			this.textBox_Status = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_Title = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox_Vendor = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox_Store = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ReceivingHeaders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ReceivingDetails)).BeginInit();
			this.panel_ReceivingHeader.SuspendLayout();
			this.panel_ReceivingDetails.SuspendLayout();
			this.panel_Buttons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.panel_POHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo_PODate)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Name = "btnAccept";
			// 
			// poController
			// 
			this.poController.Grid = null;
            this.poController.PODetailsGrid = null;
			this.poController.ReceivindHeaderGrid = this.ultraGrid_ReceivingHeaders;
			this.poController.ReceivingDetailGrid = this.ultraGrid_ReceivingDetails;
			// 
			// ultraGrid_ReceivingHeaders
			// 
			this.ultraGrid_ReceivingHeaders.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			appearance1.FontData.SizeInPoints = 8F;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Appearance = appearance1;
			ultraGridBand1.AddButtonCaption = "ps_Stores_Product_Carrier";
			ultraGridColumn2.Header.VisiblePosition = 12;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(110, 0);
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn17.Header.VisiblePosition = 2;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn11.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(232, 0);
			ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn2112.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn2112.Header.Caption = "Date";
			ultraGridColumn2112.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn2112.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn2112.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn2112.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn21.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn21.Header.Caption = "User";
			ultraGridColumn21.Header.VisiblePosition = 3;
			ultraGridColumn21.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
			ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn6.Header.VisiblePosition = 10;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 11;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn22.Header.Caption = "Invoice Number";
			ultraGridColumn22.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn2,
				ultraGridColumn1,
				ultraGridColumn10,
				ultraGridColumn17,
				ultraGridColumn18,
				ultraGridColumn24,
				ultraGridColumn9,
				ultraGridColumn11,
				ultraGridColumn16,
				ultraGridColumn2112,
				ultraGridColumn21,
				ultraGridColumn6,
				ultraGridColumn13,
				ultraGridColumn22});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGrid_ReceivingHeaders.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			appearance2.BackColor = System.Drawing.Color.SlateGray;
			appearance2.BackColor2 = System.Drawing.Color.Silver;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.Color.SlateGray;
			appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance2.FontData.SizeInPoints = 9.25F;
			appearance2.ForeColor = System.Drawing.Color.White;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.CaptionAppearance = appearance2;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance9.BackColor = System.Drawing.Color.Gainsboro;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance9.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance9.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.HeaderAppearance = appearance9;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.NullText = "";
			appearance13.BackColor = System.Drawing.Color.AliceBlue;
			appearance13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.RowAlternateAppearance = appearance13;
			appearance15.BackColor = System.Drawing.Color.Ivory;
			appearance15.FontData.SizeInPoints = 8F;
			appearance15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.RowAppearance = appearance15;
			appearance17.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.RowSelectorAppearance = appearance17;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
			appearance19.BackColor = System.Drawing.Color.LightSlateGray;
			appearance19.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.SelectedRowAppearance = appearance19;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			appearance21.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook2.Appearance = appearance21;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.ForeColor = System.Drawing.Color.Black;
			scrollBarLook2.ButtonAppearance = appearance23;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance25.ForeColor = System.Drawing.Color.White;
			scrollBarLook2.ThumbAppearance = appearance25;
			appearance27.BackColor = System.Drawing.SystemColors.Control;
			appearance27.ForeColor = System.Drawing.Color.White;
			scrollBarLook2.TrackAppearance = appearance27;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.ScrollBarLook = scrollBarLook2;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			valueList8.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValue;
			this.ultraGrid_ReceivingHeaders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] { valueList8});
			this.ultraGrid_ReceivingHeaders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid_ReceivingHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid_ReceivingHeaders.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid_ReceivingHeaders.Name = "ultraGrid_ReceivingHeaders";
			this.ultraGrid_ReceivingHeaders.Size = new System.Drawing.Size(688, 96);
			this.ultraGrid_ReceivingHeaders.TabIndex = 0;
			this.ultraGrid_ReceivingHeaders.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid_ReceivingHeaders_BeforeRowActivate);
			this.ultraGrid_ReceivingHeaders.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid_ReceivingHeaders_BeforeRowsDeleted);
			this.ultraGrid_ReceivingHeaders.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGrid_ReceivingHeaders_CellDataError);
			this.ultraGrid_ReceivingHeaders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_ReceivingHeaders_InitializeLayout);
			this.ultraGrid_ReceivingHeaders.Enter += new System.EventHandler(this.ultraGrid_ReceivingHeaders_Enter);
			// 
			// ultraGrid_ReceivingDetails
			// 
			this.ultraGrid_ReceivingDetails.DisplayLayout.AddNewBox.Prompt = "Add ...";
			appearance29.BackColor = System.Drawing.Color.White;
			appearance29.BorderColor = System.Drawing.Color.LightGray;
			appearance29.FontData.SizeInPoints = 8F;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Appearance = appearance29;
			ultraGridBand11.AddButtonCaption = "ps_Stores_Product_Carrier";
			ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn35.Header.Caption = "Description";
			ultraGridColumn35.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn36.Header.Caption = "Quantity";
			ultraGridColumn36.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn66.Hidden = true;
			ultraGridColumn44.Hidden = true;
			ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn46.Header.Caption = "Product ID";
			ultraGridColumn46.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn46.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn45.Format = "$#0.00";
			ultraGridColumn45.Header.Caption = "Extended Price";
			ultraGridColumn45.Header.VisiblePosition = 10;
			ultraGridColumn45.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn54.Format = "$#0.00";
			ultraGridColumn54.Header.Caption = "Cost";
			ultraGridColumn54.Header.VisiblePosition = 6;
			ultraGridColumn54.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn54.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn54.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn54.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn49.Header.Caption = "Inventory Type";
			ultraGridColumn49.Header.VisiblePosition = 12;
			ultraGridColumn49.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn49.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn49.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn49.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn41.Header.VisiblePosition = 7;
			ultraGridColumn41.Hidden = true;
			ultraGridColumn41.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn53.Header.VisiblePosition = 8;
			ultraGridColumn53.Hidden = true;
			ultraGridColumn39.Header.VisiblePosition = 13;
			ultraGridColumn39.Hidden = true;
			ultraGridColumn48.Header.VisiblePosition = 9;
			ultraGridColumn48.Hidden = true;
			ultraGridColumn47.Format = "##0.000 \\%";
			ultraGridColumn47.Header.Caption = "Tax Rate";
			ultraGridColumn47.Header.VisiblePosition = 11;
			ultraGridColumn47.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn47.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn47.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn47.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn37.Hidden = true;
			ultraGridBand11.Columns.AddRange(new object[] {
				ultraGridColumn35,
				ultraGridColumn36,
				ultraGridColumn38,
				ultraGridColumn66,
				ultraGridColumn44,
				ultraGridColumn46,
				ultraGridColumn45,
				ultraGridColumn54,
				ultraGridColumn49,
				ultraGridColumn41,
				ultraGridColumn53,
				ultraGridColumn39,
				ultraGridColumn48,
				ultraGridColumn47,
				ultraGridColumn37});
			ultraGridBand11.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn28.Header.Caption = "Serial";
			ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(183, 0);
			ultraGridColumn32.Hidden = true;
			ultraGridBand9.Columns.AddRange(new object[] {
				ultraGridColumn26,
				ultraGridColumn28,
				ultraGridColumn32});
			ultraGridBand9.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.ultraGrid_ReceivingDetails.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
			this.ultraGrid_ReceivingDetails.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
			appearance8.BackColor = System.Drawing.Color.SlateGray;
			appearance8.BackColor2 = System.Drawing.Color.Silver;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance8.BorderColor = System.Drawing.Color.SlateGray;
			appearance8.BorderColor3DBase = System.Drawing.Color.SlateGray;
			appearance8.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
			appearance8.FontData.SizeInPoints = 9.25F;
			appearance8.ForeColor = System.Drawing.Color.White;
			appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraGrid_ReceivingDetails.DisplayLayout.CaptionAppearance = appearance8;
			this.ultraGrid_ReceivingDetails.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance16.BackColor = System.Drawing.Color.Gainsboro;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			appearance16.BorderColor = System.Drawing.Color.WhiteSmoke;
			appearance16.ForeColor = System.Drawing.Color.Black;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.HeaderAppearance = appearance16;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.NullText = "";
			appearance18.BackColor = System.Drawing.Color.AliceBlue;
			appearance18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.RowAlternateAppearance = appearance18;
			appearance4.BackColor = System.Drawing.Color.Ivory;
			appearance4.FontData.SizeInPoints = 8F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(40)), ((System.Byte)(102)));
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.RowAppearance = appearance4;
			appearance5.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.RowSelectorAppearance = appearance5;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
			appearance14.BackColor = System.Drawing.Color.LightSlateGray;
			appearance14.ForeColor = System.Drawing.Color.White;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.SelectedRowAppearance = appearance14;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid_ReceivingDetails.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid_ReceivingDetails.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook1.Appearance = appearance7;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.ForeColor = System.Drawing.Color.Black;
			scrollBarLook1.ButtonAppearance = appearance10;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance11.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.ThumbAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.TrackAppearance = appearance12;
			this.ultraGrid_ReceivingDetails.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.ultraGrid_ReceivingDetails.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValue;
			this.ultraGrid_ReceivingDetails.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] { valueList2});
			this.ultraGrid_ReceivingDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid_ReceivingDetails.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid_ReceivingDetails.Name = "ultraGrid_ReceivingDetails";
			this.ultraGrid_ReceivingDetails.Size = new System.Drawing.Size(688, 189);
			this.ultraGrid_ReceivingDetails.TabIndex = 0;
			this.ultraGrid_ReceivingDetails.TabStop = false;
			this.ultraGrid_ReceivingDetails.AfterRowsDeleted += new System.EventHandler(this.ultraGrid_ReceivingDetails_AfterRowsDeleted);
			this.ultraGrid_ReceivingDetails.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid_ReceivingDetails_BeforeRowsDeleted);
			this.ultraGrid_ReceivingDetails.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGrid_ReceivingHeaders_CellDataError);
			this.ultraGrid_ReceivingDetails.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_ReceivingDetails_InitializeLayout);
			// 
			// panel_ReceivingHeader
			// 
			this.panel_ReceivingHeader.Controls.Add(this.ultraGrid_ReceivingHeaders);
			this.panel_ReceivingHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_ReceivingHeader.Location = new System.Drawing.Point(0, 112);
			this.panel_ReceivingHeader.Name = "panel_ReceivingHeader";
			this.panel_ReceivingHeader.Size = new System.Drawing.Size(688, 96);
			this.panel_ReceivingHeader.TabIndex = 2;
			// 
			// panel_ReceivingDetails
			// 
			this.panel_ReceivingDetails.Controls.Add(this.ultraGrid_ReceivingDetails);
			this.panel_ReceivingDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_ReceivingDetails.Location = new System.Drawing.Point(0, 211);
			this.panel_ReceivingDetails.Name = "panel_ReceivingDetails";
			this.panel_ReceivingDetails.Size = new System.Drawing.Size(688, 189);
			this.panel_ReceivingDetails.TabIndex = 3;
			// 
			// splitter_HeaderDetails
			// 
			this.splitter_HeaderDetails.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter_HeaderDetails.Location = new System.Drawing.Point(0, 208);
			this.splitter_HeaderDetails.Name = "splitter_HeaderDetails";
			this.splitter_HeaderDetails.Size = new System.Drawing.Size(688, 3);
			this.splitter_HeaderDetails.TabIndex = 4;
			this.splitter_HeaderDetails.TabStop = false;
			// 
			// panel_Buttons
			// 
			this.panel_Buttons.Controls.Add(this.button_Save);
			this.panel_Buttons.Controls.Add(this.button_Cancel);
			this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_Buttons.Location = new System.Drawing.Point(0, 400);
			this.panel_Buttons.Name = "panel_Buttons";
			this.panel_Buttons.Size = new System.Drawing.Size(688, 40);
			this.panel_Buttons.TabIndex = 2;
			// 
			// button_Save
			// 
			this.button_Save.BackColor = System.Drawing.SystemColors.Control;
			this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
			this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Save.Location = new System.Drawing.Point(448, 8);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(96, 24);
			this.button_Save.TabIndex = 0;
			this.button_Save.Text = "   Save";
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Cancel.Location = new System.Drawing.Point(560, 8);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(96, 24);
			this.button_Cancel.TabIndex = 1;
			this.button_Cancel.Text = "   Cancel";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.LockToolbars = true;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "ReceivingHistory";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {buttonTool1, buttonTool5});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1});
			this.ultraToolbarsManager1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance38.Image = resources.GetObject("appearance23.Image");
			buttonTool2.SharedProps.AppearancesLarge.Appearance = appearance38;
			appearance28.Image = resources.GetObject("appearance24.Image");
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance28;
			buttonTool2.SharedProps.Caption = "Void Selected Receiving";
			appearance31.Image = resources.GetObject("appearance25.Image");
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance31;
			buttonTool6.SharedProps.Caption = "Delete Selected Serial #";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {buttonTool2, buttonTool6});
			this.ultraToolbarsManager1.UseLargeImagesOnMenu = true;
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _WirelessBaseForm_Toolbars_Dock_Area_Left
			// 
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 416);
			this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _WirelessBaseForm_Toolbars_Dock_Area_Right
			// 
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(688, 24);
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 416);
			this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _WirelessBaseForm_Toolbars_Dock_Area_Top
			// 
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(688, 24);
			this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _WirelessBaseForm_Toolbars_Dock_Area_Bottom
			// 
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 440);
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(688, 0);
			this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// panel_POHeader
			// 
			this.panel_POHeader.Controls.Add(this.groupBox1);
			this.panel_POHeader.Controls.Add(this.ultraCalendarCombo_PODate);
			this.panel_POHeader.Controls.Add(this.label1);
			this.panel_POHeader.Controls.Add(this.textBox_PONumber);
			this.panel_POHeader.Controls.Add(this.textBox_Status);
			this.panel_POHeader.Controls.Add(this.label2);
			this.panel_POHeader.Controls.Add(this.label3);
			this.panel_POHeader.Controls.Add(this.label4);
			this.panel_POHeader.Controls.Add(this.textBox_Title);
			this.panel_POHeader.Controls.Add(this.label5);
			this.panel_POHeader.Controls.Add(this.textBox_Vendor);
			this.panel_POHeader.Controls.Add(this.label6);
			this.panel_POHeader.Controls.Add(this.textBox_Store);
			this.panel_POHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_POHeader.Location = new System.Drawing.Point(0, 24);
			this.panel_POHeader.Name = "panel_POHeader";
			this.panel_POHeader.Size = new System.Drawing.Size(688, 88);
			this.panel_POHeader.TabIndex = 9;
			// 
			// groupBox1
			// 
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(688, 2);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// ultraCalendarCombo_PODate
			// 
			dateButton1.Caption = "Today";
			this.ultraCalendarCombo_PODate.DateButtons.Add(dateButton1);
			this.ultraCalendarCombo_PODate.Location = new System.Drawing.Point(298, 24);
			this.ultraCalendarCombo_PODate.Name = "ultraCalendarCombo_PODate";
			this.ultraCalendarCombo_PODate.NonAutoSizeHeight = 23;
			this.ultraCalendarCombo_PODate.ReadOnly = true;
			this.ultraCalendarCombo_PODate.Size = new System.Drawing.Size(101, 21);
			this.ultraCalendarCombo_PODate.SupportThemes = false;
			this.ultraCalendarCombo_PODate.TabIndex = 2;
			this.ultraCalendarCombo_PODate.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "PO #";
			// 
			// textBox_PONumber
			// 
			this.textBox_PONumber.Location = new System.Drawing.Point(8, 24);
			this.textBox_PONumber.Name = "textBox_PONumber";
			this.textBox_PONumber.ReadOnly = true;
			this.textBox_PONumber.Size = new System.Drawing.Size(136, 20);
			this.textBox_PONumber.TabIndex = 0;
			this.textBox_PONumber.TabStop = false;
			this.textBox_PONumber.Text = "";
			// 
			// textBox_Status
			// 
			this.textBox_Status.Location = new System.Drawing.Point(153, 24);
			this.textBox_Status.Name = "textBox_Status";
			this.textBox_Status.ReadOnly = true;
			this.textBox_Status.Size = new System.Drawing.Size(136, 20);
			this.textBox_Status.TabIndex = 0;
			this.textBox_Status.TabStop = false;
			this.textBox_Status.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(152, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Status";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(296, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "PO Date";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "Title";
			// 
			// textBox_Title
			// 
			this.textBox_Title.Location = new System.Drawing.Point(8, 64);
			this.textBox_Title.Name = "textBox_Title";
			this.textBox_Title.ReadOnly = true;
			this.textBox_Title.Size = new System.Drawing.Size(391, 20);
			this.textBox_Title.TabIndex = 0;
			this.textBox_Title.TabStop = false;
			this.textBox_Title.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(408, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 1;
			this.label5.Text = "Vendor";
			// 
			// textBox_Vendor
			// 
			this.textBox_Vendor.Location = new System.Drawing.Point(408, 64);
			this.textBox_Vendor.Name = "textBox_Vendor";
			this.textBox_Vendor.ReadOnly = true;
			this.textBox_Vendor.Size = new System.Drawing.Size(220, 20);
			this.textBox_Vendor.TabIndex = 0;
			this.textBox_Vendor.TabStop = false;
			this.textBox_Vendor.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(408, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(162, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Store";
			// 
			// textBox_Store
			// 
			this.textBox_Store.Location = new System.Drawing.Point(408, 24);
			this.textBox_Store.Name = "textBox_Store";
			this.textBox_Store.ReadOnly = true;
			this.textBox_Store.Size = new System.Drawing.Size(220, 20);
			this.textBox_Store.TabIndex = 0;
			this.textBox_Store.TabStop = false;
			this.textBox_Store.Text = "";
			// 
			// CFrmPOHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 440);
			this.Controls.Add(this.panel_ReceivingDetails);
			this.Controls.Add(this.splitter_HeaderDetails);
			this.Controls.Add(this.panel_ReceivingHeader);
			this.Controls.Add(this.panel_Buttons);
			this.Controls.Add(this.panel_POHeader);
			this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
			this.Name = "CFrmPOHistory";
			this.Text = "Receiving History";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CFrmPOHistory_Closing);
			this.Closed += new System.EventHandler(this.CFrmPOHistory_Closed);
			this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
			this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
			this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
			this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
			this.Controls.SetChildIndex(this.panel_POHeader, 0);
			this.Controls.SetChildIndex(this.panel_Buttons, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.panel_ReceivingHeader, 0);
			this.Controls.SetChildIndex(this.splitter_HeaderDetails, 0);
			this.Controls.SetChildIndex(this.panel_ReceivingDetails, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ReceivingHeaders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ReceivingDetails)).EndInit();
			this.panel_ReceivingHeader.ResumeLayout(false);
			this.panel_ReceivingDetails.ResumeLayout(false);
			this.panel_Buttons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.panel_POHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo_PODate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Load Screen Datails
        /// <summary>
        /// Filled from the "Users" query in Init; the headers grid's InitializeLayout handler turns
        /// it into the drop-down list for the accepting user.
        /// </summary>
        BusinessBase.FLCollection m_UsersCollection = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Dictionaries.SYS_usersItem));
		private void Init(Po_OrderHeaderItem po)
		{
            // If the access check fails, Init returns here and the form shows no data.
            this.Signature = "M011A012";
		    if (isAccessAllowed() != wscommon.Accessible.Granted)
                return;

            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);
            // Registers each managed control with its signature; CheckManagedItemsPermissions then
            // applies the current user's rights to all three controls.
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M011A012"), button_Save, true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M011A012S001F001"), this.ultraToolbarsManager1.Tools["Void"], true, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M011A012S001F002"), this.ultraToolbarsManager1.Tools["Delete_Serial"], true, true);
            sfpManager.CheckManagedItemsPermissions();	   

			this.poController.Collection.Add(po);

            // Both queries go in one message, so a single service round trip returns the receiving
            // headers and the users.
            In_ReceivingHeaderItem receivingHeaderSearchItem = (In_ReceivingHeaderItem)po.GetSearchItemByAssosiation("PO_HEADER-PO_RECEIVING_HEADER");
			
            ServiceMessage mess = new ServiceMessage();
			mess.AddQuery("REC_HEAD", receivingHeaderSearchItem);
			
            mess.AddQuery("Users", new MelreVex.Wireless.Business.Dictionaries.SYS_usersItem());
			mess = TransportFacade.GetItems(mess);

            // The users are merged before either grid receives its data source, because the
            // headers grid's InitializeLayout builds its user value list from this collection when
            // it binds.
            m_UsersCollection.Merge((BusinessBase.FLCollection)mess.GetValue("Users"));
            
            // The order's existing headers are cleared first, so the merge leaves only what the
            // service just returned.
            po.ReceivingHeaders.Clear();
			po.ReceivingHeaders.Merge((BusinessBase.FLCollection)mess.GetValue("REC_HEAD"));
			
			// With no headers, the empty collection is still bound, which gives the headers grid a
			// data source for the BindingContext lookups below.
			if(po.ReceivingHeaders.Count == 0)
			{
				this.ultraGrid_ReceivingHeaders.DataSource = po.ReceivingHeaders;
				po.ReceivingHeaders.Clear();
				if(this.ultraGrid_ReceivingDetails.DataSource != null)
					((BusinessBase.FLCollection)this.ultraGrid_ReceivingDetails.DataSource).Clear();
			}
			else
			{
				this.ultraGrid_ReceivingHeaders.DataSource = po.ReceivingHeaders;
				GetDetailsForCurrentHeader();
			}


			AddBinding();
			
			// After this subscription, every move to another header row loads and shows that
			// header's details.
			this.BindingContext[this.ultraGrid_ReceivingHeaders.DataSource].CurrentChanged += new EventHandler(CFrmPOHistory_CurrentChanged);

            // For this vendor ID, the first two toolbar tools (Void, then Delete_Serial, in the
            // order added) are disabled with an explanatory tooltip. This runs after the
            // permission check, so it overrides any grant.
            if (int.Parse(po.Vendor_ID.ToString()) == 999)
            {
		        try
		        {
		            this.ultraToolbarsManager1.Toolbars[0].Tools[0].SharedProps.Enabled = false;
		            this.ultraToolbarsManager1.Toolbars[0].Tools[1].SharedProps.Enabled = false;
		            this.ultraToolbarsManager1.Toolbars[0].Tools[0].SharedProps.ToolTipText = this.ultraToolbarsManager1.Toolbars[0].Tools[1].SharedProps.ToolTipText = "You can not change this Purchase Order";
		        }
		        catch
		        {
		        }
            }
		}

		private void AddBinding()
		{
			// Every header text box and the date combo bind to the same controller collection.
			// With a single order in it, they all show that order's fields.
			this.textBox_PONumber.DataBindings.Add("Text", this.poController.Collection, "Document_number");
            this.ultraCalendarCombo_PODate.DataBindings.Add("Value", this.poController.Collection, "Document_date");
			this.textBox_Status.DataBindings.Add("Text", this.poController.Collection, "StatusName");
			this.textBox_Store.DataBindings.Add("Text", this.poController.Collection, "Store");
			this.textBox_Title.DataBindings.Add("Text", this.poController.Collection, "Title");
			this.textBox_Vendor.DataBindings.Add("Text", this.poController.Collection, "VendorName");
		}

		/// <summary>
		/// Loads the receiving details for the current header on the first visit only and binds
		/// them to the details grid. A header ID found in alLoadedDetails skips the service calls
		/// and rebinds the cached ReceivingDetails. With no headers, it returns and leaves the
		/// details grid as it was.
		/// </summary>
		private void GetDetailsForCurrentHeader()
		{
			if(this.BindingContext[this.ultraGrid_ReceivingHeaders.DataSource].Count == 0)  return;

            In_ReceivingHeaderItem rh = (In_ReceivingHeaderItem)this.BindingContext[this.ultraGrid_ReceivingHeaders.DataSource].Current;
			
			if(!alLoadedDetails.Contains(rh.ID))
			{	
                
                In_ReceivingDetailsItem rd = (In_ReceivingDetailsItem)rh.GetSearchItemByAssosiation("PO_RECEIVENG_HEADER-PO_RECEIVING_DETAILS");
				
				MelreVex.Wireless.Service.ServiceMessage mess = new MelreVex.Wireless.Service.ServiceMessage();
				mess.AddQuery("REC_DET", rd);
				
				mess = MelreVex.Wireless.Client.TransportFacade.GetItems(mess);
				BusinessBase.FLCollection details = (BusinessBase.FLCollection)mess.GetValue("REC_DET");

				// A second message batches all product and serial lookups for these details into
				// one round trip.
				mess = new MelreVex.Wireless.Service.ServiceMessage();
               
                MelreVex.Business.Ps_ProductsItem product;
                In_SerialStockItem serial;
               
                foreach(In_ReceivingDetailsItem det in details)
				{	
					product = new MelreVex.Business.Ps_ProductsItem();
                    product.ID = (int)det.Product.ForeignKeyID;
                    // Products are looked up once per distinct ID. Three details of product 7
                    // produce a single "Pro7" query but three "Ser" queries.
                    if(!mess.ContainsKey("Pro" + product.ID.ToString()))
						mess.AddQuery("Pro" + product.ID.ToString(), product);
					
					serial = new In_SerialStockItem();
					// The serial search uses the negated detail ID. Detail 42 is queried under key
					// "Ser42" with OrderDetailsId -42.
					serial.OrderDetailsId = det.ID * -1;
					mess.AddQuery("Ser" + det.ID.ToString(), serial);
				}
				
				mess = TransportFacade.GetItems(mess);
				
				foreach(In_ReceivingDetailsItem det in details)
				{
					// Takes the first product returned for the key, so it expects every "Pro"
					// query to return at least one row.
					det.Product.Parent = ((BusinessBase.FLCollection)mess.GetValue("Pro" + det.Product.ForeignKeyID.ToString()))[0];
					//Проставляємо значення для ручної комбобокси
					det.LookUP = det.Product.ForeignKeyID.ToString();

						det.Serials.Merge((BusinessBase.FLCollection)mess.GetValue("Ser" + det.ID.ToString()));//Для Serial/Non-Serial
						det.AcceptChanges();
						det.Serials.AcceptChanges();
				}
				
				// The header ID is recorded before the details are merged. Returning to this
				// header then reuses rh.ReceivingDetails without another fetch.
				alLoadedDetails.Add(rh.ID);
				
				rh.ReceivingDetails.Clear();
				rh.ReceivingDetails.Merge(details);
				
			}
			
			this.ultraGrid_ReceivingDetails.DataSource = rh.ReceivingDetails;
		}
		
		/// <summary>
		/// Holds the IDs of headers whose details have been fetched; it only grows while the form
		/// is open.
		/// </summary>
		ArrayList alLoadedDetails = new ArrayList();
		#endregion
		
		private void CFrmPOHistory_CurrentChanged(object sender, EventArgs e)
		{
			GetDetailsForCurrentHeader();
		}

		/// <summary>
		/// Removes the Enter and CurrentChanged handlers that Init and InitializeComponent
		/// attached.
		/// </summary>
		private void CFrmPOHistory_Closed(object sender, EventArgs e)
		{
			this.ultraGrid_ReceivingHeaders.Enter -= new EventHandler(ultraGrid_ReceivingHeaders_Enter);
			this.BindingContext[this.ultraGrid_ReceivingHeaders.DataSource].CurrentChanged -= new EventHandler(CFrmPOHistory_CurrentChanged);
		}
		
		#region Save
		/// <summary>
		/// Sends only the changed part of the controller collection. On an exception it rolls the
		/// collection back, shows the message and returns false; otherwise it returns true.
		/// </summary>
		private bool Save()
		{
            MelreVex.Wireless.Service.ServiceMessage mess= new MelreVex.Wireless.Service.ServiceMessage();
			mess.AddQuery("Save", this.poController.Collection.GetChanges());
			
			try
			{
				mess = MelreVex.Wireless.Client.TransportFacade.Save(mess);
			}
			catch(Exception ex)
			{
				this.poController.Collection.RollBackChanges();
				MessageBox.Show(ex.Message,MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
				return false;
			}
			
			return true;
		}
		#endregion
		
		#region Events
		private void button_Save_Click(object sender, EventArgs e)
		{
			if(Save())
			{
				// The collection is cleared before Close, which triggers the Closing handler and
				// its unsaved-change check.
				this.poController.Collection.Clear();
				this.Close();
			}
			else
			{
                // On failure, the headers, the bound details and every detail's serials are rolled
                // back, matching the rollback Save already did on the controller collection.
                BusinessBase.FLCollection receivingCollection = (BusinessBase.FLCollection)this.ultraGrid_ReceivingHeaders.DataSource;
				receivingCollection.RollBackChanges();
				receivingCollection = (BusinessBase.FLCollection)this.ultraGrid_ReceivingDetails.DataSource;
				receivingCollection.RollBackChanges();
				
				foreach(In_ReceivingDetailsItem detailItem in receivingCollection)
				{
					detailItem.Serials.RollBackChanges();
				}
				
				// Suspending and resuming the Serials child binding makes the grid reread the
				// rolled-back serial lists.
				this.BindingContext[receivingCollection, "Serials"].SuspendBinding();
				this.BindingContext[receivingCollection, "Serials"].ResumeBinding();

				// Deactivating and reactivating the header row raises BeforeRowActivate again, so
				// LockVoided reapplies the lock state from the rolled-back IsVoided value.
				UltraGridRow activeRow = this.ultraGrid_ReceivingHeaders.ActiveRow;
				activeRow.Activated = false;
				activeRow.Activate();
			}
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Hands the details grid to CInvetoryType.GetValueList each time its layout is
		/// initialized.
		/// </summary>
		private void ultraGrid_ReceivingDetails_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			CInvetoryType.GetValueList((UltraGrid)e.Layout.Grid);
		}
		/// <summary>
		/// Builds the user drop-down from m_UsersCollection, with the username as both value and
		/// display text. An empty collection gives an empty list.
		/// </summary>
		private void ultraGrid_ReceivingHeaders_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList();
			foreach(MelreVex.Wireless.Business.Dictionaries.SYS_usersItem item in m_UsersCollection)
			{
				Infragistics.Win.ValueListItem vlItem = new Infragistics.Win.ValueListItem();
				vlItem.DataValue = item.username;
				vlItem.DisplayText = item.username;
				valueList1.ValueListItems.Add(vlItem);
			}
			
			this.ultraGrid_ReceivingHeaders.DisplayLayout.Bands[0].Columns["Receiving_accepted_by_user"].ValueList = valueList1;
		}
        /// <summary>
        /// The "Void" key voids the current header; any other tool deletes the active details row,
        /// but only when that row is in the Serials band (index 1).
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Void")
            {
                CurrencyManager cmHedears = (CurrencyManager)this.BindingContext[ultraGrid_ReceivingHeaders.DataSource];
                if (cmHedears.Count == 0)
                    return;

                In_ReceivingHeaderItem recHeader = (In_ReceivingHeaderItem)cmHedears.Current;
                // A header that is already voided is skipped without a prompt. Voiding only sets
                // the flag in memory, and Save persists it.
                if (!recHeader.IsVoided && DialogResult.OK == MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.PoReceiving_Void), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    recHeader.IsVoided = true;
                    LockVoided(ultraGrid_ReceivingHeaders.ActiveRow);
                }
            }
            else if (this.ultraGrid_ReceivingDetails.ActiveRow != null && this.ultraGrid_ReceivingDetails.ActiveRow.Band.Index == 1)
            {
                this.ultraGrid_ReceivingDetails.ActiveRow.Delete();
            }
        }

        #region Products & Services
        /// <summary>
        /// Wraps the single product, store and serial into one-element arrays as the DAC call
        /// expects. An empty result yields a new ProductDescription instead of null, so callers can
        /// read its properties directly.
        /// </summary>
        private MelreVex.Wireless.Business.Sales.ProductDescription GetProductDescription(int productID, string serial, int storeID)
        {
            Hashtable parameters = new Hashtable();
            parameters["ProductID"] = new int[] {productID};
            parameters["StoreID"] = new int[] { storeID };
            parameters["Serial"] = new string[] {serial};

            MelreVex.Wireless.Business.Sales.ProductDescription[] inProductDescriptionCollection = (MelreVex.Wireless.Business.Sales.ProductDescription[])
                TransportFacade.CallDac("CashRegister.ReceiveProductDescription", 
                parameters);

            if (inProductDescriptionCollection.Length == 0) return new MelreVex.Wireless.Business.Sales.ProductDescription();
            
            return inProductDescriptionCollection[0];
        }
        #endregion Products & Services 

        /// <summary>
        /// Allows deletion only of serial rows (band 1) and only while the Delete_Serial tool is
        /// enabled; anything else is cancelled. Each allowed path sets DisplayPromptMsg to false,
        /// because this handler shows its own prompt in place of the grid's.
        /// </summary>
        private void ultraGrid_ReceivingDetails_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            ButtonTool buttonTool = (ButtonTool)this.ultraToolbarsManager1.Tools["Delete_Serial"];
            if (e.Rows[0].Band.Index != 1 || !buttonTool.SharedProps.Enabled)
            { 
                e.Cancel = true; 
                return; 
            }

            MelreVex.Business.Entities.PurchaseOrder.In_SerialStockItem serial = (MelreVex.Business.Entities.PurchaseOrder.In_SerialStockItem)this.ultraGrid_ReceivingDetails.ActiveRow.ListObject;
            MelreVex.Wireless.Business.Sales.ProductDescription productItem = GetProductDescription(serial.ProductID, serial.Serial1, serial.StoreID);

            // A serial linked to another product needs a three-way choice. Cancel keeps the row,
            // No unlinks the pair and deletes only this serial, and any other answer (Yes) also
            // deletes the paired serial.
            if (productItem.LinkedSIMProductId != null || productItem.MasterProductID != null) // SIM product or device linked to a SIM
            {
                string prompt = null;
                if (productItem.SystemCategory == (int)global::Business.Entities.Product.SystemCategoryID.Cellphone) // device with a linked SIM product
                    prompt = MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ProductDevice_SimWarning);
                else
                    prompt = MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ProductSim_SIMWarning);
                 
                    DialogResult result = MessageBox.Show(prompt, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                    case DialogResult.No:
                        // Picks the SIM side of the link. For a cellphone it is the linked SIM,
                        // otherwise the product itself, which is then the SIM.
                        int linkedSIMID = -1;
                        string linkedSIMSerial = string.Empty;

                        if (productItem.SystemCategory == (int)global::Business.Entities.Product.SystemCategoryID.Cellphone) // product has linked SIM, system category = device
                        {
                            linkedSIMID = (int)productItem.LinkedSIMProductId;
                            linkedSIMSerial = productItem.LinkedSIMSerial;
                        }
                        else
                        {
                            linkedSIMID = productItem.ProductID;
                            linkedSIMSerial = productItem.Serial;
                        }

                        // The unlink call goes to the service at once, while the serial row's
                        // deletion stays in memory until Save.
                        TransportFacade.GetProductManager().ServiceOperation((o) => 
                            o.UnlinkSIM2(linkedSIMID, linkedSIMSerial)
                        );

                        e.DisplayPromptMsg = false;
                        ((In_ReceivingDetailsItem)this.BindingContext[this.ultraGrid_ReceivingDetails.DataSource].Current).ReceivingQuantity--;
                        break;
                    default:
                        // Finds the partner to delete with this serial: the linked SIM if there is
                        // one, otherwise the master device.
                        int deviceProductID = -1;
                        string deviceSerial = string.Empty;
                        if (productItem.LinkedSIMProductId != null)
                        {
                            deviceProductID = (int)productItem.LinkedSIMProductId;
                            deviceSerial = productItem.LinkedSIMSerial;
                        }
                        else
                        {
                            deviceProductID = (int)productItem.MasterProductID;
                            deviceSerial = productItem.MasterProductSerial;
                        }

                        // Searches the other details for the partner serial and stores it for
                        // AfterRowsDeleted. The break ends only the inner loop, so if several
                        // details match, the last pair found is kept.
                        foreach(MelreVex.Business.Entities.PurchaseOrder.In_ReceivingDetailsItem creditItem in (BusinessBase.FLCollection)this.ultraGrid_ReceivingDetails.DataSource)
                        {
                            if (creditItem.Serials.IndexOf(serial) == -1)
                                foreach (MelreVex.Business.Entities.PurchaseOrder.In_SerialStockItem creditSerialItem in creditItem.Serials)
                                    if (creditSerialItem.ProductID == deviceProductID && creditSerialItem.Serial1 == deviceSerial)
                                    {
                                        _receivingForDelete = creditItem;
                                        _serialForDelete = creditSerialItem;
                                        break;
                                    }
                        }
                        e.DisplayPromptMsg = false;
                        ((In_ReceivingDetailsItem)this.BindingContext[this.ultraGrid_ReceivingDetails.DataSource].Current).ReceivingQuantity--;
                        break;
                }
            }
            else
            {
                // A serial with no link gets a plain Yes/No confirmation.
                if (DialogResult.No == MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.ProductSerial_Void),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                {
                                    e.Cancel = true; 
                                    return;
                }
            
                e.DisplayPromptMsg = false;
                ((In_ReceivingDetailsItem)this.BindingContext[this.ultraGrid_ReceivingDetails.DataSource].Current).ReceivingQuantity--;
            }
        }

        /// <summary>
        /// Header rows can never be deleted; voiding is the only way to remove a receiving.
        /// </summary>
        private void ultraGrid_ReceivingHeaders_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Also wired to the details grid. It suppresses the grid's error message and puts back the
        /// cell's previous value.
        /// </summary>
        private void ultraGrid_ReceivingHeaders_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        /// <summary>
        /// The save prompt appears only when there are unsaved changes and the Save button is
        /// enabled. Cancel keeps the form open, Yes saves and keeps it open if saving fails, and No
        /// closes and discards the changes.
        /// </summary>
        private void CFrmPOHistory_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((this.poController.Collection.GetChanges() != null) && this.button_Save.Enabled)
            {
                switch (MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.PoSave_Question),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        if (!Save())  // Save return false if exception occur
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies one activation value to all six editable header cells: Disabled when locked,
        /// AllowEdit when not.
        /// </summary>
        private void SetHeaderAccesss(Infragistics.Win.UltraWinGrid.UltraGridRow row, bool isLock)
        {
            Infragistics.Win.UltraWinGrid.Activation activation;
            if (isLock)
            {
                activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            row.Cells["Reference_number"].Activation = activation;
            row.Cells["Receiving_date"].Activation = activation;
            row.Cells["Receiving_accepted_by_user"].Activation = activation;
            row.Cells["Notes"].Activation = activation;
            row.Cells["Invoice_Number"].Activation = activation;
            row.Cells["Status"].Activation = activation;
        }

        /// <summary>
        /// Looks up the header item by the row's ID cell in the headers collection and uses its
        /// IsVoided flag. A voided header locks its cells and disables the whole details grid; an
        /// unvoided one unlocks both.
        /// </summary>
        private void LockVoided(UltraGridRow row)
        {
            if (row == null) return;

            bool isVoided = ((MelreVex.Business.Entities.PurchaseOrder.In_ReceivingHeaderItem)((BusinessBase.FLCollection)ultraGrid_ReceivingHeaders.DataSource).GetItem((int)row.Cells["ID"].Value)).IsVoided;

            if (isVoided)
            {
                SetHeaderAccesss(row, true);
                this.ultraGrid_ReceivingDetails.Enabled = false;
            }
            else
            {
                SetHeaderAccesss(row, false);
                this.ultraGrid_ReceivingDetails.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on every header row activation, so switching rows always restores the right lock
        /// state for the new row.
        /// </summary>
        private void ultraGrid_ReceivingHeaders_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            LockVoided(e.Row);
        }

        private void ultraGrid_ReceivingHeaders_Enter(object sender, EventArgs e)
        {
            // Focusing the headers grid activates the first cell of the first row, if there is
            // one.
            if (this.ultraGrid_ReceivingHeaders.Rows.Count > 0) this.ultraGrid_ReceivingHeaders.Rows[0].Cells[0].Activate();
        }

        /// <summary>
        /// Second half of the linked-serial delete. It removes the paired serial stored by
        /// BeforeRowsDeleted, decrements that detail's quantity and clears both fields so the next
        /// deletion starts with no pair.
        /// </summary>
        private void ultraGrid_ReceivingDetails_AfterRowsDeleted(object sender, EventArgs e)
        {
            if (_receivingForDelete != null && _serialForDelete != null)
            {
                _receivingForDelete.Serials.DeleteItem(_serialForDelete);
                _receivingForDelete.ReceivingQuantity--;
                _receivingForDelete = null;
                _serialForDelete = null;
            }
        }

        /// <summary>
        /// Set only on the Yes path of the details BeforeRowsDeleted handler and consumed and reset
        /// in AfterRowsDeleted.
        /// </summary>
        private MelreVex.Business.Entities.PurchaseOrder.In_ReceivingDetailsItem _receivingForDelete;
        private MelreVex.Business.Entities.PurchaseOrder.In_SerialStockItem _serialForDelete;
        #endregion
	}
}
