namespace ValnoLia.Client.CommissionReconciliationManager
{
	partial class TemplateEditorForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionAmount");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Values");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Values");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Values");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeId", -1, 16657563);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionTypeId", -1, 16666641);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsClosed", -1, 16674704);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StateId", -1, 16684610);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(16657563);
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(16666641);
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(16674704);
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(16684610);
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditorForm));
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.errorTemplateName = new ErrorLineControl();
			this.groupFile = new Infragistics.Win.Misc.UltraGroupBox();
			this.errorFirstRow = new ErrorLineControl();
			this.errorSheet = new ErrorLineControl();
			this.numericFirstRow = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.labelFirstRow = new Infragistics.Win.Misc.UltraLabel();
			this.textSheet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelSheetName = new Infragistics.Win.Misc.UltraLabel();
			this.comboCarrier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.textTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelTemplateName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.errorCommissions = new ErrorLineControl();
			this.errorProductTypes = new ErrorLineControl();
			this.errorActions = new ErrorLineControl();
			this.labelLineComm = new Infragistics.Win.Misc.UltraLabel();
			this.labelCommissions = new Infragistics.Win.Misc.UltraLabel();
			this.gridCommissions = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gridProductTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.comboProductTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelLineProductType = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.optionProductTypes = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.gridActions = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.comboActions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelActionLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelActions = new Infragistics.Win.Misc.UltraLabel();
			this.optionAction = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.errorMaps = new ErrorLineControl();
			this.labelFormualExplanation = new Infragistics.Win.Misc.UltraLabel();
			this.labelDiscrepanceLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelDiscrepancy = new Infragistics.Win.Misc.UltraLabel();
			this.labelCriteriaLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelCriteria = new Infragistics.Win.Misc.UltraLabel();
			this.checkOverwritePlan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.checkOverwritePlanCode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.comboFormula = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelMappingFieldsLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelMappingFields = new Infragistics.Win.Misc.UltraLabel();
			this.gridMaps = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelRules = new System.Windows.Forms.Panel();
			this.gridPaymentRules = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._panelRules_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsManagerRules = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panelRules_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelRules_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelRules_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.errorStatusRules = new ErrorLineControl();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonPrev = new Infragistics.Win.Misc.UltraButton();
			this.buttonNext = new Infragistics.Win.Misc.UltraButton();
			this.buttonOK = new Infragistics.Win.Misc.UltraButton();
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.panelFill = new System.Windows.Forms.Panel();
			this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupFile)).BeginInit();
			this.groupFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFirstRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textSheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCarrier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textTemplateName)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCommissions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProductTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProductTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionProductTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionAction)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkOverwritePlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkOverwritePlanCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboFormula)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMaps)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.panelRules.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPaymentRules)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerRules)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.panelFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.errorTemplateName);
			this.ultraTabPageControl1.Controls.Add(this.groupFile);
			this.ultraTabPageControl1.Controls.Add(this.comboCarrier);
			this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl1.Controls.Add(this.textTemplateName);
			this.ultraTabPageControl1.Controls.Add(this.labelTemplateName);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(623, 429);
			// 
			// errorTemplateName
			// 
			this.errorTemplateName.Location = new System.Drawing.Point(108, 38);
			this.errorTemplateName.Name = "errorTemplateName";
			this.errorTemplateName.Size = new System.Drawing.Size(405, 3);
			this.errorTemplateName.TabIndex = 2;
			this.errorTemplateName.Visible = false;
			// 
			// groupFile
			// 
			this.groupFile.Controls.Add(this.errorFirstRow);
			this.groupFile.Controls.Add(this.errorSheet);
			this.groupFile.Controls.Add(this.numericFirstRow);
			this.groupFile.Controls.Add(this.labelFirstRow);
			this.groupFile.Controls.Add(this.textSheet);
			this.groupFile.Controls.Add(this.labelSheetName);
			this.groupFile.Location = new System.Drawing.Point(16, 95);
			this.groupFile.Name = "groupFile";
			this.groupFile.Size = new System.Drawing.Size(526, 93);
			this.groupFile.TabIndex = 3;
			this.groupFile.Text = "Carrier File";
			// 
			// errorFirstRow
			// 
			this.errorFirstRow.Location = new System.Drawing.Point(92, 80);
			this.errorFirstRow.Name = "errorFirstRow";
			this.errorFirstRow.Size = new System.Drawing.Size(59, 3);
			this.errorFirstRow.TabIndex = 5;
			this.errorFirstRow.Visible = false;
			// 
			// errorSheet
			// 
			this.errorSheet.Location = new System.Drawing.Point(92, 53);
			this.errorSheet.Name = "errorSheet";
			this.errorSheet.Size = new System.Drawing.Size(405, 3);
			this.errorSheet.TabIndex = 3;
			this.errorSheet.Visible = false;
			// 
			// numericFirstRow
			// 
			this.numericFirstRow.Location = new System.Drawing.Point(92, 57);
			this.numericFirstRow.MaskInput = "nnnnnnn";
			this.numericFirstRow.MaxValue = 1000000;
			this.numericFirstRow.MinValue = 0;
			this.numericFirstRow.Name = "numericFirstRow";
			this.numericFirstRow.Nullable = true;
			this.numericFirstRow.Size = new System.Drawing.Size(59, 22);
			this.numericFirstRow.TabIndex = 3;
			this.numericFirstRow.Tag = "errorFirstRow";
			// 
			// labelFirstRow
			// 
			this.labelFirstRow.Location = new System.Drawing.Point(35, 62);
			this.labelFirstRow.Name = "labelFirstRow";
			this.labelFirstRow.Size = new System.Drawing.Size(52, 15);
			this.labelFirstRow.TabIndex = 2;
			this.labelFirstRow.Text = "First row:";
			// 
			// textSheet
			// 
			this.textSheet.Location = new System.Drawing.Point(92, 30);
			this.textSheet.MaxLength = 128;
			this.textSheet.Name = "textSheet";
			this.textSheet.Size = new System.Drawing.Size(405, 22);
			this.textSheet.TabIndex = 1;
			this.textSheet.Tag = "errorSheet";
			// 
			// labelSheetName
			// 
			this.labelSheetName.Location = new System.Drawing.Point(22, 33);
			this.labelSheetName.Name = "labelSheetName";
			this.labelSheetName.Size = new System.Drawing.Size(68, 14);
			this.labelSheetName.TabIndex = 0;
			this.labelSheetName.Text = "Sheet name:";
			// 
			// comboCarrier
			// 
			this.comboCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboCarrier.Location = new System.Drawing.Point(108, 42);
			this.comboCarrier.Name = "comboCarrier";
			this.comboCarrier.Size = new System.Drawing.Size(185, 22);
			this.comboCarrier.TabIndex = 3;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(62, 46);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(42, 14);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Carrier:";
			// 
			// textTemplateName
			// 
			this.textTemplateName.Location = new System.Drawing.Point(108, 15);
			this.textTemplateName.MaxLength = 128;
			this.textTemplateName.Name = "textTemplateName";
			this.textTemplateName.Size = new System.Drawing.Size(405, 22);
			this.textTemplateName.TabIndex = 0;
			this.textTemplateName.Tag = "errorTemplateName";
			// 
			// labelTemplateName
			// 
			this.labelTemplateName.Location = new System.Drawing.Point(19, 19);
			this.labelTemplateName.Name = "labelTemplateName";
			this.labelTemplateName.Size = new System.Drawing.Size(86, 14);
			this.labelTemplateName.TabIndex = 0;
			this.labelTemplateName.Text = "Template name:";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.errorCommissions);
			this.ultraTabPageControl2.Controls.Add(this.errorProductTypes);
			this.ultraTabPageControl2.Controls.Add(this.errorActions);
			this.ultraTabPageControl2.Controls.Add(this.labelLineComm);
			this.ultraTabPageControl2.Controls.Add(this.labelCommissions);
			this.ultraTabPageControl2.Controls.Add(this.gridCommissions);
			this.ultraTabPageControl2.Controls.Add(this.gridProductTypes);
			this.ultraTabPageControl2.Controls.Add(this.comboProductTypes);
			this.ultraTabPageControl2.Controls.Add(this.labelLineProductType);
			this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl2.Controls.Add(this.optionProductTypes);
			this.ultraTabPageControl2.Controls.Add(this.gridActions);
			this.ultraTabPageControl2.Controls.Add(this.comboActions);
			this.ultraTabPageControl2.Controls.Add(this.labelActionLine);
			this.ultraTabPageControl2.Controls.Add(this.labelActions);
			this.ultraTabPageControl2.Controls.Add(this.optionAction);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(623, 429);
			// 
			// errorCommissions
			// 
			this.errorCommissions.Location = new System.Drawing.Point(12, 417);
			this.errorCommissions.Name = "errorCommissions";
			this.errorCommissions.Size = new System.Drawing.Size(593, 3);
			this.errorCommissions.TabIndex = 15;
			this.errorCommissions.Visible = false;
			// 
			// errorProductTypes
			// 
			this.errorProductTypes.Location = new System.Drawing.Point(103, 268);
			this.errorProductTypes.Name = "errorProductTypes";
			this.errorProductTypes.Size = new System.Drawing.Size(502, 3);
			this.errorProductTypes.TabIndex = 14;
			this.errorProductTypes.Visible = false;
			// 
			// errorActions
			// 
			this.errorActions.Location = new System.Drawing.Point(103, 158);
			this.errorActions.Name = "errorActions";
			this.errorActions.Size = new System.Drawing.Size(502, 3);
			this.errorActions.TabIndex = 13;
			this.errorActions.Visible = false;
			// 
			// labelLineComm
			// 
			this.labelLineComm.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLineComm.Location = new System.Drawing.Point(205, 281);
			this.labelLineComm.Name = "labelLineComm";
			this.labelLineComm.Size = new System.Drawing.Size(400, 2);
			this.labelLineComm.TabIndex = 12;
			// 
			// labelCommissions
			// 
			this.labelCommissions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelCommissions.Location = new System.Drawing.Point(12, 273);
			this.labelCommissions.Name = "labelCommissions";
			this.labelCommissions.Size = new System.Drawing.Size(190, 15);
			this.labelCommissions.TabIndex = 10;
			this.labelCommissions.Text = "Commissions && Deposit Mapping";
			// 
			// gridCommissions
			// 
			this.gridCommissions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.Header.Caption = "Commission Name";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			appearance1.TextHAlignAsString = "Center";
			ultraGridColumn3.CellAppearance = appearance1;
			ultraGridColumn3.Header.Caption = "Commission Amount";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.MaskInput = "";
			ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(169, 0);
			ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			appearance2.TextHAlignAsString = "Center";
			ultraGridColumn4.CellAppearance = appearance2;
			ultraGridColumn4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn4.Format = "";
			ultraGridColumn4.Header.Caption = "Filter Column";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.MaskInput = "";
			ultraGridColumn4.MaxLength = 3;
			ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(89, 0);
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn5.Header.Caption = "Filter Column Values";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
			ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridCommissions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridCommissions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridCommissions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.gridCommissions.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridCommissions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.gridCommissions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridCommissions.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.gridCommissions.DisplayLayout.MaxColScrollRegions = 1;
			this.gridCommissions.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridCommissions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridCommissions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridCommissions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridCommissions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridCommissions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridCommissions.Location = new System.Drawing.Point(12, 289);
			this.gridCommissions.Name = "gridCommissions";
			this.gridCommissions.Size = new System.Drawing.Size(593, 127);
			this.gridCommissions.TabIndex = 11;
			this.gridCommissions.Tag = "errorCommissions";
			this.gridCommissions.Text = "ultraGrid1";
			// 
			// gridProductTypes
			// 
			this.gridProductTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn7.Header.Caption = "Product Type";
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			appearance6.TextHAlignAsString = "Center";
			ultraGridColumn8.CellAppearance = appearance6;
			ultraGridColumn8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn8.Format = "";
			ultraGridColumn8.Header.Caption = "Source Column";
			ultraGridColumn8.Header.VisiblePosition = 2;
			ultraGridColumn8.MaskInput = "";
			ultraGridColumn8.MaxLength = 3;
			ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
			ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn9.Header.VisiblePosition = 3;
			ultraGridColumn9.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(221, 0);
			ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
			ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridProductTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.gridProductTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridProductTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.BorderColor = System.Drawing.SystemColors.Window;
			this.gridProductTypes.DisplayLayout.GroupByBox.Appearance = appearance7;
			appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridProductTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
			this.gridProductTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance9.BackColor2 = System.Drawing.SystemColors.Control;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridProductTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
			this.gridProductTypes.DisplayLayout.MaxColScrollRegions = 1;
			this.gridProductTypes.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridProductTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridProductTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridProductTypes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridProductTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridProductTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridProductTypes.Location = new System.Drawing.Point(102, 202);
			this.gridProductTypes.Name = "gridProductTypes";
			this.gridProductTypes.Size = new System.Drawing.Size(503, 65);
			this.gridProductTypes.TabIndex = 9;
			this.gridProductTypes.Tag = "errorProductTypes";
			this.gridProductTypes.Text = "ultraGrid1";
			// 
			// comboProductTypes
			// 
			this.comboProductTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboProductTypes.Enabled = false;
			this.comboProductTypes.Location = new System.Drawing.Point(102, 174);
			this.comboProductTypes.Name = "comboProductTypes";
			this.comboProductTypes.Size = new System.Drawing.Size(144, 22);
			this.comboProductTypes.TabIndex = 8;
			// 
			// labelLineProductType
			// 
			this.labelLineProductType.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLineProductType.Location = new System.Drawing.Point(99, 166);
			this.labelLineProductType.Name = "labelLineProductType";
			this.labelLineProductType.Size = new System.Drawing.Size(506, 2);
			this.labelLineProductType.TabIndex = 6;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraLabel3.Location = new System.Drawing.Point(12, 158);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(85, 15);
			this.ultraLabel3.TabIndex = 5;
			this.ultraLabel3.Text = "Product Types";
			// 
			// optionProductTypes
			// 
			this.optionProductTypes.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optionProductTypes.CheckedIndex = 1;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Single";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Multiple";
			this.optionProductTypes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.optionProductTypes.ItemSpacingVertical = 14;
			this.optionProductTypes.Location = new System.Drawing.Point(23, 170);
			this.optionProductTypes.Name = "optionProductTypes";
			this.optionProductTypes.Size = new System.Drawing.Size(73, 60);
			this.optionProductTypes.TabIndex = 7;
			this.optionProductTypes.Text = "Multiple";
			// 
			// gridActions
			// 
			this.gridActions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn10.Header.VisiblePosition = 0;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn11.Header.Caption = "Action Type";
			ultraGridColumn11.Header.VisiblePosition = 1;
			ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			appearance10.TextHAlignAsString = "Center";
			ultraGridColumn12.CellAppearance = appearance10;
			ultraGridColumn12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn12.Format = "";
			ultraGridColumn12.Header.Caption = "Source Column";
			ultraGridColumn12.Header.VisiblePosition = 2;
			ultraGridColumn12.MaskInput = "";
			ultraGridColumn12.MaxLength = 3;
			ultraGridColumn12.MinValue = "";
			ultraGridColumn12.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(93, 0);
			ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn13.Header.VisiblePosition = 3;
			ultraGridColumn13.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(221, 0);
			ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
			ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridActions.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.gridActions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridActions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.gridActions.DisplayLayout.GroupByBox.Appearance = appearance11;
			appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridActions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
			this.gridActions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance13.BackColor2 = System.Drawing.SystemColors.Control;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridActions.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
			this.gridActions.DisplayLayout.MaxColScrollRegions = 1;
			this.gridActions.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridActions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridActions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridActions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridActions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridActions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridActions.Location = new System.Drawing.Point(102, 50);
			this.gridActions.Name = "gridActions";
			this.gridActions.Size = new System.Drawing.Size(503, 107);
			this.gridActions.TabIndex = 4;
			this.gridActions.Tag = "errorActions";
			this.gridActions.Text = "ultraGrid1";
			// 
			// comboActions
			// 
			this.comboActions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboActions.Enabled = false;
			this.comboActions.Location = new System.Drawing.Point(102, 22);
			this.comboActions.Name = "comboActions";
			this.comboActions.Size = new System.Drawing.Size(144, 22);
			this.comboActions.TabIndex = 3;
			// 
			// labelActionLine
			// 
			this.labelActionLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelActionLine.Location = new System.Drawing.Point(59, 14);
			this.labelActionLine.Name = "labelActionLine";
			this.labelActionLine.Size = new System.Drawing.Size(546, 2);
			this.labelActionLine.TabIndex = 1;
			// 
			// labelActions
			// 
			this.labelActions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelActions.Location = new System.Drawing.Point(12, 6);
			this.labelActions.Name = "labelActions";
			this.labelActions.Size = new System.Drawing.Size(46, 15);
			this.labelActions.TabIndex = 0;
			this.labelActions.Text = "Actions";
			// 
			// optionAction
			// 
			this.optionAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optionAction.CheckedIndex = 1;
			valueListItem3.DataValue = 0;
			valueListItem3.DisplayText = "Single";
			valueListItem4.DataValue = 1;
			valueListItem4.DisplayText = "Multiple";
			this.optionAction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			this.optionAction.ItemSpacingVertical = 14;
			this.optionAction.Location = new System.Drawing.Point(23, 18);
			this.optionAction.Name = "optionAction";
			this.optionAction.Size = new System.Drawing.Size(73, 60);
			this.optionAction.TabIndex = 2;
			this.optionAction.Text = "Multiple";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.errorMaps);
			this.ultraTabPageControl3.Controls.Add(this.labelFormualExplanation);
			this.ultraTabPageControl3.Controls.Add(this.labelDiscrepanceLine);
			this.ultraTabPageControl3.Controls.Add(this.labelDiscrepancy);
			this.ultraTabPageControl3.Controls.Add(this.labelCriteriaLine);
			this.ultraTabPageControl3.Controls.Add(this.labelCriteria);
			this.ultraTabPageControl3.Controls.Add(this.checkOverwritePlan);
			this.ultraTabPageControl3.Controls.Add(this.checkOverwritePlanCode);
			this.ultraTabPageControl3.Controls.Add(this.comboFormula);
			this.ultraTabPageControl3.Controls.Add(this.labelMappingFieldsLine);
			this.ultraTabPageControl3.Controls.Add(this.labelMappingFields);
			this.ultraTabPageControl3.Controls.Add(this.gridMaps);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(623, 429);
			// 
			// errorMaps
			// 
			this.errorMaps.Location = new System.Drawing.Point(11, 416);
			this.errorMaps.Name = "errorMaps";
			this.errorMaps.Size = new System.Drawing.Size(222, 3);
			this.errorMaps.TabIndex = 15;
			this.errorMaps.Visible = false;
			// 
			// labelFormualExplanation
			// 
			this.labelFormualExplanation.Location = new System.Drawing.Point(240, 52);
			this.labelFormualExplanation.Name = "labelFormualExplanation";
			this.labelFormualExplanation.Size = new System.Drawing.Size(364, 49);
			this.labelFormualExplanation.TabIndex = 14;
			this.labelFormualExplanation.Text = "Criteria is how to selects records from the given Excel file. These criterias are predefined, you can not create you own one. If you need it ask  the support team, please.";
			// 
			// labelDiscrepanceLine
			// 
			this.labelDiscrepanceLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelDiscrepanceLine.Location = new System.Drawing.Point(318, 115);
			this.labelDiscrepanceLine.Name = "labelDiscrepanceLine";
			this.labelDiscrepanceLine.Size = new System.Drawing.Size(286, 2);
			this.labelDiscrepanceLine.TabIndex = 6;
			// 
			// labelDiscrepancy
			// 
			this.labelDiscrepancy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelDiscrepancy.Location = new System.Drawing.Point(239, 107);
			this.labelDiscrepancy.Name = "labelDiscrepancy";
			this.labelDiscrepancy.Size = new System.Drawing.Size(73, 15);
			this.labelDiscrepancy.TabIndex = 5;
			this.labelDiscrepancy.Text = "Discrepancy";
			// 
			// labelCriteriaLine
			// 
			this.labelCriteriaLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelCriteriaLine.Location = new System.Drawing.Point(293, 14);
			this.labelCriteriaLine.Name = "labelCriteriaLine";
			this.labelCriteriaLine.Size = new System.Drawing.Size(312, 2);
			this.labelCriteriaLine.TabIndex = 3;
			// 
			// labelCriteria
			// 
			this.labelCriteria.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelCriteria.Location = new System.Drawing.Point(240, 6);
			this.labelCriteria.Name = "labelCriteria";
			this.labelCriteria.Size = new System.Drawing.Size(47, 15);
			this.labelCriteria.TabIndex = 2;
			this.labelCriteria.Text = "Criteria";
			// 
			// checkOverwritePlan
			// 
			this.checkOverwritePlan.Location = new System.Drawing.Point(239, 151);
			this.checkOverwritePlan.Name = "checkOverwritePlan";
			this.checkOverwritePlan.Size = new System.Drawing.Size(167, 17);
			this.checkOverwritePlan.TabIndex = 8;
			this.checkOverwritePlan.Text = "Plan discrepancy overwrite ";
			// 
			// checkOverwritePlanCode
			// 
			this.checkOverwritePlanCode.Location = new System.Drawing.Point(239, 128);
			this.checkOverwritePlanCode.Name = "checkOverwritePlanCode";
			this.checkOverwritePlanCode.Size = new System.Drawing.Size(222, 17);
			this.checkOverwritePlanCode.TabIndex = 7;
			this.checkOverwritePlanCode.Text = "Plan code discrepancy overwrite ";
			// 
			// comboFormula
			// 
			this.comboFormula.DropDownListWidth = 500;
			this.comboFormula.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboFormula.Location = new System.Drawing.Point(240, 23);
			this.comboFormula.MaxDropDownItems = 12;
			this.comboFormula.Name = "comboFormula";
			this.comboFormula.ShowOverflowIndicator = true;
			this.comboFormula.Size = new System.Drawing.Size(365, 22);
			this.comboFormula.TabIndex = 4;
			// 
			// labelMappingFieldsLine
			// 
			this.labelMappingFieldsLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelMappingFieldsLine.Location = new System.Drawing.Point(103, 14);
			this.labelMappingFieldsLine.Name = "labelMappingFieldsLine";
			this.labelMappingFieldsLine.Size = new System.Drawing.Size(130, 2);
			this.labelMappingFieldsLine.TabIndex = 13;
			// 
			// labelMappingFields
			// 
			this.labelMappingFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelMappingFields.Location = new System.Drawing.Point(11, 6);
			this.labelMappingFields.Name = "labelMappingFields";
			this.labelMappingFields.Size = new System.Drawing.Size(90, 15);
			this.labelMappingFields.TabIndex = 0;
			this.labelMappingFields.Text = "Mapping Fields";
			// 
			// gridMaps
			// 
			this.gridMaps.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn14.Header.VisiblePosition = 0;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn15.Header.Caption = "Field Name";
			ultraGridColumn15.Header.VisiblePosition = 1;
			ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(128, 0);
			appearance14.TextHAlignAsString = "Center";
			ultraGridColumn16.CellAppearance = appearance14;
			ultraGridColumn16.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ultraGridColumn16.Format = "";
			ultraGridColumn16.Header.Caption = "Mapped";
			ultraGridColumn16.Header.VisiblePosition = 2;
			ultraGridColumn16.MaskInput = "";
			ultraGridColumn16.MaxLength = 3;
			ultraGridColumn16.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
			ultraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridMaps.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.gridMaps.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridMaps.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this.gridMaps.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMaps.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.gridMaps.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance17.BackColor2 = System.Drawing.SystemColors.Control;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMaps.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.gridMaps.DisplayLayout.MaxColScrollRegions = 1;
			this.gridMaps.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridMaps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridMaps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridMaps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridMaps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridMaps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridMaps.Location = new System.Drawing.Point(11, 22);
			this.gridMaps.Name = "gridMaps";
			this.gridMaps.Size = new System.Drawing.Size(222, 393);
			this.gridMaps.TabIndex = 1;
			this.gridMaps.Tag = "errorMaps";
			this.gridMaps.Text = "gridMaps";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.panelRules);
			this.ultraTabPageControl4.Controls.Add(this.errorStatusRules);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(623, 429);
			// 
			// panelRules
			// 
			this.panelRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panelRules.Controls.Add(this.gridPaymentRules);
			this.panelRules.Controls.Add(this._panelRules_Toolbars_Dock_Area_Left);
			this.panelRules.Controls.Add(this._panelRules_Toolbars_Dock_Area_Right);
			this.panelRules.Controls.Add(this._panelRules_Toolbars_Dock_Area_Top);
			this.panelRules.Controls.Add(this._panelRules_Toolbars_Dock_Area_Bottom);
			this.panelRules.Location = new System.Drawing.Point(11, 7);
			this.panelRules.Name = "panelRules";
			this.panelRules.Size = new System.Drawing.Size(594, 408);
			this.panelRules.TabIndex = 16;
			// 
			// gridPaymentRules
			// 
			this.toolbarsManagerRules.SetContextMenuUltra(this.gridPaymentRules, "Popup");
			this.gridPaymentRules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn17.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn17.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn17.Header.Caption = "Payment Types";
			ultraGridColumn17.Header.VisiblePosition = 0;
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn18.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn18.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn18.Header.Caption = "Action Type";
			ultraGridColumn18.Header.VisiblePosition = 1;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn19.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn19.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn19.Header.Caption = "Payment Status";
			ultraGridColumn19.Header.VisiblePosition = 2;
			ultraGridColumn19.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn19.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn20.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
			ultraGridColumn20.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn20.Header.Caption = "Payment State";
			ultraGridColumn20.Header.VisiblePosition = 3;
			ultraGridColumn20.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn21.Header.VisiblePosition = 4;
			ultraGridColumn21.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn21.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
			ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
			ultraGridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridPaymentRules.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.gridPaymentRules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridPaymentRules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.gridPaymentRules.DisplayLayout.GroupByBox.Appearance = appearance18;
			appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridPaymentRules.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
			this.gridPaymentRules.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance20.BackColor2 = System.Drawing.SystemColors.Control;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridPaymentRules.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
			this.gridPaymentRules.DisplayLayout.MaxColScrollRegions = 1;
			this.gridPaymentRules.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridPaymentRules.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			this.gridPaymentRules.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.gridPaymentRules.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridPaymentRules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.gridPaymentRules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridPaymentRules.DisplayLayout.Override.SpecialRowSeparator = Infragistics.Win.UltraWinGrid.SpecialRowSeparator.TemplateAddRow;
			this.gridPaymentRules.DisplayLayout.Override.SpecialRowSeparatorHeight = 3;
			valueList1.Key = "PaymentTypes";
			valueListItem5.DataValue = -1;
			valueListItem5.DisplayText = " ";
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5});
			valueList2.Key = "ActionTypes";
			valueListItem6.DataValue = -1;
			valueListItem6.DisplayText = " ";
			valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6});
			valueList3.Key = "PaymentStatuses";
			valueListItem7.DisplayText = " ";
			valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7});
			valueList4.Key = "PaymentStates";
			valueListItem8.DataValue = -1;
			valueListItem8.DisplayText = " ";
			valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8});
			this.gridPaymentRules.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4});
			this.gridPaymentRules.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridPaymentRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPaymentRules.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridPaymentRules.Location = new System.Drawing.Point(0, 25);
			this.gridPaymentRules.Name = "gridPaymentRules";
			this.gridPaymentRules.Size = new System.Drawing.Size(594, 383);
			this.gridPaymentRules.TabIndex = 12;
			this.gridPaymentRules.Tag = "errorStatusRules";
			this.gridPaymentRules.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
			// 
			// _panelRules_Toolbars_Dock_Area_Left
			// 
			this._panelRules_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelRules_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panelRules_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panelRules_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelRules_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._panelRules_Toolbars_Dock_Area_Left.Name = "_panelRules_Toolbars_Dock_Area_Left";
			this._panelRules_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 383);
			this._panelRules_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerRules;
			// 
			// toolbarsManagerRules
			// 
			this.toolbarsManagerRules.DesignerFlags = 1;
			this.toolbarsManagerRules.DockWithinContainer = this.panelRules;
			this.toolbarsManagerRules.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			ultraToolbar1.Text = "MainBar";
			this.toolbarsManagerRules.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool3.SharedPropsInternal.Caption = "Delete";
			buttonTool3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
			buttonTool3.SharedPropsInternal.ToolTipText = "Delete rule";
			appearance21.Image = resources.GetObject("appearance20.Image");
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
			buttonTool4.SharedPropsInternal.Caption = "Clear";
			buttonTool4.SharedPropsInternal.ToolTipText = "Clear all rules";
			popupMenuTool1.SharedPropsInternal.Caption = "Popup";
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
			this.toolbarsManagerRules.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            popupMenuTool1});
			this.toolbarsManagerRules.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerRules_ToolClick);
			// 
			// _panelRules_Toolbars_Dock_Area_Right
			// 
			this._panelRules_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelRules_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panelRules_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panelRules_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelRules_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(594, 25);
			this._panelRules_Toolbars_Dock_Area_Right.Name = "_panelRules_Toolbars_Dock_Area_Right";
			this._panelRules_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 383);
			this._panelRules_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerRules;
			// 
			// _panelRules_Toolbars_Dock_Area_Top
			// 
			this._panelRules_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelRules_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panelRules_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panelRules_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelRules_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panelRules_Toolbars_Dock_Area_Top.Name = "_panelRules_Toolbars_Dock_Area_Top";
			this._panelRules_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(594, 25);
			this._panelRules_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerRules;
			// 
			// _panelRules_Toolbars_Dock_Area_Bottom
			// 
			this._panelRules_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelRules_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panelRules_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panelRules_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelRules_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 408);
			this._panelRules_Toolbars_Dock_Area_Bottom.Name = "_panelRules_Toolbars_Dock_Area_Bottom";
			this._panelRules_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(594, 0);
			this._panelRules_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerRules;
			// 
			// errorStatusRules
			// 
			this.errorStatusRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.errorStatusRules.Location = new System.Drawing.Point(12, 416);
			this.errorStatusRules.Name = "errorStatusRules";
			this.errorStatusRules.Size = new System.Drawing.Size(591, 3);
			this.errorStatusRules.TabIndex = 15;
			this.errorStatusRules.Visible = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.buttonPrev);
			this.panelBottom.Controls.Add(this.buttonNext);
			this.panelBottom.Controls.Add(this.buttonOK);
			this.panelBottom.Controls.Add(this.buttonCancel);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 456);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(627, 37);
			this.panelBottom.TabIndex = 0;
			// 
			// buttonPrev
			// 
			this.buttonPrev.Enabled = false;
			this.buttonPrev.Location = new System.Drawing.Point(10, 6);
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(75, 23);
			this.buttonPrev.TabIndex = 2;
			this.buttonPrev.Text = "<< &Prev";
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(91, 6);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(75, 23);
			this.buttonNext.TabIndex = 3;
			this.buttonNext.Text = "&Next >>";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(459, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(540, 6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Cancel";
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.tabControl);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 2);
			this.panelFill.Name = "panelFill";
			this.panelFill.Size = new System.Drawing.Size(627, 454);
			this.panelFill.TabIndex = 1;
			// 
			// tabControl
			// 
			appearance22.FontData.Name = "Tahoma";
			this.tabControl.Appearance = appearance22;
			this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabControl.Controls.Add(this.ultraTabPageControl1);
			this.tabControl.Controls.Add(this.ultraTabPageControl2);
			this.tabControl.Controls.Add(this.ultraTabPageControl3);
			this.tabControl.Controls.Add(this.ultraTabPageControl4);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabControl.Size = new System.Drawing.Size(627, 454);
			this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage;
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPadding = new System.Drawing.Size(1, 2);
			ultraTab1.Key = "tabGeneral";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "&General && File Settings";
			ultraTab2.Key = "tabFields";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Field &Mapping";
			ultraTab3.Key = "tabMaching";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Matching && Criteria";
			ultraTab4.Key = "tabRules";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Payment Status &Rules";
			this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(623, 429);
			// 
			// TemplateEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(627, 493);
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MinimumSize = new System.Drawing.Size(635, 520);
			this.Name = "TemplateEditorForm";
			this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.Text = "TemplateEditorForm";
			this.Load += new System.EventHandler(this.TemplateEditorForm_Load);
			this.Shown += new System.EventHandler(this.TemplateEditorForm_Shown);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupFile)).EndInit();
			this.groupFile.ResumeLayout(false);
			this.groupFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericFirstRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textSheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCarrier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textTemplateName)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCommissions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProductTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProductTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionProductTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionAction)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkOverwritePlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkOverwritePlanCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboFormula)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMaps)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.panelRules.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPaymentRules)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerRules)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.panelFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		public System.Windows.Forms.Panel panelBottom;
		public System.Windows.Forms.Panel panelFill;
		public Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
		public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		public Infragistics.Win.Misc.UltraLabel labelTemplateName;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor textTemplateName;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor comboCarrier;
		public Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.Misc.UltraGroupBox groupFile;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor textSheet;
		public Infragistics.Win.Misc.UltraLabel labelSheetName;
		public Infragistics.Win.Misc.UltraLabel labelFirstRow;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor numericFirstRow;
		public Infragistics.Win.Misc.UltraLabel labelActionLine;
		public Infragistics.Win.Misc.UltraLabel labelActions;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet optionAction;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridActions;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor comboActions;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridProductTypes;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor comboProductTypes;
		public Infragistics.Win.Misc.UltraLabel labelLineProductType;
		public Infragistics.Win.Misc.UltraLabel ultraLabel3;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet optionProductTypes;
		public Infragistics.Win.Misc.UltraLabel labelLineComm;
		public Infragistics.Win.Misc.UltraLabel labelCommissions;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridCommissions;
		public Infragistics.Win.Misc.UltraLabel labelMappingFieldsLine;
		public Infragistics.Win.Misc.UltraLabel labelMappingFields;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridMaps;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridPaymentRules;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor comboFormula;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor checkOverwritePlanCode;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor checkOverwritePlan;
		public Infragistics.Win.Misc.UltraButton buttonCancel;
		public Infragistics.Win.Misc.UltraButton buttonPrev;
		public Infragistics.Win.Misc.UltraButton buttonNext;
		public Infragistics.Win.Misc.UltraButton buttonOK;
		public Infragistics.Win.Misc.UltraLabel labelCriteriaLine;
		public Infragistics.Win.Misc.UltraLabel labelCriteria;
		public Infragistics.Win.Misc.UltraLabel labelDiscrepanceLine;
		public Infragistics.Win.Misc.UltraLabel labelDiscrepancy;
		private Infragistics.Win.Misc.UltraLabel labelFormualExplanation;
		private ErrorLineControl errorTemplateName;
		private ErrorLineControl errorFirstRow;
		private ErrorLineControl errorSheet;
		private ErrorLineControl errorCommissions;
		private ErrorLineControl errorProductTypes;
		private ErrorLineControl errorActions;
		private ErrorLineControl errorMaps;
		private ErrorLineControl errorStatusRules;
		private System.Windows.Forms.Panel panelRules;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelRules_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerRules;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelRules_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelRules_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelRules_Toolbars_Dock_Area_Bottom;
	}
}
