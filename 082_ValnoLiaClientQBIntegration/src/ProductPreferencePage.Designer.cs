namespace ValnoLia.Client.QBIntegration
{
    partial class ProductPreferencePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }        

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraGroupBox grpInventoryAccounts;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn isInheritedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountNameColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountTypeNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn descriptionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountNumberWithNameColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn inheritedAccountColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton delEditorButton = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpNonInventoryAccounts;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountIDColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountIDColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn isInheritedColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountNameColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountTypeNameColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn descriptionColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountNumberWithNameColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn inheritedAccountColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Misc.UltraGroupBox grpGiftCardAccounts;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountIDColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountIDColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn isInheritedColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountNameColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountTypeNameColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn descriptionColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountNumberWithNameColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn inheritedAccountColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountIDColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountIDColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn isInheritedColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
            Infragistics.Win.UltraWinGrid.UltraGridColumn systemAccountNameColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountTypeNameColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn descriptionColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn accountNumberWithNameColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn inheritedAccountColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("Clear");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupInventory = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupInventory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupNonInv = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupNonInv");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupGiftCard = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupGiftCard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Account");
            this.dgInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dgNonInventory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsNonInventory = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtNonInventoryEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dgGifts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsGiftCards = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtGiftsEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dgActSale = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsActSale = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
            this.txtActSaleEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.txtProduct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lnkProductDepartmentManager = new System.Windows.Forms.LinkLabel();
            grpInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            grpNonInventoryAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            grpGiftCardAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpActSaleAccounts = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).BeginInit();
            grpInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).BeginInit();
            grpNonInventoryAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).BeginInit();
            grpGiftCardAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpActSaleAccounts)).BeginInit();
            this.grpActSaleAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgActSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActSaleEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // grpInventoryAccounts
            // 
            grpInventoryAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grpInventoryAccounts.Controls.Add(this.dgInventory);
            grpInventoryAccounts.Location = new System.Drawing.Point(7, 35);
            grpInventoryAccounts.Name = "grpInventoryAccounts";
            grpInventoryAccounts.Size = new System.Drawing.Size(498, 126);
            grpInventoryAccounts.SupportThemes = false;
            grpInventoryAccounts.TabIndex = 0;
            grpInventoryAccounts.Text = "Inventory Products Default Accounts";
            // 
            // dgInventory
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgInventory, "popupInventory");
            this.dgInventory.DataMember = "ConfigAccounts";
            this.dgInventory.DataSource = this.dsInventory;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance6.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgInventory.DisplayLayout.Appearance = appearance6;
            this.dgInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            systemAccountIDColumn.Header.VisiblePosition = 0;
            systemAccountIDColumn.Hidden = true;
            systemAccountIDColumn.Width = 59;
            accountIDColumn.Header.VisiblePosition = 1;
            accountIDColumn.Hidden = true;
            accountIDColumn.Width = 48;
            isInheritedColumn.Header.VisiblePosition = 2;
            isInheritedColumn.Hidden = true;
            isInheritedColumn.Width = 53;
            systemAccountNameColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            systemAccountNameColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            systemAccountNameColumn1.Header.Caption = "System Account";
            systemAccountNameColumn1.Header.VisiblePosition = 3;
            systemAccountNameColumn1.Width = 159;
            accountTypeNameColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            accountTypeNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            accountTypeNameColumn.Header.Caption = "Account Type";
            accountTypeNameColumn.Header.VisiblePosition = 4;
            accountTypeNameColumn.Width = 145;
            descriptionColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            descriptionColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            descriptionColumn.Header.VisiblePosition = 5;
            descriptionColumn.Hidden = true;
            descriptionColumn.Width = 98;
            accountNumberWithNameColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            accountNumberWithNameColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            accountNumberWithNameColumn1.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            accountNumberWithNameColumn1.EditorComponent = this.txtInventoryEditor;
            accountNumberWithNameColumn1.Header.Caption = "Account";
            accountNumberWithNameColumn1.Header.VisiblePosition = 6;
            accountNumberWithNameColumn1.Width = 186;
            inheritedAccountColumn.Header.VisiblePosition = 7;
            inheritedAccountColumn.Hidden = true;
            inheritedAccountColumn.Width = 84;
            ultraGridBand1.Columns.AddRange(new object[] {
            systemAccountIDColumn,
            accountIDColumn,
            isInheritedColumn,
            systemAccountNameColumn1,
            accountTypeNameColumn,
            descriptionColumn,
            accountNumberWithNameColumn1,
            inheritedAccountColumn});
            this.dgInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            this.dgInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInventory.Location = new System.Drawing.Point(3, 16);
            this.dgInventory.Name = "dgInventory";
            this.dgInventory.Size = new System.Drawing.Size(492, 107);
            this.dgInventory.TabIndex = 0;
            this.dgInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgInventory_MouseUp);
            this.dgInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgInventory_KeyDown);
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "ConfigAccountsSchema";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtInventoryEditor
            // 
            editorButton1.Key = "Select";
            editorButton1.Text = "...";
            delEditorButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            delEditorButton.Key = "Delete";
            delEditorButton.Text = "X";
            this.txtInventoryEditor.ButtonsRight.Add(editorButton1);
            this.txtInventoryEditor.ButtonsRight.Add(delEditorButton);
            this.txtInventoryEditor.Location = new System.Drawing.Point(7, 434);
            this.txtInventoryEditor.Name = "txtInventoryEditor";
            this.txtInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtInventoryEditor.TabIndex = 4;
            this.txtInventoryEditor.Visible = false;
            this.txtInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtInventoryEditor_EditorButtonClick);
            // 
            // grpNonInventoryAccounts
            // 
            grpNonInventoryAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grpNonInventoryAccounts.Controls.Add(this.dgNonInventory);
            grpNonInventoryAccounts.Location = new System.Drawing.Point(7, 165);
            grpNonInventoryAccounts.Name = "grpNonInventoryAccounts";
            grpNonInventoryAccounts.Size = new System.Drawing.Size(498, 85);
            grpNonInventoryAccounts.SupportThemes = false;
            grpNonInventoryAccounts.TabIndex = 1;
            grpNonInventoryAccounts.Text = "Non-inventory Products Default Accounts";
            // 
            // dgNonInventory
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgNonInventory, "popupNonInv");
            this.dgNonInventory.DataMember = "ConfigAccounts";
            this.dgNonInventory.DataSource = this.dsNonInventory;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance8.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgNonInventory.DisplayLayout.Appearance = appearance8;
            this.dgNonInventory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            systemAccountIDColumn1.Header.VisiblePosition = 0;
            systemAccountIDColumn1.Hidden = true;
            systemAccountIDColumn1.Width = 59;
            accountIDColumn1.Header.VisiblePosition = 1;
            accountIDColumn1.Hidden = true;
            accountIDColumn1.Width = 48;
            isInheritedColumn1.Header.VisiblePosition = 2;
            isInheritedColumn1.Hidden = true;
            isInheritedColumn1.Width = 53;
            systemAccountNameColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            systemAccountNameColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            systemAccountNameColumn2.Header.Caption = "System Account";
            systemAccountNameColumn2.Header.VisiblePosition = 3;
            systemAccountNameColumn2.Width = 154;
            accountTypeNameColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            accountTypeNameColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            accountTypeNameColumn1.Header.Caption = "Account Type";
            accountTypeNameColumn1.Header.VisiblePosition = 4;
            accountTypeNameColumn1.Width = 140;
            descriptionColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            descriptionColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            descriptionColumn1.Header.VisiblePosition = 5;
            descriptionColumn1.Hidden = true;
            descriptionColumn1.Width = 98;
            accountNumberWithNameColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            accountNumberWithNameColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            accountNumberWithNameColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            accountNumberWithNameColumn2.EditorComponent = this.txtNonInventoryEditor;
            accountNumberWithNameColumn2.Header.Caption = "Account";
            accountNumberWithNameColumn2.Header.VisiblePosition = 6;
            accountNumberWithNameColumn2.Width = 180;
            inheritedAccountColumn1.Header.VisiblePosition = 7;
            inheritedAccountColumn1.Hidden = true;
            inheritedAccountColumn1.Width = 84;
            ultraGridBand3.Columns.AddRange(new object[] {
            systemAccountIDColumn1,
            accountIDColumn1,
            isInheritedColumn1,
            systemAccountNameColumn2,
            accountTypeNameColumn1,
            descriptionColumn1,
            accountNumberWithNameColumn2,
            inheritedAccountColumn1});
            this.dgNonInventory.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgNonInventory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgNonInventory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgNonInventory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            this.dgNonInventory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgNonInventory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgNonInventory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgNonInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgNonInventory.Location = new System.Drawing.Point(3, 16);
            this.dgNonInventory.Name = "dgNonInventory";
            this.dgNonInventory.Size = new System.Drawing.Size(492, 66);
            this.dgNonInventory.TabIndex = 0;
            this.dgNonInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgNonInventory_MouseUp);
            this.dgNonInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgNonInventory_KeyDown);
            // 
            // dsNonInventory
            // 
            this.dsNonInventory.DataSetName = "ConfigAccountsSchema";
            this.dsNonInventory.Locale = new System.Globalization.CultureInfo("");
            this.dsNonInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtNonInventoryEditor
            // 
            editorButton2.Key = "Select";
            editorButton2.Text = "...";
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton3.Key = "Delete";
            editorButton3.Text = "X";
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton2);
            this.txtNonInventoryEditor.ButtonsRight.Add(editorButton3);
            this.txtNonInventoryEditor.Location = new System.Drawing.Point(137, 434);
            this.txtNonInventoryEditor.Name = "txtNonInventoryEditor";
            this.txtNonInventoryEditor.Size = new System.Drawing.Size(124, 21);
            this.txtNonInventoryEditor.TabIndex = 9;
            this.txtNonInventoryEditor.Visible = false;
            this.txtNonInventoryEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtNonInventoryEditor_EditorButtonClick);
            // 
            // grpGiftCardAccounts
            // 
            grpGiftCardAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grpGiftCardAccounts.Controls.Add(this.dgGifts);
            grpGiftCardAccounts.Location = new System.Drawing.Point(7, 254);
            grpGiftCardAccounts.Name = "grpGiftCardAccounts";
            grpGiftCardAccounts.Size = new System.Drawing.Size(498, 106);
            grpGiftCardAccounts.SupportThemes = false;
            grpGiftCardAccounts.TabIndex = 2;
            grpGiftCardAccounts.Text = "Gift Card Default Accounts";
            // 
            // dgGifts
            // 
            this.toolbarsManager.SetContextMenuUltra(this.dgGifts, "popupGiftCard");
            this.dgGifts.DataMember = "ConfigAccounts";
            this.dgGifts.DataSource = this.dsGiftCards;
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance10.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgGifts.DisplayLayout.Appearance = appearance10;
            this.dgGifts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            systemAccountIDColumn2.Header.VisiblePosition = 0;
            systemAccountIDColumn2.Hidden = true;
            systemAccountIDColumn2.Width = 59;
            accountIDColumn2.Header.VisiblePosition = 1;
            accountIDColumn2.Hidden = true;
            accountIDColumn2.Width = 48;
            isInheritedColumn2.Header.VisiblePosition = 2;
            isInheritedColumn2.Hidden = true;
            isInheritedColumn2.Width = 53;
            systemAccountNameColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            systemAccountNameColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            systemAccountNameColumn3.Header.Caption = "System Account";
            systemAccountNameColumn3.Header.VisiblePosition = 3;
            systemAccountNameColumn3.Width = 154;
            accountTypeNameColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            accountTypeNameColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            accountTypeNameColumn2.Header.Caption = "Account Type";
            accountTypeNameColumn2.Header.VisiblePosition = 4;
            accountTypeNameColumn2.Width = 140;
            descriptionColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            descriptionColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            descriptionColumn2.Header.VisiblePosition = 5;
            descriptionColumn2.Hidden = true;
            descriptionColumn2.Width = 98;
            accountNumberWithNameColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            accountNumberWithNameColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            accountNumberWithNameColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            accountNumberWithNameColumn3.EditorComponent = this.txtGiftsEditor;
            accountNumberWithNameColumn3.Header.Caption = "Account";
            accountNumberWithNameColumn3.Header.VisiblePosition = 6;
            accountNumberWithNameColumn3.Width = 180;
            inheritedAccountColumn2.Header.VisiblePosition = 7;
            inheritedAccountColumn2.Hidden = true;
            inheritedAccountColumn2.Width = 84;
            ultraGridBand5.Columns.AddRange(new object[] {
            systemAccountIDColumn2,
            accountIDColumn2,
            isInheritedColumn2,
            systemAccountNameColumn3,
            accountTypeNameColumn2,
            descriptionColumn2,
            accountNumberWithNameColumn3,
            inheritedAccountColumn2});
            this.dgGifts.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgGifts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgGifts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgGifts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            this.dgGifts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgGifts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgGifts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgGifts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgGifts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGifts.Location = new System.Drawing.Point(3, 16);
            this.dgGifts.Name = "dgGifts";
            this.dgGifts.Size = new System.Drawing.Size(492, 87);
            this.dgGifts.TabIndex = 0;
            this.dgGifts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgGifts_MouseUp);
            this.dgGifts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgGifts_KeyDown);
            // 
            // dsGiftCards
            // 
            this.dsGiftCards.DataSetName = "ConfigAccountsSchema";
            this.dsGiftCards.Locale = new System.Globalization.CultureInfo("");
            this.dsGiftCards.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtGiftsEditor
            // 
            editorButton4.Key = "Select";
            editorButton4.Text = "...";
            editorButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            editorButton5.Key = "Delete";
            editorButton5.Text = "X";
            this.txtGiftsEditor.ButtonsRight.Add(editorButton4);
            this.txtGiftsEditor.ButtonsRight.Add(editorButton5);
            this.txtGiftsEditor.Location = new System.Drawing.Point(267, 434);
            this.txtGiftsEditor.Name = "txtGiftsEditor";
            this.txtGiftsEditor.Size = new System.Drawing.Size(124, 21);
            this.txtGiftsEditor.TabIndex = 14;
            this.txtGiftsEditor.Visible = false;
            this.txtGiftsEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtGiftsEditor_EditorButtonClick);
            // 
            // grpActSaleAccounts
            // 
            this.grpActSaleAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpActSaleAccounts.Controls.Add(this.dgActSale);
            this.grpActSaleAccounts.Location = new System.Drawing.Point(7, 364);
            this.grpActSaleAccounts.Name = "grpActSaleAccounts";
            this.grpActSaleAccounts.Size = new System.Drawing.Size(498, 64);
            this.grpActSaleAccounts.SupportThemes = false;
            this.grpActSaleAccounts.TabIndex = 24;
            this.grpActSaleAccounts.Text = "Activation Sale Accounts";
            // 
            // dgActSale
            // 
            this.dgActSale.DataMember = "ConfigAccounts";
            this.dgActSale.DataSource = this.dsActSale;
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance12.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.dgActSale.DisplayLayout.Appearance = appearance12;
            this.dgActSale.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            systemAccountIDColumn3.Header.VisiblePosition = 0;
            systemAccountIDColumn3.Hidden = true;
            systemAccountIDColumn3.Width = 59;
            accountIDColumn3.Header.VisiblePosition = 1;
            accountIDColumn3.Hidden = true;
            accountIDColumn3.Width = 48;
            isInheritedColumn3.Header.VisiblePosition = 2;
            isInheritedColumn3.Hidden = true;
            isInheritedColumn3.Width = 53;
            systemAccountNameColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            systemAccountNameColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            systemAccountNameColumn4.Header.Caption = "System Account";
            systemAccountNameColumn4.Header.VisiblePosition = 3;
            systemAccountNameColumn4.Width = 154;
            accountTypeNameColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            accountTypeNameColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            accountTypeNameColumn3.Header.Caption = "Account Type";
            accountTypeNameColumn3.Header.VisiblePosition = 4;
            accountTypeNameColumn3.Width = 140;
            descriptionColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            descriptionColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            descriptionColumn3.Header.VisiblePosition = 5;
            descriptionColumn3.Hidden = true;
            descriptionColumn3.Width = 98;
            accountNumberWithNameColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            accountNumberWithNameColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            accountNumberWithNameColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            accountNumberWithNameColumn5.EditorComponent = this.txtActSaleEditor;
            accountNumberWithNameColumn5.Header.Caption = "Account";
            accountNumberWithNameColumn5.Header.VisiblePosition = 6;
            accountNumberWithNameColumn5.Width = 180;
            inheritedAccountColumn3.Header.VisiblePosition = 7;
            inheritedAccountColumn3.Hidden = true;
            inheritedAccountColumn3.Width = 84;
            ultraGridBand7.Columns.AddRange(new object[] {
            systemAccountIDColumn3,
            accountIDColumn3,
            isInheritedColumn3,
            systemAccountNameColumn4,
            accountTypeNameColumn3,
            descriptionColumn3,
            accountNumberWithNameColumn5,
            inheritedAccountColumn3});
            this.dgActSale.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.dgActSale.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgActSale.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgActSale.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgActSale.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgActSale.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgActSale.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            this.dgActSale.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgActSale.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgActSale.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgActSale.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgActSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgActSale.Location = new System.Drawing.Point(3, 16);
            this.dgActSale.Name = "dgActSale";
            this.dgActSale.Size = new System.Drawing.Size(492, 45);
            this.dgActSale.TabIndex = 0;
            this.dgActSale.Text = "ultraGrid1";
            this.dgActSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgActSale_MouseUp);
            this.dgActSale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgActSale_KeyDown);
            // 
            // dsActSale
            // 
            this.dsActSale.DataSetName = "ConfigAccountsSchema";
            this.dsActSale.Locale = new System.Globalization.CultureInfo("");
            this.dsActSale.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtActSaleEditor
            // 
            editorButton7.Key = "Select";
            editorButton7.Text = "...";
            editorButton8.Key = "Clear";
            editorButton8.Text = "X";
            this.txtActSaleEditor.ButtonsRight.Add(editorButton7);
            this.txtActSaleEditor.ButtonsRight.Add(editorButton8);
            this.txtActSaleEditor.Location = new System.Drawing.Point(267, 459);
            this.txtActSaleEditor.Name = "txtActSaleEditor";
            this.txtActSaleEditor.Size = new System.Drawing.Size(124, 21);
            this.txtActSaleEditor.TabIndex = 29;
            this.txtActSaleEditor.Visible = false;
            this.txtActSaleEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtActSaleEditor_EditorButtonClick);
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            popupInventory.SharedProps.Caption = "popupInventory";
            popupInventory.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool1});
            popupNonInv.SharedProps.Caption = "popupNonInv";
            popupNonInv.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool2});
            popupGiftCard.SharedProps.Caption = "popupGiftCard";
            popupGiftCard.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool3});
            buttonTool4.SharedProps.Caption = "...";
            buttonTool5.SharedProps.Caption = "X";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupInventory,
            popupNonInv,
            popupGiftCard,
            buttonTool4,
            buttonTool5});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _ConfigurationPropertyPage_Toolbars_Dock_Area_Left
            // 
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Left";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 469);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _ConfigurationPropertyPage_Toolbars_Dock_Area_Right
            // 
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(512, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Right";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 469);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _ConfigurationPropertyPage_Toolbars_Dock_Area_Top
            // 
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Top";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(512, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom
            // 
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 469);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(512, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(398, 434);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(100, 21);
            this.txtProduct.TabIndex = 19;
            this.txtProduct.Visible = false;
            // 
            // lnkProductDepartmentManager
            // 
            this.lnkProductDepartmentManager.AutoSize = true;
            this.lnkProductDepartmentManager.Location = new System.Drawing.Point(263, 16);
            this.lnkProductDepartmentManager.Name = "lnkProductDepartmentManager";
            this.lnkProductDepartmentManager.Size = new System.Drawing.Size(242, 13);
            this.lnkProductDepartmentManager.TabIndex = 34;
            this.lnkProductDepartmentManager.TabStop = true;
            this.lnkProductDepartmentManager.Text = "Product & Service Department / Category Manager";
            this.lnkProductDepartmentManager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkProductDepartmentManager_LinkClicked);
            // 
            // ProductPreferencePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkProductDepartmentManager);
            this.Controls.Add(this.txtActSaleEditor);
            this.Controls.Add(this.grpActSaleAccounts);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.txtGiftsEditor);
            this.Controls.Add(this.txtNonInventoryEditor);
            this.Controls.Add(this.txtInventoryEditor);
            this.Controls.Add(grpGiftCardAccounts);
            this.Controls.Add(grpNonInventoryAccounts);
            this.Controls.Add(grpInventoryAccounts);
            this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom);
            this.Name = "ProductPreferencePage";
            this.Size = new System.Drawing.Size(512, 469);
            ((System.ComponentModel.ISupportInitialize)(grpInventoryAccounts)).EndInit();
            grpInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInventoryEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpNonInventoryAccounts)).EndInit();
            grpNonInventoryAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNonInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNonInventoryEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grpGiftCardAccounts)).EndInit();
            grpGiftCardAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGifts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGiftCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftsEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpActSaleAccounts)).EndInit();
            this.grpActSaleAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgActSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActSaleEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.UltraWinGrid.UltraGrid dgInventory;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgNonInventory;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgGifts;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgActSale;
        private global::ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsInventory;
        private global::ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsNonInventory;
        private global::ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsGiftCards;
        private global::ValnoLia.Contract.QBIntegration.ConfigAccountsSchema dsActSale;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtInventoryEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNonInventoryEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftsEditor;        
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtProduct;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox grpActSaleAccounts;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtActSaleEditor;
        private System.Windows.Forms.LinkLabel lnkProductDepartmentManager;
    }
}
