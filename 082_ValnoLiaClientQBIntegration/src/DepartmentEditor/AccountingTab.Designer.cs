namespace ValnoLia.Client.QBIntegration.DepartmentEditor
{
    partial class AccountingTab 
    {
        /// <summary>
		/// 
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraGroupBox grpGiftCardAccounts;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpNonInventoryAccounts;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpInventoryAccounts;
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupGrid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            grpGiftCardAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            this.dgGifts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsGiftCards = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtGiftsEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            grpNonInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            this.dgNonInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsNonInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtNonInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            grpInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            this.dgInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.accountLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AccountingTab_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AccountingTab_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).BeginInit();
            grpGiftCardAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).BeginInit();
            grpNonInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).BeginInit();
            grpInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGiftCardAccounts
            // 
            grpGiftCardAccounts.Controls.Add(this.dgGifts);
            grpGiftCardAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpGiftCardAccounts.Location = new System.Drawing.Point(3, 214);
            grpGiftCardAccounts.Name = "grpGiftCardAccounts";
            grpGiftCardAccounts.Size = new System.Drawing.Size(450, 106);
            grpGiftCardAccounts.TabIndex = 22;
            grpGiftCardAccounts.Text = "Gift Card Default Accounts";
            // 
            // dgGifts
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgGifts, "popupGiftCard");
            this.dgGifts.DataMember = "ConfigAccounts";
            this.dgGifts.DataSource = this.dsGiftCards;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance11.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgGifts.DisplayLayout.Appearance = appearance11;
            this.dgGifts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 59;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 48;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 53;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "System Account";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 137;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Account Type";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 126;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 98;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ultraGridColumn7.EditorComponent = this.txtGiftsEditor;
            ultraGridColumn7.Header.Caption = "Account";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 162;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 84;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.dgGifts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgGifts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgGifts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgGifts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.dgGifts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgGifts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgGifts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgGifts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGifts.Location = new System.Drawing.Point(3, 16);
            this.dgGifts.Name = "dgGifts";
            this.dgGifts.Size = new System.Drawing.Size(444, 87);
            this.dgGifts.TabIndex = 0;
            this.dgGifts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgGifts_KeyDown);
            this.dgGifts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgGifts_MouseUp);
            // 
            // dsGiftCards
            // 
            this.dsGiftCards.DataSetName = "ConfigAccountsSchema";
            this.dsGiftCards.Locale = new System.Globalization.CultureInfo("");
            this.dsGiftCards.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtGiftsEditor
            // 
            editorButton1.Key = "Select";
            editorButton1.Text = "...";
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton2.Key = "Delete";
            editorButton2.Text = "X";
            this.txtGiftsEditor.ButtonsRight.Add(editorButton1);
            this.txtGiftsEditor.ButtonsRight.Add(editorButton2);
            this.txtGiftsEditor.Location = new System.Drawing.Point(267, 326);
            this.txtGiftsEditor.Name = "txtGiftsEditor";
            this.txtGiftsEditor.Size = new System.Drawing.Size(124, 21);
            this.txtGiftsEditor.TabIndex = 25;
            this.txtGiftsEditor.Visible = false;
            this.txtGiftsEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftsEditor_EditorButtonClick);
            // 
            // grpNonInventoryAccounts
            // 
            grpNonInventoryAccounts.Controls.Add(this.dgNonInventory);
            grpNonInventoryAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpNonInventoryAccounts.Location = new System.Drawing.Point(3, 129);
            grpNonInventoryAccounts.Name = "grpNonInventoryAccounts";
            grpNonInventoryAccounts.Size = new System.Drawing.Size(450, 85);
            grpNonInventoryAccounts.TabIndex = 21;
            grpNonInventoryAccounts.Text = "Non-inventory Products Default Accounts";
            // 
            // dgNonInventory
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgNonInventory, "popupNonInv");
            this.dgNonInventory.DataMember = "ConfigAccounts";
            this.dgNonInventory.DataSource = this.dsNonInventory;
            appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance17.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance17.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgNonInventory.DisplayLayout.Appearance = appearance17;
            this.dgNonInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 59;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 48;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 53;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "System Account";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 137;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn13.Header.Caption = "Account Type";
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn13.Width = 126;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 98;
            ultraGridColumn15.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn15.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ultraGridColumn15.EditorComponent = this.txtNonInventoryEditor;
            ultraGridColumn15.Header.Caption = "Account";
            ultraGridColumn15.Header.VisiblePosition = 6;
            ultraGridColumn15.Width = 162;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 84;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            this.dgNonInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgNonInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgNonInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgNonInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.dgNonInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgNonInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgNonInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNonInventory.Location = new System.Drawing.Point(3, 16);
            this.dgNonInventory.Name = "dgNonInventory";
            this.dgNonInventory.Size = new System.Drawing.Size(444, 66);
            this.dgNonInventory.TabIndex = 0;
            this.dgNonInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgNonInventory_KeyDown);
            this.dgNonInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgNonInventory_MouseUp);
            // 
            // dsNonInventory
            // 
            this.dsNonInventory.DataSetName = "ConfigAccountsSchema";
            this.dsNonInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsNonInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtNonInventoryEditor
            // 
            editorButton3.Key = "Select";
            editorButton3.Text = "...";
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton4.Key = "Delete";
            editorButton4.Text = "X";
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton3);
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton4);
            this.txtNonInventoryEditor.Location = new System.Drawing.Point(137, 326);
            this.txtNonInventoryEditor.Name = "txtNonInventoryEditor";
            this.txtNonInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtNonInventoryEditor.TabIndex = 24;
            this.txtNonInventoryEditor.Visible = false;
            this.txtNonInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtNonInventoryEditor_EditorButtonClick);
            // 
            // grpInventoryAccounts
            // 
            grpInventoryAccounts.Controls.Add(this.dgInventory);
            grpInventoryAccounts.Dock = System.Windows.Forms.DockStyle.Top;
            grpInventoryAccounts.Location = new System.Drawing.Point(3, 3);
            grpInventoryAccounts.Name = "grpInventoryAccounts";
            grpInventoryAccounts.Size = new System.Drawing.Size(450, 126);
            grpInventoryAccounts.TabIndex = 20;
            grpInventoryAccounts.Text = "Inventory Products Default Accounts";
            // 
            // dgInventory
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgInventory, "popupInventory");
            this.dgInventory.DataMember = "ConfigAccounts";
            this.dgInventory.DataSource = this.dsInventory;
            appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance23.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgInventory.DisplayLayout.Appearance = appearance23;
            this.dgInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 59;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 48;
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 53;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.Caption = "System Account";
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn20.Width = 142;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn21.Header.Caption = "Account Type";
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.Width = 132;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 98;
            ultraGridColumn23.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ultraGridColumn23.EditorComponent = this.txtInventoryEditor;
            ultraGridColumn23.Header.Caption = "Account";
            ultraGridColumn23.Header.VisiblePosition = 6;
            ultraGridColumn23.Width = 168;
            ultraGridColumn24.Header.VisiblePosition = 7;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 84;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            this.dgInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.dgInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInventory.Location = new System.Drawing.Point(3, 16);
            this.dgInventory.Name = "dgInventory";
            this.dgInventory.Size = new System.Drawing.Size(444, 107);
            this.dgInventory.TabIndex = 0;
            this.dgInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgInventory_KeyDown);
            this.dgInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgInventory_MouseUp);
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "ConfigAccountsSchema";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtInventoryEditor
            // 
            editorButton5.Key = "Select";
            editorButton5.Text = "...";
            editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton6.Key = "Delete";
            editorButton6.Text = "X";
            this.txtInventoryEditor.ButtonsRight.Add(editorButton5);
            this.txtInventoryEditor.ButtonsRight.Add(editorButton6);
            this.txtInventoryEditor.Location = new System.Drawing.Point(7, 326);
            this.txtInventoryEditor.Name = "txtInventoryEditor";
            this.txtInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtInventoryEditor.TabIndex = 23;
            this.txtInventoryEditor.Visible = false;
            this.txtInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtInventoryEditor_EditorButtonClick);
            // 
            // accountLocation
            // 
            this.accountLocation.ContextMenuShow = false;
            this.accountLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountLocation.FlatMode = false;
            this.accountLocation.Location = new System.Drawing.Point(0, 0);
            this.accountLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.Default;
            this.accountLocation.Name = "accountLocation";
            this.accountLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.None;
            this.accountLocation.ShowActiveOnly = true;
            this.accountLocation.ShowToolBar = true;
            this.accountLocation.Size = new System.Drawing.Size(229, 520);
            this.accountLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.Stateable;
            this.accountLocation.TabIndex = 1;
            this.accountLocation.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.Default;
            this.accountLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.accountLocation_SelectedNodeChanged);
            this.accountLocation.BeforeSelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.BeforeSelectedNodeChangedHandler(this.accountLocation_BeforeSelectedNodeChanged);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.accountLocation);
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.txtGiftsEditor);
            this.splitter.Panel2.Controls.Add(this.txtNonInventoryEditor);
            this.splitter.Panel2.Controls.Add(this.txtInventoryEditor);
            this.splitter.Panel2.Controls.Add(grpGiftCardAccounts);
            this.splitter.Panel2.Controls.Add(grpNonInventoryAccounts);
            this.splitter.Panel2.Controls.Add(grpInventoryAccounts);
            this.splitter.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitter.Size = new System.Drawing.Size(689, 520);
            this.splitter.SplitterDistance = 229;
            this.splitter.TabIndex = 5;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            buttonTool2.SharedPropsInternal.Caption = "...";
            buttonTool3.SharedPropsInternal.Caption = "X";
            popupMenuTool1.SharedPropsInternal.Caption = "popupGrid";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            popupMenuTool1});
            // 
            // _AccountingTab_Toolbars_Dock_Area_Top
            // 
            this._AccountingTab_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AccountingTab_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._AccountingTab_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AccountingTab_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AccountingTab_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AccountingTab_Toolbars_Dock_Area_Top.Name = "_AccountingTab_Toolbars_Dock_Area_Top";
            this._AccountingTab_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(689, 0);
            this._AccountingTab_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _AccountingTab_Toolbars_Dock_Area_Bottom
            // 
            this._AccountingTab_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AccountingTab_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._AccountingTab_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AccountingTab_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AccountingTab_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 520);
            this._AccountingTab_Toolbars_Dock_Area_Bottom.Name = "_AccountingTab_Toolbars_Dock_Area_Bottom";
            this._AccountingTab_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(689, 0);
            this._AccountingTab_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // _AccountingTab_Toolbars_Dock_Area_Left
            // 
            this._AccountingTab_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AccountingTab_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._AccountingTab_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AccountingTab_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AccountingTab_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._AccountingTab_Toolbars_Dock_Area_Left.Name = "_AccountingTab_Toolbars_Dock_Area_Left";
            this._AccountingTab_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 520);
            this._AccountingTab_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _AccountingTab_Toolbars_Dock_Area_Right
            // 
            this._AccountingTab_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AccountingTab_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._AccountingTab_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AccountingTab_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AccountingTab_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(689, 0);
            this._AccountingTab_Toolbars_Dock_Area_Right.Name = "_AccountingTab_Toolbars_Dock_Area_Right";
            this._AccountingTab_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 520);
            this._AccountingTab_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // AccountingTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter);
            this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._AccountingTab_Toolbars_Dock_Area_Bottom);
            this.Name = "AccountingTab";
            this.Size = new System.Drawing.Size(689, 520);
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).EndInit();
            grpGiftCardAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).EndInit();
            grpNonInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).EndInit();
            grpInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).EndInit();
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            this.splitter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private System.Windows.Forms.SplitContainer splitter;
        private MelreVex.Wireless.UIP.Locations.ExplorerLocation accountLocation;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AccountingTab_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftsEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNonInventoryEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInventoryEditor;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgGifts;
        private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsGiftCards;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgNonInventory;
        private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsNonInventory;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgInventory;
        private ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsInventory;
    }
}
