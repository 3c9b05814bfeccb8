namespace MelreVex.Manage.StoreTransfer {
    partial class StoreTransfer {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lookup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtededSum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serials");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Serials", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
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
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19400617);
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lookup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtededSum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serials");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Serials", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19400617);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StoreTransfer));
            this.storeTransferHeader = new StoreTransferHeader_DataSource(this.components);
            this.ultraGrid_TransferIn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGrid_TransferOut = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.textBox_TransferTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl_Grid = new System.Windows.Forms.TabControl();
            this.tabPage_TransferOut = new System.Windows.Forms.TabPage();
            this.panel_TrabsferOutGrid = new System.Windows.Forms.Panel();
            this.panel_trabsferOutTotals = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_ReceivingTotalNew = new WW.Controls.CurrencyBox();
            this.dateTime_DateOut = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_ReceivingSubtotalNew = new WW.Controls.CurrencyBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_ShippingCost = new WW.Controls.CurrencyBox();
            this.button_DeleteOutRow = new System.Windows.Forms.Button();
            this.tabPage_TransferIn = new System.Windows.Forms.TabPage();
            this.panel_TransferInGrid = new System.Windows.Forms.Panel();
            this.panel_TransferInTotals = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.currencyBox1 = new WW.Controls.CurrencyBox();
            this.dateTime_DateIn = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.currencyBox2 = new WW.Controls.CurrencyBox();
            this.button_receiveAll = new System.Windows.Forms.Button();
            this.button_DeleteInRow = new System.Windows.Forms.Button();
            this.cmbStoreOut = new System.Windows.Forms.ComboBox();
            this.textBox_Status = new System.Windows.Forms.TextBox();
            this.checkBox_IsNeedConfirmation = new System.Windows.Forms.CheckBox();
            this.cmbStoreIn = new System.Windows.Forms.ComboBox();
            this.textBox_STNumber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_Tab = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.button_SaveClose = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_TransferIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_TransferOut)).BeginInit();
            this.tabControl_Grid.SuspendLayout();
            this.tabPage_TransferOut.SuspendLayout();
            this.panel_TrabsferOutGrid.SuspendLayout();
            this.panel_trabsferOutTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ReceivingTotalNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTime_DateOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ReceivingSubtotalNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ShippingCost)).BeginInit();
            this.tabPage_TransferIn.SuspendLayout();
            this.panel_TransferInGrid.SuspendLayout();
            this.panel_TransferInTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTime_DateIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBox2)).BeginInit();
            this.panel_Tab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // storeTransferHeader
            // 
            this.storeTransferHeader.InDetailsGrid = this.ultraGrid_TransferIn;
            this.storeTransferHeader.OutDetailsGrid = this.ultraGrid_TransferOut;
            // 
            // ultraGrid_TransferIn
            // 
            this.ultraGrid_TransferIn.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.ultraGrid_TransferIn.DisplayLayout.Appearance = appearance1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn7,
            ultraGridColumn9,
            ultraGridColumn11,
            ultraGridColumn13});
            ultraGridColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Format = "$#0.00";
            ultraGridColumn2.Header.Caption = "Amount";
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.TabStop = false;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Format = "$#0.00";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Short Description";
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.TabStop = false;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.Header.Caption = "Inventory Type";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.TabStop = false;
            ultraGridColumn13.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn13.MaxLength = 5;
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn14.Header.Caption = "Serial";
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn14.Width = 200;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn17.Header.Caption = "Status";
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn16,
            ultraGridColumn17});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.ultraGrid_TransferIn.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid_TransferIn.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraGrid_TransferIn.DisplayLayout.CaptionAppearance = appearance2;
            this.ultraGrid_TransferIn.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.ultraGrid_TransferIn.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid_TransferIn.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ultraGrid_TransferIn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid_TransferIn.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ultraGrid_TransferIn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGrid_TransferIn.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.ultraGrid_TransferIn.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.ultraGrid_TransferIn.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.ultraGrid_TransferIn.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.ultraGrid_TransferIn.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraGrid_TransferIn.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.ultraGrid_TransferIn.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid_TransferIn.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid_TransferIn.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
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
            this.ultraGrid_TransferIn.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ultraGrid_TransferIn.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.ultraGrid_TransferIn.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.ultraGrid_TransferIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid_TransferIn.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid_TransferIn.Name = "ultraGrid_TransferIn";
            this.ultraGrid_TransferIn.Size = new System.Drawing.Size(724, 202);
            this.ultraGrid_TransferIn.TabIndex = 0;
            this.ultraGrid_TransferIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraGrid_TransferIn_KeyUp);
            this.ultraGrid_TransferIn.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_TransferIn_CellChange);
            this.ultraGrid_TransferIn.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid_TransferIn_BeforeRowActivate);
            this.ultraGrid_TransferIn.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_TransferIn_BeforeCellUpdate);
            this.ultraGrid_TransferIn.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid_TransferIn_BeforeRowsDeleted);
            this.ultraGrid_TransferIn.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_TransferIn_ClickCellButton);
            this.ultraGrid_TransferIn.AfterCellActivate += new System.EventHandler(this.ultraGrid_TransferIn_AfterCellActivate);
            // 
            // ultraGrid_TransferOut
            // 
            this.ultraGrid_TransferOut.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance97.BackColor = System.Drawing.Color.White;
            appearance97.BorderColor = System.Drawing.Color.LightGray;
            appearance97.FontData.SizeInPoints = 8F;
            this.ultraGrid_TransferOut.DisplayLayout.Appearance = appearance97;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn26,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn32});
            ultraGridColumn20.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(119, 0);
            ultraGridColumn20.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn21.Format = "$#0.00";
            ultraGridColumn21.Header.Caption = "Amount";
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.TabStop = false;
            ultraGridColumn22.Format = "$####0.00";
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.MaskInput = "nnnnnnn.nn";
            ultraGridColumn22.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn22.NullText = "0";
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn23.Header.Caption = "Short Description";
            ultraGridColumn23.Header.VisiblePosition = 7;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.TabStop = false;
            ultraGridColumn26.Header.VisiblePosition = 0;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn29.Header.Caption = "Inventory Type";
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.TabStop = false;
            ultraGridColumn32.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn32.MaxLength = 3;
            ultraGridColumn32.Header.VisiblePosition = 3;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn33.Header.Caption = "Serial";
            ultraGridColumn33.Header.VisiblePosition = 1;
            ultraGridColumn33.Width = 200;
            ultraGridColumn35.Header.VisiblePosition = 0;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn36.Header.Caption = "Status";
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn33,
            ultraGridColumn35,
            ultraGridColumn36});
            ultraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.ultraGrid_TransferOut.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGrid_TransferOut.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            appearance98.BackColor = System.Drawing.Color.SlateGray;
            appearance98.BackColor2 = System.Drawing.Color.Silver;
            appearance98.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance98.BorderColor = System.Drawing.Color.SlateGray;
            appearance98.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance98.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance98.FontData.SizeInPoints = 9.25F;
            appearance98.ForeColor = System.Drawing.Color.White;
            appearance98.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraGrid_TransferOut.DisplayLayout.CaptionAppearance = appearance98;
            this.ultraGrid_TransferOut.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.ultraGrid_TransferOut.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid_TransferOut.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ultraGrid_TransferOut.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance99.BackColor = System.Drawing.Color.Gainsboro;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance99.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance99.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid_TransferOut.DisplayLayout.Override.HeaderAppearance = appearance99;
            this.ultraGrid_TransferOut.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGrid_TransferOut.DisplayLayout.Override.NullText = "";
            appearance100.BackColor = System.Drawing.Color.AliceBlue;
            appearance100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.ultraGrid_TransferOut.DisplayLayout.Override.RowAlternateAppearance = appearance100;
            appearance101.BackColor = System.Drawing.Color.Ivory;
            appearance101.FontData.SizeInPoints = 8F;
            appearance101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.ultraGrid_TransferOut.DisplayLayout.Override.RowAppearance = appearance101;
            appearance102.ForeColor = System.Drawing.Color.White;
            this.ultraGrid_TransferOut.DisplayLayout.Override.RowSelectorAppearance = appearance102;
            this.ultraGrid_TransferOut.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance103.BackColor = System.Drawing.Color.LightSlateGray;
            appearance103.ForeColor = System.Drawing.Color.White;
            this.ultraGrid_TransferOut.DisplayLayout.Override.SelectedRowAppearance = appearance103;
            this.ultraGrid_TransferOut.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid_TransferOut.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid_TransferOut.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook2.Appearance = appearance104;
            appearance105.BackColor = System.Drawing.SystemColors.Control;
            appearance105.ForeColor = System.Drawing.Color.Black;
            scrollBarLook2.ButtonAppearance = appearance105;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance106.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.ThumbAppearance = appearance106;
            appearance107.BackColor = System.Drawing.SystemColors.Control;
            appearance107.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.TrackAppearance = appearance107;
            this.ultraGrid_TransferOut.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.ultraGrid_TransferOut.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.ultraGrid_TransferOut.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2});
            this.ultraGrid_TransferOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid_TransferOut.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid_TransferOut.Name = "ultraGrid_TransferOut";
            this.ultraGrid_TransferOut.Size = new System.Drawing.Size(724, 202);
            this.ultraGrid_TransferOut.TabIndex = 0;
            this.ultraGrid_TransferOut.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ultraGrid_TransferOut_Error);
            this.ultraGrid_TransferOut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraGrid_TransferOut_KeyUp);
            this.ultraGrid_TransferOut.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_TransferOut_CellChange);
            this.ultraGrid_TransferOut.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid_TransferOut_BeforeRowActivate);
            this.ultraGrid_TransferOut.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_TransferOut_BeforeCellUpdate);
            this.ultraGrid_TransferOut.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid_TransferOut_BeforeRowsDeleted);
            this.ultraGrid_TransferOut.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_TransferOut_ClickCellButton);
            this.ultraGrid_TransferOut.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid_TransferOut_BeforeCellDeactivate);
            this.ultraGrid_TransferOut.AfterCellActivate += new System.EventHandler(this.ultraGrid_TransferOut_AfterCellActivate);
            // 
            // textBox_TransferTitle
            // 
            this.textBox_TransferTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.storeTransferHeader, "Title"));
            this.textBox_TransferTitle.Location = new System.Drawing.Point(176, 36);
            this.textBox_TransferTitle.MaxLength = 50;
            this.textBox_TransferTitle.Name = "textBox_TransferTitle";
            this.textBox_TransferTitle.Size = new System.Drawing.Size(288, 20);
            this.textBox_TransferTitle.TabIndex = 0;
            this.textBox_TransferTitle.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(176, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Title:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Store Out:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(176, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "Store In:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(472, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Status:";
            // 
            // tabControl_Grid
            // 
            this.tabControl_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Grid.Controls.Add(this.tabPage_TransferOut);
            this.tabControl_Grid.Controls.Add(this.tabPage_TransferIn);
            this.tabControl_Grid.Location = new System.Drawing.Point(0, 104);
            this.tabControl_Grid.Name = "tabControl_Grid";
            this.tabControl_Grid.SelectedIndex = 0;
            this.tabControl_Grid.Size = new System.Drawing.Size(732, 284);
            this.tabControl_Grid.TabIndex = 0;
            // 
            // tabPage_TransferOut
            // 
            this.tabPage_TransferOut.Controls.Add(this.panel_TrabsferOutGrid);
            this.tabPage_TransferOut.Controls.Add(this.panel_trabsferOutTotals);
            this.tabPage_TransferOut.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TransferOut.Name = "tabPage_TransferOut";
            this.tabPage_TransferOut.Size = new System.Drawing.Size(724, 258);
            this.tabPage_TransferOut.TabIndex = 0;
            this.tabPage_TransferOut.Text = "Transfer Out";
            // 
            // panel_TrabsferOutGrid
            // 
            this.panel_TrabsferOutGrid.Controls.Add(this.ultraGrid_TransferOut);
            this.panel_TrabsferOutGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TrabsferOutGrid.Location = new System.Drawing.Point(0, 0);
            this.panel_TrabsferOutGrid.Name = "panel_TrabsferOutGrid";
            this.panel_TrabsferOutGrid.Size = new System.Drawing.Size(724, 202);
            this.panel_TrabsferOutGrid.TabIndex = 0;
            // 
            // panel_trabsferOutTotals
            // 
            this.panel_trabsferOutTotals.Controls.Add(this.label7);
            this.panel_trabsferOutTotals.Controls.Add(this.textBox_ReceivingTotalNew);
            this.panel_trabsferOutTotals.Controls.Add(this.dateTime_DateOut);
            this.panel_trabsferOutTotals.Controls.Add(this.label2);
            this.panel_trabsferOutTotals.Controls.Add(this.label29);
            this.panel_trabsferOutTotals.Controls.Add(this.textBox_ReceivingSubtotalNew);
            this.panel_trabsferOutTotals.Controls.Add(this.label11);
            this.panel_trabsferOutTotals.Controls.Add(this.textBox_ShippingCost);
            this.panel_trabsferOutTotals.Controls.Add(this.button_DeleteOutRow);
            this.panel_trabsferOutTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_trabsferOutTotals.Location = new System.Drawing.Point(0, 202);
            this.panel_trabsferOutTotals.Name = "panel_trabsferOutTotals";
            this.panel_trabsferOutTotals.Size = new System.Drawing.Size(724, 56);
            this.panel_trabsferOutTotals.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(624, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 34;
            this.label7.Text = "Total:";
            // 
            // textBox_ReceivingTotalNew
            // 
            this.textBox_ReceivingTotalNew.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "OutTotal"));
            this.textBox_ReceivingTotalNew.Location = new System.Drawing.Point(624, 24);
            this.textBox_ReceivingTotalNew.MaskInput = "";
            this.textBox_ReceivingTotalNew.Name = "textBox_ReceivingTotalNew";
            this.textBox_ReceivingTotalNew.ReadOnly = true;
            this.textBox_ReceivingTotalNew.Size = new System.Drawing.Size(94, 21);
            this.textBox_ReceivingTotalNew.TabIndex = 4;
            this.textBox_ReceivingTotalNew.TabStop = false;
            this.textBox_ReceivingTotalNew.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dateTime_DateOut
            // 
            this.dateTime_DateOut.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "DateOut"));
            this.dateTime_DateOut.DateTime = new System.DateTime(2005, 7, 18, 0, 0, 0, 0);
            this.dateTime_DateOut.Location = new System.Drawing.Point(336, 24);
            this.dateTime_DateOut.Name = "dateTime_DateOut";
            this.dateTime_DateOut.Size = new System.Drawing.Size(96, 21);
            this.dateTime_DateOut.TabIndex = 1;
            this.dateTime_DateOut.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.dateTime_DateOut.Value = new System.DateTime(2005, 7, 18, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(336, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Date Out:";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(528, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 16);
            this.label29.TabIndex = 23;
            this.label29.Text = "Subtotal:";
            // 
            // textBox_ReceivingSubtotalNew
            // 
            this.textBox_ReceivingSubtotalNew.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "OutSubTotal"));
            this.textBox_ReceivingSubtotalNew.Location = new System.Drawing.Point(528, 24);
            this.textBox_ReceivingSubtotalNew.MaskInput = "";
            this.textBox_ReceivingSubtotalNew.Name = "textBox_ReceivingSubtotalNew";
            this.textBox_ReceivingSubtotalNew.ReadOnly = true;
            this.textBox_ReceivingSubtotalNew.Size = new System.Drawing.Size(94, 21);
            this.textBox_ReceivingSubtotalNew.TabIndex = 3;
            this.textBox_ReceivingSubtotalNew.TabStop = false;
            this.textBox_ReceivingSubtotalNew.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(432, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 23;
            this.label11.Text = "Shipping Cost:";
            // 
            // textBox_ShippingCost
            // 
            this.textBox_ShippingCost.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "ShipingCost"));
            this.textBox_ShippingCost.Location = new System.Drawing.Point(432, 24);
            this.textBox_ShippingCost.MaskInput = "";
            this.textBox_ShippingCost.Name = "textBox_ShippingCost";
            this.textBox_ShippingCost.Size = new System.Drawing.Size(94, 21);
            this.textBox_ShippingCost.TabIndex = 2;
            this.textBox_ShippingCost.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // button_DeleteOutRow
            // 
            this.button_DeleteOutRow.Image = ((System.Drawing.Image)(resources.GetObject("button_DeleteOutRow.Image")));
            this.button_DeleteOutRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_DeleteOutRow.Location = new System.Drawing.Point(16, 24);
            this.button_DeleteOutRow.Name = "button_DeleteOutRow";
            this.button_DeleteOutRow.Size = new System.Drawing.Size(136, 23);
            this.button_DeleteOutRow.TabIndex = 0;
            this.button_DeleteOutRow.Text = "Delete Selected Row";
            this.button_DeleteOutRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_DeleteOutRow.Click += new System.EventHandler(this.button_DeleteOutRow_Click);
            // 
            // tabPage_TransferIn
            // 
            this.tabPage_TransferIn.Controls.Add(this.panel_TransferInGrid);
            this.tabPage_TransferIn.Controls.Add(this.panel_TransferInTotals);
            this.tabPage_TransferIn.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TransferIn.Name = "tabPage_TransferIn";
            this.tabPage_TransferIn.Size = new System.Drawing.Size(724, 258);
            this.tabPage_TransferIn.TabIndex = 1;
            this.tabPage_TransferIn.Text = "Transfer In";
            // 
            // panel_TransferInGrid
            // 
            this.panel_TransferInGrid.Controls.Add(this.ultraGrid_TransferIn);
            this.panel_TransferInGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TransferInGrid.Location = new System.Drawing.Point(0, 0);
            this.panel_TransferInGrid.Name = "panel_TransferInGrid";
            this.panel_TransferInGrid.Size = new System.Drawing.Size(724, 202);
            this.panel_TransferInGrid.TabIndex = 3;
            // 
            // panel_TransferInTotals
            // 
            this.panel_TransferInTotals.Controls.Add(this.label8);
            this.panel_TransferInTotals.Controls.Add(this.currencyBox1);
            this.panel_TransferInTotals.Controls.Add(this.dateTime_DateIn);
            this.panel_TransferInTotals.Controls.Add(this.label9);
            this.panel_TransferInTotals.Controls.Add(this.label6);
            this.panel_TransferInTotals.Controls.Add(this.currencyBox2);
            this.panel_TransferInTotals.Controls.Add(this.button_receiveAll);
            this.panel_TransferInTotals.Controls.Add(this.button_DeleteInRow);
            this.panel_TransferInTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_TransferInTotals.Location = new System.Drawing.Point(0, 202);
            this.panel_TransferInTotals.Name = "panel_TransferInTotals";
            this.panel_TransferInTotals.Size = new System.Drawing.Size(724, 56);
            this.panel_TransferInTotals.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(624, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 32;
            this.label8.Text = "Total:";
            // 
            // currencyBox1
            // 
            this.currencyBox1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "InTotal"));
            this.currencyBox1.Location = new System.Drawing.Point(624, 24);
            this.currencyBox1.MaskInput = "";
            this.currencyBox1.Name = "currencyBox1";
            this.currencyBox1.ReadOnly = true;
            this.currencyBox1.Size = new System.Drawing.Size(94, 21);
            this.currencyBox1.TabIndex = 22;
            this.currencyBox1.TabStop = false;
            this.currencyBox1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dateTime_DateIn
            // 
            this.dateTime_DateIn.Location = new System.Drawing.Point(533, 24);
            this.dateTime_DateIn.Name = "dateTime_DateIn";
            this.dateTime_DateIn.Size = new System.Drawing.Size(88, 21);
            this.dateTime_DateIn.TabIndex = 3;
            this.dateTime_DateIn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(533, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 30;
            this.label9.Text = "Date In:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(432, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 23;
            this.label6.Text = "Subtotal:";
            this.label6.Visible = false;
            // 
            // currencyBox2
            // 
            this.currencyBox2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.storeTransferHeader, "InSubTotal"));
            this.currencyBox2.Location = new System.Drawing.Point(432, 24);
            this.currencyBox2.MaskInput = "";
            this.currencyBox2.Name = "currencyBox2";
            this.currencyBox2.ReadOnly = true;
            this.currencyBox2.Size = new System.Drawing.Size(94, 21);
            this.currencyBox2.TabIndex = 20;
            this.currencyBox2.TabStop = false;
            this.currencyBox2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyBox2.Visible = false;
            // 
            // button_receiveAll
            // 
            this.button_receiveAll.Location = new System.Drawing.Point(160, 24);
            this.button_receiveAll.Name = "button_receiveAll";
            this.button_receiveAll.Size = new System.Drawing.Size(88, 23);
            this.button_receiveAll.TabIndex = 2;
            this.button_receiveAll.Text = "Receive All";
            this.button_receiveAll.Click += new System.EventHandler(this.button_receiveAll_Click);
            // 
            // button_DeleteInRow
            // 
            this.button_DeleteInRow.Image = ((System.Drawing.Image)(resources.GetObject("button_DeleteInRow.Image")));
            this.button_DeleteInRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_DeleteInRow.Location = new System.Drawing.Point(16, 24);
            this.button_DeleteInRow.Name = "button_DeleteInRow";
            this.button_DeleteInRow.Size = new System.Drawing.Size(136, 23);
            this.button_DeleteInRow.TabIndex = 20;
            this.button_DeleteInRow.Text = "Delete Selected Row";
            this.button_DeleteInRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_DeleteInRow.Click += new System.EventHandler(this.button_DeleteInRow_Click);
            // 
            // cmbStoreOut
            // 
            this.cmbStoreOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoreOut.Enabled = false;
            this.cmbStoreOut.Location = new System.Drawing.Point(8, 78);
            this.cmbStoreOut.Name = "cmbStoreOut";
            this.cmbStoreOut.Size = new System.Drawing.Size(160, 21);
            this.cmbStoreOut.TabIndex = 1;
            this.cmbStoreOut.SelectedValueChanged += new System.EventHandler(this.comboBox_StoreOut_SelectedValueChanged);
            // 
            // textBox_Status
            // 
            this.textBox_Status.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.storeTransferHeader, "StatusName"));
            this.textBox_Status.Location = new System.Drawing.Point(472, 34);
            this.textBox_Status.Name = "textBox_Status";
            this.textBox_Status.ReadOnly = true;
            this.textBox_Status.Size = new System.Drawing.Size(160, 20);
            this.textBox_Status.TabIndex = 2;
            this.textBox_Status.TabStop = false;
            this.textBox_Status.Text = "";
            // 
            // checkBox_IsNeedConfirmation
            // 
            this.checkBox_IsNeedConfirmation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.storeTransferHeader, "IsNeedConfirmation"));
            this.checkBox_IsNeedConfirmation.Location = new System.Drawing.Point(344, 80);
            this.checkBox_IsNeedConfirmation.Name = "checkBox_IsNeedConfirmation";
            this.checkBox_IsNeedConfirmation.Size = new System.Drawing.Size(146, 16);
            this.checkBox_IsNeedConfirmation.TabIndex = 3;
            this.checkBox_IsNeedConfirmation.Text = "Confirmation Required";
            // 
            // cmbStoreIn
            // 
            this.cmbStoreIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoreIn.Location = new System.Drawing.Point(176, 78);
            this.cmbStoreIn.Name = "cmbStoreIn";
            this.cmbStoreIn.Size = new System.Drawing.Size(160, 21);
            this.cmbStoreIn.TabIndex = 2;
            this.cmbStoreIn.SelectedValueChanged += new System.EventHandler(this.comboBox_StoreIn_SelectedValueChanged);
            // 
            // textBox_STNumber
            // 
            this.textBox_STNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.storeTransferHeader, "Document_number"));
            this.textBox_STNumber.Location = new System.Drawing.Point(8, 36);
            this.textBox_STNumber.Name = "textBox_STNumber";
            this.textBox_STNumber.Size = new System.Drawing.Size(144, 20);
            this.textBox_STNumber.TabIndex = 1;
            this.textBox_STNumber.TabStop = false;
            this.textBox_STNumber.Text = "";
            this.textBox_STNumber.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_STNumber_Validating);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = "Number:";
            // 
            // panel_Tab
            // 
            this.panel_Tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Tab.Controls.Add(this.groupBox1);
            this.panel_Tab.Controls.Add(this.tabControl_Grid);
            this.panel_Tab.Location = new System.Drawing.Point(8, 8);
            this.panel_Tab.Name = "panel_Tab";
            this.panel_Tab.Size = new System.Drawing.Size(732, 388);
            this.panel_Tab.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.textBox_Status);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBox_IsNeedConfirmation);
            this.groupBox1.Controls.Add(this.cmbStoreIn);
            this.groupBox1.Controls.Add(this.textBox_STNumber);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_TransferTitle);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbStoreOut);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Header";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Cancel.Location = new System.Drawing.Point(644, 412);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(96, 24);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // button_SaveClose
            // 
            this.button_SaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveClose.BackColor = System.Drawing.SystemColors.Control;
            this.button_SaveClose.Image = ((System.Drawing.Image)(resources.GetObject("button_SaveClose.Image")));
            this.button_SaveClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveClose.Location = new System.Drawing.Point(520, 412);
            this.button_SaveClose.Name = "button_SaveClose";
            this.button_SaveClose.Size = new System.Drawing.Size(116, 24);
            this.button_SaveClose.TabIndex = 1;
            this.button_SaveClose.Text = "    Save && Close";
            this.button_SaveClose.Click += new System.EventHandler(this.button_SaveClose_Click);
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.BackColor = System.Drawing.SystemColors.Control;
            this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
            this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Save.Location = new System.Drawing.Point(416, 412);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(96, 24);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "Save";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label28.Location = new System.Drawing.Point(8, 404);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(731, 1);
            this.label28.TabIndex = 18;
            this.label28.Text = "label28";
            // 
            // StoreTransfer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(215)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(748, 450);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.panel_Tab);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_SaveClose);
            this.MinimumSize = new System.Drawing.Size(756, 484);
            this.Name = "StoreTransfer";
            this.Text = "Store Transfer Editor";
            this.Activated += new System.EventHandler(this.StoreTransfer_Activated);
            this.Closed += new System.EventHandler(this.CFrmStoreTransfer_Closed);
            this.Controls.SetChildIndex(this.button_SaveClose, 0);
            this.Controls.SetChildIndex(this.button_Save, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.panel_Tab, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_TransferIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_TransferOut)).EndInit();
            this.tabControl_Grid.ResumeLayout(false);
            this.tabPage_TransferOut.ResumeLayout(false);
            this.panel_TrabsferOutGrid.ResumeLayout(false);
            this.panel_trabsferOutTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ReceivingTotalNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTime_DateOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ReceivingSubtotalNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ShippingCost)).EndInit();
            this.tabPage_TransferIn.ResumeLayout(false);
            this.panel_TransferInGrid.ResumeLayout(false);
            this.panel_TransferInTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.currencyBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTime_DateIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBox2)).EndInit();
            this.panel_Tab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
