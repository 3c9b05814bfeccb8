namespace ValnoLia.Documents.UI.Components.DocFinder
{
	partial class DocFinderForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool Open = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Popup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool Void = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
            Infragistics.Win.UltraWinToolbars.ButtonTool LinkedDocuments = new Infragistics.Win.UltraWinToolbars.ButtonTool("Linked Documents");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintBarcodes = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBarcodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool Export = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Void");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Linked Documents");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBarcodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Linked Documents");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBarcodes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn StatusName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn TrackingNumber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TrackingNumber");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DocNumber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocNumber");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn TotalAmount = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalAmount");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Title = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReceiverName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CreatingDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatingDate");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DocHeaderId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocHeaderId");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn SenderName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DocumentTypeId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn StatusId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusId", -1, 11461469);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DocumentTypeName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeName");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn BackTotalQuantity = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackTotalQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReceiverID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReceiverCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReceiverCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReferenceNumber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SenderID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SenderCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SenderCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn Status = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EStatus", 0, 24815047);
            Infragistics.Win.UltraWinGrid.UltraGridColumn CreatingTime = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn isConfirmedReservation = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isConfirmedReservation", 2);
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(11461469);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(24815047);
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Process to find document within", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlPO = new ValnoLia.Documents.UI.Components.DocFinder.Control.POFilterControl();
			this.buttonSearch = new Infragistics.Win.Misc.UltraButton();
			this.buttonClear = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlRV = new ValnoLia.Documents.UI.Components.DocFinder.Control.RVFilterControl();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlInv = new ValnoLia.Documents.UI.Components.DocFinder.Control.InvFilterControl();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlSM = new ValnoLia.Documents.UI.Components.DocFinder.Control.SMFilterControl();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlST = new ValnoLia.Documents.UI.Components.DocFinder.Control.STFilterControl();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterControlInvoicing = new ValnoLia.Documents.UI.Components.DocFinder.Control.InvoicingFilterControl();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.filterReservationControl = new ValnoLia.Documents.UI.Components.DocFinder.Control.ReservationFilterControl();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.panelGrid = new System.Windows.Forms.Panel();
			this.labelCount = new Infragistics.Win.Misc.UltraLabel();
			this.panelGrid_Fill_Panel = new System.Windows.Forms.Panel();
			this.gridDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._panelGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.comboEditorProcesses = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.expandableGroupBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tabControlFilters = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			this.ultraTabPageControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.panelGrid.SuspendLayout();
			this.panelGrid_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorProcesses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.expandableGroupBox)).BeginInit();
			this.expandableGroupBox.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlFilters)).BeginInit();
			this.tabControlFilters.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.filterControlPO);
			this.ultraTabPageControl1.Controls.Add(this.buttonSearch);
			this.ultraTabPageControl1.Controls.Add(this.buttonClear);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlPO
			// 
			this.filterControlPO.Location = new System.Drawing.Point(6, 3);
			this.filterControlPO.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlPO.Name = "filterControlPO";
			this.filterControlPO.Size = new System.Drawing.Size(575, 170);
			this.filterControlPO.TabIndex = 0;
			// 
			// buttonSearch
			// 
			appearance1.FontData.BoldAsString = "True";
			this.buttonSearch.Appearance = appearance1;
			this.buttonSearch.Location = new System.Drawing.Point(583, 39);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 1;
			this.buttonSearch.Text = "&Search";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClear.Location = new System.Drawing.Point(583, 69);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 23);
			this.buttonClear.TabIndex = 2;
			this.buttonClear.Text = "&Clear";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.filterControlRV);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlRV
			// 
			this.filterControlRV.Location = new System.Drawing.Point(6, 3);
			this.filterControlRV.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlRV.Name = "filterControlRV";
			this.filterControlRV.Size = new System.Drawing.Size(575, 158);
			this.filterControlRV.TabIndex = 3;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.filterControlInv);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlInv
			// 
			this.filterControlInv.Location = new System.Drawing.Point(-2, -1);
			this.filterControlInv.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlInv.Name = "filterControlInv";
			this.filterControlInv.Size = new System.Drawing.Size(570, 166);
			this.filterControlInv.TabIndex = 3;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.filterControlSM);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlSM
			// 
			this.filterControlSM.Location = new System.Drawing.Point(3, 28);
			this.filterControlSM.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlSM.Name = "filterControlSM";
			this.filterControlSM.Size = new System.Drawing.Size(580, 99);
			this.filterControlSM.TabIndex = 4;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.filterControlST);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlST
			// 
			this.filterControlST.Location = new System.Drawing.Point(6, 3);
			this.filterControlST.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlST.Name = "filterControlST";
			this.filterControlST.Size = new System.Drawing.Size(575, 158);
			this.filterControlST.TabIndex = 5;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.filterControlInvoicing);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(797, 176);
			// 
			// filterControlInvoicing
			// 
			this.filterControlInvoicing.Location = new System.Drawing.Point(6, 3);
			this.filterControlInvoicing.Margin = new System.Windows.Forms.Padding(4);
			this.filterControlInvoicing.Name = "filterControlInvoicing";
			this.filterControlInvoicing.Size = new System.Drawing.Size(575, 158);
			this.filterControlInvoicing.TabIndex = 5;
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.filterReservationControl);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(797, 176);
			// 
			// filterReservationControl
			// 
			this.filterReservationControl.Location = new System.Drawing.Point(0, 39);
			this.filterReservationControl.Margin = new System.Windows.Forms.Padding(4);
			this.filterReservationControl.Name = "filterReservationControl";
			this.filterReservationControl.Size = new System.Drawing.Size(580, 99);
			this.filterReservationControl.TabIndex = 5;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this.panelGrid;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			MainBar.DockedColumn = 0;
			MainBar.DockedRow = 0;
			Void.InstanceProps.IsFirstInGroup = true;
			LinkedDocuments.InstanceProps.IsFirstInGroup = true;
			PrintBarcodes.InstanceProps.IsFirstInGroup = true;
			Print.InstanceProps.IsFirstInGroup = true;
			MainBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Open,
            Popup,
            Void,
            LinkedDocuments,
            PrintBarcodes,
            Print,
            Export});
			MainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			MainBar.Text = "MainBar";
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainBar});
			buttonTool1.SharedPropsInternal.Caption = "Open Document";
			buttonTool1.SharedPropsInternal.Category = "Common";
			buttonTool1.SharedPropsInternal.ToolTipText = "Open selected document to edit";
			buttonTool3.SharedPropsInternal.Caption = "Void";
			buttonTool3.SharedPropsInternal.ToolTipText = "Void selected document";
			buttonTool3.SharedPropsInternal.Visible = false;
			popupMenuTool1.SharedPropsInternal.Caption = "Popup";
			popupMenuTool1.SharedPropsInternal.Visible = false;
			buttonTool11.InstanceProps.IsFirstInGroup = true;
			buttonTool12.InstanceProps.IsFirstInGroup = true;
			buttonTool13.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15});
			buttonTool16.SharedPropsInternal.Caption = "History";
			buttonTool16.SharedPropsInternal.Category = "Common";
			buttonTool16.SharedPropsInternal.ToolTipText = "Show History";
			buttonTool17.SharedPropsInternal.Caption = "Print Barcodes";
			buttonTool17.SharedPropsInternal.Visible = false;
			buttonTool18.SharedPropsInternal.Caption = "Print Document";
			buttonTool18.SharedPropsInternal.Visible = false;
			buttonTool19.SharedPropsInternal.Caption = "Export";
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            popupMenuTool1,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.labelCount);
			this.panelGrid.Controls.Add(this.panelGrid_Fill_Panel);
			this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Left);
			this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Right);
			this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Top);
			this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Bottom);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Location = new System.Drawing.Point(0, 216);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(848, 274);
			this.panelGrid.TabIndex = 1;
			// 
			// labelCount
			// 
			this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
			appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.FontData.Name = "Tahoma";
			appearance2.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance2.TextHAlignAsString = "Right";
			appearance2.TextVAlignAsString = "Middle";
			this.labelCount.Appearance = appearance2;
			this.labelCount.Location = new System.Drawing.Point(673, 3);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(172, 19);
			this.labelCount.TabIndex = 5;
			// 
			// panelGrid_Fill_Panel
			// 
			this.panelGrid_Fill_Panel.Controls.Add(this.gridDocuments);
			this.panelGrid_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.panelGrid_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid_Fill_Panel.Location = new System.Drawing.Point(0, 50);
			this.panelGrid_Fill_Panel.Name = "panelGrid_Fill_Panel";
			this.panelGrid_Fill_Panel.Size = new System.Drawing.Size(848, 224);
			this.panelGrid_Fill_Panel.TabIndex = 0;
			// 
			// gridDocuments
			// 
			this.toolbarsManager.SetContextMenuUltra(this.gridDocuments, "Popup");
			this.gridDocuments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			StatusName.Header.Caption = "Status";
			StatusName.Header.VisiblePosition = 0;
			StatusName.RowLayoutColumnInfo.OriginX = 2;
			StatusName.RowLayoutColumnInfo.OriginY = 0;
			StatusName.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
			StatusName.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			StatusName.RowLayoutColumnInfo.SpanX = 2;
			StatusName.RowLayoutColumnInfo.SpanY = 2;
			StatusName.Tag = "working";
			appearance4.TextHAlignAsString = "Right";
			TrackingNumber.CellAppearance = appearance4;
			TrackingNumber.Header.Caption = "Tracking#";
			TrackingNumber.Header.VisiblePosition = 7;
			TrackingNumber.NullText = "<none>";
			TrackingNumber.RowLayoutColumnInfo.OriginX = 12;
			TrackingNumber.RowLayoutColumnInfo.OriginY = 0;
			TrackingNumber.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(90, 0);
			TrackingNumber.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			TrackingNumber.RowLayoutColumnInfo.SpanX = 2;
			TrackingNumber.RowLayoutColumnInfo.SpanY = 2;
			TrackingNumber.Tag = "working";
			appearance3.TextHAlignAsString = "Right";
			DocNumber.CellAppearance = appearance3;
			DocNumber.Header.Caption = "Doc. Number";
			DocNumber.Header.VisiblePosition = 1;
			DocNumber.RowLayoutColumnInfo.OriginX = 0;
			DocNumber.RowLayoutColumnInfo.OriginY = 0;
			DocNumber.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 0);
			DocNumber.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			DocNumber.RowLayoutColumnInfo.SpanX = 2;
			DocNumber.RowLayoutColumnInfo.SpanY = 2;
			DocNumber.Tag = "working";
			appearance5.TextHAlignAsString = "Right";
			TotalAmount.CellAppearance = appearance5;
			TotalAmount.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			TotalAmount.Format = "$###,##0.00";
			TotalAmount.Header.Caption = "Total";
			TotalAmount.Header.VisiblePosition = 2;
			TotalAmount.RowLayoutColumnInfo.OriginX = 4;
			TotalAmount.RowLayoutColumnInfo.OriginY = 0;
			TotalAmount.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(163, 0);
			TotalAmount.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			TotalAmount.RowLayoutColumnInfo.SpanX = 2;
			TotalAmount.RowLayoutColumnInfo.SpanY = 2;
			TotalAmount.Tag = "working";
			Title.Header.VisiblePosition = 20;
			Title.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			Title.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			Title.RowLayoutColumnInfo.SpanX = 2;
			Title.RowLayoutColumnInfo.SpanY = 2;
			Title.Tag = "working";
			ReceiverName.Header.Caption = "Receiver";
			ReceiverName.Header.VisiblePosition = 3;
			ReceiverName.RowLayoutColumnInfo.OriginX = 8;
			ReceiverName.RowLayoutColumnInfo.OriginY = 0;
			ReceiverName.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(131, 0);
			ReceiverName.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			ReceiverName.RowLayoutColumnInfo.SpanX = 2;
			ReceiverName.RowLayoutColumnInfo.SpanY = 2;
			ReceiverName.Tag = "working";
			appearance6.TextHAlignAsString = "Right";
			CreatingDate.CellAppearance = appearance6;
			CreatingDate.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			CreatingDate.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
			CreatingDate.Header.Caption = "Date";
			CreatingDate.Header.VisiblePosition = 4;
			CreatingDate.RowLayoutColumnInfo.OriginX = 10;
			CreatingDate.RowLayoutColumnInfo.OriginY = 0;
			CreatingDate.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(83, 0);
			CreatingDate.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			CreatingDate.RowLayoutColumnInfo.SpanX = 2;
			CreatingDate.RowLayoutColumnInfo.SpanY = 2;
			CreatingDate.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			CreatingDate.Tag = "working";
			appearance7.TextHAlignAsString = "Right";
			DocHeaderId.CellAppearance = appearance7;
			DocHeaderId.Header.Caption = "Doc ID";
			DocHeaderId.Header.VisiblePosition = 6;
			DocHeaderId.Hidden = true;
			DocHeaderId.RowLayoutColumnInfo.OriginX = 0;
			DocHeaderId.RowLayoutColumnInfo.OriginY = 0;
			DocHeaderId.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 0);
			DocHeaderId.RowLayoutColumnInfo.SpanX = 2;
			DocHeaderId.RowLayoutColumnInfo.SpanY = 2;
			SenderName.Header.Caption = "Sender";
			SenderName.Header.VisiblePosition = 5;
			SenderName.RowLayoutColumnInfo.OriginX = 6;
			SenderName.RowLayoutColumnInfo.OriginY = 0;
			SenderName.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(155, 0);
			SenderName.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			SenderName.RowLayoutColumnInfo.SpanX = 2;
			SenderName.RowLayoutColumnInfo.SpanY = 2;
			SenderName.Tag = "working";
			DocumentTypeId.Header.VisiblePosition = 8;
			DocumentTypeId.Hidden = true;
			appearance9.TextHAlignAsString = "Right";
			StatusId.CellAppearance = appearance9;
			StatusId.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			StatusId.Header.Caption = "Status";
			StatusId.Header.VisiblePosition = 9;
			StatusId.Hidden = true;
			StatusId.RowLayoutColumnInfo.OriginX = 2;
			StatusId.RowLayoutColumnInfo.OriginY = 0;
			StatusId.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(89, 0);
			StatusId.RowLayoutColumnInfo.SpanX = 2;
			StatusId.RowLayoutColumnInfo.SpanY = 2;
			appearance10.TextHAlignAsString = "Right";
			DocumentTypeName.CellAppearance = appearance10;
			DocumentTypeName.Header.Caption = "Document";
			DocumentTypeName.Header.VisiblePosition = 10;
			DocumentTypeName.RowLayoutColumnInfo.OriginX = 14;
			DocumentTypeName.RowLayoutColumnInfo.OriginY = 0;
			DocumentTypeName.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(128, 0);
			DocumentTypeName.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			DocumentTypeName.RowLayoutColumnInfo.SpanX = 2;
			DocumentTypeName.RowLayoutColumnInfo.SpanY = 2;
			DocumentTypeName.Tag = "working";
			BackTotalQuantity.Header.VisiblePosition = 11;
			BackTotalQuantity.Hidden = true;
			ReceiverID.Header.VisiblePosition = 12;
			ReceiverID.Hidden = true;
			ReceiverID.RowLayoutColumnInfo.OriginX = 16;
			ReceiverID.RowLayoutColumnInfo.OriginY = 0;
			ReceiverID.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
			ReceiverID.RowLayoutColumnInfo.SpanX = 2;
			ReceiverID.RowLayoutColumnInfo.SpanY = 2;
			ReceiverCode.Header.VisiblePosition = 13;
			ReceiverCode.Hidden = true;
			ReferenceNumber.Header.Caption = "Reference #";
			ReferenceNumber.Header.VisiblePosition = 14;
			ReferenceNumber.Tag = "working";
			SenderID.Header.VisiblePosition = 15;
			SenderID.Hidden = true;
			SenderCode.Header.VisiblePosition = 16;
			SenderCode.Hidden = true;
			Status.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			Status.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			Status.DataType = typeof(int);
			Status.Header.Caption = "E-Status";
			Status.Header.VisiblePosition = 17;
			Status.Hidden = true;
			Status.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			Status.Tag = "working";
			CreatingTime.Header.Caption = "Created Date";
			CreatingTime.Header.VisiblePosition = 18;
			CreatingTime.Tag = "working";
			isConfirmedReservation.DataType = typeof(bool);
			isConfirmedReservation.Header.Caption = "Is Confirmed";
			isConfirmedReservation.Header.VisiblePosition = 19;
			isConfirmedReservation.Tag = "working";
			ultraGridBand1.Columns.AddRange(new object[] {
            StatusName,
            TrackingNumber,
            DocNumber,
            TotalAmount,
            Title,
            ReceiverName,
            CreatingDate,
            DocHeaderId,
            SenderName,
            DocumentTypeId,
            StatusId,
            DocumentTypeName,
            BackTotalQuantity,
            ReceiverID,
            ReceiverCode,
            ReferenceNumber,
            SenderID,
            SenderCode,
            Status,
            CreatingTime,
            isConfirmedReservation});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridDocuments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridDocuments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridDocuments.DisplayLayout.Override.FilterRowSpacingAfter = 7;
			this.gridDocuments.DisplayLayout.Override.MaxSelectedRows = 2147483647;
			this.gridDocuments.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridDocuments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			valueList1.Key = "Status";
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Unknown";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Draft";
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = "Open";
			valueListItem4.DataValue = 3;
			valueListItem4.DisplayText = "Partial Closed";
			valueListItem5.DataValue = 4;
			valueListItem5.DisplayText = "Closed";
			valueListItem6.DataValue = 5;
			valueListItem6.DisplayText = "Voided";
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
			valueList2.Key = "EStatus";
			this.gridDocuments.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
			this.gridDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridDocuments.Location = new System.Drawing.Point(0, 0);
			this.gridDocuments.Name = "gridDocuments";
			this.gridDocuments.Size = new System.Drawing.Size(848, 224);
			this.gridDocuments.TabIndex = 0;
			this.gridDocuments.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
			this.gridDocuments.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridDocuments_AfterSelectChange);
			this.gridDocuments.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridDocuments_MouseDoubleClick);
			this.gridDocuments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridDocuments_MouseDown);
			// 
			// _panelGrid_Toolbars_Dock_Area_Left
			// 
			this._panelGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panelGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panelGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
			this._panelGrid_Toolbars_Dock_Area_Left.Name = "_panelGrid_Toolbars_Dock_Area_Left";
			this._panelGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 224);
			this._panelGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelGrid_Toolbars_Dock_Area_Right
			// 
			this._panelGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panelGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panelGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(848, 50);
			this._panelGrid_Toolbars_Dock_Area_Right.Name = "_panelGrid_Toolbars_Dock_Area_Right";
			this._panelGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 224);
			this._panelGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelGrid_Toolbars_Dock_Area_Top
			// 
			this._panelGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panelGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panelGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panelGrid_Toolbars_Dock_Area_Top.Name = "_panelGrid_Toolbars_Dock_Area_Top";
			this._panelGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(848, 50);
			this._panelGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _panelGrid_Toolbars_Dock_Area_Bottom
			// 
			this._panelGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panelGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panelGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 274);
			this._panelGrid_Toolbars_Dock_Area_Bottom.Name = "_panelGrid_Toolbars_Dock_Area_Bottom";
			this._panelGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(848, 0);
			this._panelGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// ultraCheckEditor2
			// 
			this.ultraCheckEditor2.Location = new System.Drawing.Point(0, 3);
			this.ultraCheckEditor2.Name = "ultraCheckEditor2";
			this.ultraCheckEditor2.Size = new System.Drawing.Size(120, 20);
			this.ultraCheckEditor2.TabIndex = 0;
			this.ultraCheckEditor2.Text = "Purchase Orders";
			// 
			// toolTipManager
			// 
			this.toolTipManager.ContainingControl = this;
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// comboEditorProcesses
			// 
			this.comboEditorProcesses.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem7.DataValue = 1;
			valueListItem7.DisplayText = "Purchase Order";
			valueListItem8.DataValue = 3;
			valueListItem8.DisplayText = "Return To Vendor";
			valueListItem9.DataValue = 6;
			valueListItem9.DisplayText = "Inventory Adjustment";
			valueListItem10.DataValue = 5;
			valueListItem10.DisplayText = "Stock Maintenance";
			valueListItem11.DataValue = 8;
			valueListItem11.DisplayText = "Store Transfer";
			valueListItem12.DataValue = 7;
			valueListItem12.DisplayText = "Reservation";
			this.comboEditorProcesses.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
			this.comboEditorProcesses.Location = new System.Drawing.Point(9, 0);
			this.comboEditorProcesses.Name = "comboEditorProcesses";
			this.comboEditorProcesses.Size = new System.Drawing.Size(280, 21);
			this.comboEditorProcesses.TabIndex = 0;
			ultraToolTipInfo1.ToolTipText = "Process to find document within";
			this.toolTipManager.SetUltraToolTip(this.comboEditorProcesses, ultraToolTipInfo1);
			this.comboEditorProcesses.ValueChanged += new System.EventHandler(this.comboEditorProcesses_ValueChanged);
			// 
			// expandableGroupBox
			// 
			this.expandableGroupBox.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.expandableGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandableGroupBox.ExpandedSize = new System.Drawing.Size(848, 216);
			this.expandableGroupBox.Location = new System.Drawing.Point(0, 0);
			this.expandableGroupBox.Name = "expandableGroupBox";
			this.expandableGroupBox.Size = new System.Drawing.Size(848, 216);
			this.expandableGroupBox.TabIndex = 0;
			this.expandableGroupBox.Text = "Filter";
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.comboEditorProcesses);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tabControlFilters);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(842, 194);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// tabControlFilters
			// 
			this.tabControlFilters.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl1);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl2);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl3);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl4);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl5);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl6);
			this.tabControlFilters.Controls.Add(this.ultraTabPageControl7);
			this.tabControlFilters.Location = new System.Drawing.Point(-3, 20);
			this.tabControlFilters.Name = "tabControlFilters";
			this.tabControlFilters.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonSearch,
            this.buttonClear});
			this.tabControlFilters.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabControlFilters.Size = new System.Drawing.Size(797, 176);
			this.tabControlFilters.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.IE8;
			this.tabControlFilters.TabIndex = 1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "tab2";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "tab3";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "tab4";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "tab5";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			ultraTab6.Text = "tab6";
			ultraTab7.TabPage = this.ultraTabPageControl7;
			ultraTab7.Text = "tab7";
			this.tabControlFilters.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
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
			this.ultraTabSharedControlsPage1.Controls.Add(this.buttonSearch);
			this.ultraTabSharedControlsPage1.Controls.Add(this.buttonClear);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(797, 176);
			// 
			// DocFinderForm
			// 
			this.AcceptButton = this.buttonSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClear;
			this.ClientSize = new System.Drawing.Size(848, 490);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.expandableGroupBox);
			this.KeyPreview = true;
			this.Name = "DocFinderForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Document Finder";
			this.Load += new System.EventHandler(this.DocFinderForm_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraTabPageControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.panelGrid.ResumeLayout(false);
			this.panelGrid_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDocuments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorProcesses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.expandableGroupBox)).EndInit();
			this.expandableGroupBox.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlFilters)).EndInit();
			this.tabControlFilters.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraExpandableGroupBox expandableGroupBox;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.Panel panelGrid;
		private System.Windows.Forms.Panel panelGrid_Fill_Panel;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridDocuments;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorProcesses;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlFilters;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Control.POFilterControl filterControlPO;
		private Infragistics.Win.Misc.UltraButton buttonClear;
		private Infragistics.Win.Misc.UltraButton buttonSearch;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.Misc.UltraLabel labelCount;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Control.RVFilterControl filterControlRV;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Control.InvFilterControl filterControlInv;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Control.SMFilterControl filterControlSM;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Control.STFilterControl filterControlST;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Control.InvoicingFilterControl filterControlInvoicing;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Control.ReservationFilterControl filterReservationControl;
	}
}
