namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML
{
    partial class InsertEditTableForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.labelRows = new Infragistics.Win.Misc.UltraLabel();
            this.numericEditorRows = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupboxTable = new Infragistics.Win.Misc.UltraGroupBox();
            this.layoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.textEditorCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.panelWidth = new System.Windows.Forms.Panel();
            this.numericEditorWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelWidth = new Infragistics.Win.Misc.UltraLabel();
            this.optionSetPercentAbsolute = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panelColsRows = new System.Windows.Forms.Panel();
            this.numericEditorCols = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelCols = new Infragistics.Win.Misc.UltraLabel();
            this.groupboxLayout = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelBorderColor = new Infragistics.Win.Misc.UltraLabel();
            this.colorPickerBorderColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.labelSpacing = new Infragistics.Win.Misc.UltraLabel();
            this.numericEditorSpacing = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelPadding = new Infragistics.Win.Misc.UltraLabel();
            this.numericEditorPadding = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelBorder = new Infragistics.Win.Misc.UltraLabel();
            this.numericEditorBorder = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.comboEditorAlignment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelAlignment = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxBackground = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelBackColor = new Infragistics.Win.Misc.UltraLabel();
            this.colorPickerBack = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.textEditorImageURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelImage = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.panelEditComments = new System.Windows.Forms.Panel();
            this.labelComments = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxTable)).BeginInit();
            this.groupboxTable.SuspendLayout();
            this.layoutPanelGeneral.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCaption)).BeginInit();
            this.panelWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetPercentAbsolute)).BeginInit();
            this.panelColsRows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxLayout)).BeginInit();
            this.groupboxLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerBorderColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackground)).BeginInit();
            this.groupBoxBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorImageURL)).BeginInit();
            this.panelEditComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRows
            // 
            this.labelRows.Location = new System.Drawing.Point(197, 4);
            this.labelRows.Name = "labelRows";
            this.labelRows.Size = new System.Drawing.Size(87, 14);
            this.labelRows.TabIndex = 2;
            this.labelRows.Text = "Number of &rows:";
            // 
            // numericEditorRows
            // 
            this.numericEditorRows.Location = new System.Drawing.Point(290, 0);
            this.numericEditorRows.MaxValue = 100;
            this.numericEditorRows.MinValue = 1;
            this.numericEditorRows.Name = "numericEditorRows";
            this.numericEditorRows.PromptChar = ' ';
            this.numericEditorRows.Size = new System.Drawing.Size(77, 21);
            this.numericEditorRows.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorRows.TabIndex = 3;
            this.numericEditorRows.Value = 2;
            // 
            // groupboxTable
            // 
            this.groupboxTable.Controls.Add(this.layoutPanelGeneral);
            this.groupboxTable.Location = new System.Drawing.Point(12, 12);
            this.groupboxTable.Name = "groupboxTable";
            this.groupboxTable.Size = new System.Drawing.Size(414, 125);
            this.groupboxTable.SupportThemes = false;
            this.groupboxTable.TabIndex = 0;
            this.groupboxTable.Text = "General";
            // 
            // layoutPanelGeneral
            // 
            this.layoutPanelGeneral.ColumnCount = 1;
            this.layoutPanelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanelGeneral.Controls.Add(this.panelEditComments, 0, 3);
            this.layoutPanelGeneral.Controls.Add(this.panelCaption, 0, 2);
            this.layoutPanelGeneral.Controls.Add(this.panelWidth, 0, 1);
            this.layoutPanelGeneral.Controls.Add(this.panelColsRows, 0, 0);
            this.layoutPanelGeneral.Location = new System.Drawing.Point(16, 25);
            this.layoutPanelGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.layoutPanelGeneral.Name = "layoutPanelGeneral";
            this.layoutPanelGeneral.RowCount = 4;
            this.layoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.layoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.layoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.layoutPanelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanelGeneral.Size = new System.Drawing.Size(388, 85);
            this.layoutPanelGeneral.TabIndex = 5;
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.textEditorCaption);
            this.panelCaption.Controls.Add(this.labelCaption);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCaption.Location = new System.Drawing.Point(0, 56);
            this.panelCaption.Margin = new System.Windows.Forms.Padding(0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(388, 28);
            this.panelCaption.TabIndex = 9;
            // 
            // textEditorCaption
            // 
            this.textEditorCaption.Location = new System.Drawing.Point(55, 0);
            this.textEditorCaption.Name = "textEditorCaption";
            this.textEditorCaption.Size = new System.Drawing.Size(333, 21);
            this.textEditorCaption.TabIndex = 1;
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(3, 3);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(46, 14);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "&Caption:";
            // 
            // panelWidth
            // 
            this.panelWidth.Controls.Add(this.numericEditorWidth);
            this.panelWidth.Controls.Add(this.labelWidth);
            this.panelWidth.Controls.Add(this.optionSetPercentAbsolute);
            this.panelWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWidth.Location = new System.Drawing.Point(0, 28);
            this.panelWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panelWidth.Name = "panelWidth";
            this.panelWidth.Size = new System.Drawing.Size(388, 28);
            this.panelWidth.TabIndex = 9;
            // 
            // numericEditorWidth
            // 
            this.numericEditorWidth.Location = new System.Drawing.Point(55, 0);
            this.numericEditorWidth.MaxValue = 10000;
            this.numericEditorWidth.MinValue = 0;
            this.numericEditorWidth.Name = "numericEditorWidth";
            this.numericEditorWidth.Nullable = true;
            this.numericEditorWidth.PromptChar = ' ';
            this.numericEditorWidth.Size = new System.Drawing.Size(77, 21);
            this.numericEditorWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorWidth.TabIndex = 1;
            this.numericEditorWidth.Value = 50;
            // 
            // labelWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(3, 5);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(36, 14);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Text = "&Width:";
            // 
            // optionSetPercentAbsolute
            // 
            this.optionSetPercentAbsolute.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optionSetPercentAbsolute.CheckedIndex = 0;
            this.optionSetPercentAbsolute.ItemAppearance = appearance1;
            valueListItem1.DataValue = "%";
            valueListItem1.DisplayText = "Percent";
            valueListItem2.DataValue = ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignNoTemplatesFiltersFoundSubtitle;
            valueListItem2.DisplayText = "Pixels";
            this.optionSetPercentAbsolute.Items.Add(valueListItem1);
            this.optionSetPercentAbsolute.Items.Add(valueListItem2);
            this.optionSetPercentAbsolute.Location = new System.Drawing.Point(138, 3);
            this.optionSetPercentAbsolute.Name = "optionSetPercentAbsolute";
            this.optionSetPercentAbsolute.Size = new System.Drawing.Size(118, 17);
            this.optionSetPercentAbsolute.TabIndex = 2;
            this.optionSetPercentAbsolute.Text = "Percent";
            // 
            // panelColsRows
            // 
            this.panelColsRows.Controls.Add(this.labelRows);
            this.panelColsRows.Controls.Add(this.numericEditorRows);
            this.panelColsRows.Controls.Add(this.numericEditorCols);
            this.panelColsRows.Controls.Add(this.labelCols);
            this.panelColsRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColsRows.Location = new System.Drawing.Point(0, 0);
            this.panelColsRows.Margin = new System.Windows.Forms.Padding(0);
            this.panelColsRows.Name = "panelColsRows";
            this.panelColsRows.Size = new System.Drawing.Size(388, 28);
            this.panelColsRows.TabIndex = 4;
            // 
            // numericEditorCols
            // 
            this.numericEditorCols.Location = new System.Drawing.Point(108, 0);
            this.numericEditorCols.MaxValue = 100;
            this.numericEditorCols.MinValue = 1;
            this.numericEditorCols.Name = "numericEditorCols";
            this.numericEditorCols.PromptChar = ' ';
            this.numericEditorCols.Size = new System.Drawing.Size(77, 21);
            this.numericEditorCols.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorCols.TabIndex = 1;
            this.numericEditorCols.Value = 2;
            // 
            // labelCols
            // 
            this.labelCols.Location = new System.Drawing.Point(3, 4);
            this.labelCols.Name = "labelCols";
            this.labelCols.Size = new System.Drawing.Size(105, 14);
            this.labelCols.TabIndex = 0;
            this.labelCols.Text = "Number of c&olumns:";
            // 
            // groupboxLayout
            // 
            this.groupboxLayout.Controls.Add(this.labelBorderColor);
            this.groupboxLayout.Controls.Add(this.colorPickerBorderColor);
            this.groupboxLayout.Controls.Add(this.labelSpacing);
            this.groupboxLayout.Controls.Add(this.numericEditorSpacing);
            this.groupboxLayout.Controls.Add(this.labelPadding);
            this.groupboxLayout.Controls.Add(this.numericEditorPadding);
            this.groupboxLayout.Controls.Add(this.labelBorder);
            this.groupboxLayout.Controls.Add(this.numericEditorBorder);
            this.groupboxLayout.Controls.Add(this.comboEditorAlignment);
            this.groupboxLayout.Controls.Add(this.labelAlignment);
            this.groupboxLayout.Location = new System.Drawing.Point(13, 143);
            this.groupboxLayout.Name = "groupboxLayout";
            this.groupboxLayout.Size = new System.Drawing.Size(200, 211);
            this.groupboxLayout.SupportThemes = false;
            this.groupboxLayout.TabIndex = 1;
            this.groupboxLayout.Text = "Layout";
            // 
            // labelBorderColor
            // 
            this.labelBorderColor.Location = new System.Drawing.Point(15, 157);
            this.labelBorderColor.Name = "labelBorderColor";
            this.labelBorderColor.Size = new System.Drawing.Size(69, 14);
            this.labelBorderColor.TabIndex = 8;
            this.labelBorderColor.Text = "Border co&lor:";
            // 
            // colorPickerBorderColor
            // 
            this.colorPickerBorderColor.Color = System.Drawing.SystemColors.Control;
            this.colorPickerBorderColor.DefaultColor = System.Drawing.Color.Empty;
            this.colorPickerBorderColor.Location = new System.Drawing.Point(15, 177);
            this.colorPickerBorderColor.Name = "colorPickerBorderColor";
            this.colorPickerBorderColor.Size = new System.Drawing.Size(169, 21);
            this.colorPickerBorderColor.TabIndex = 9;
            this.colorPickerBorderColor.Text = "Control";
            // 
            // labelSpacing
            // 
            this.labelSpacing.Location = new System.Drawing.Point(15, 129);
            this.labelSpacing.Name = "labelSpacing";
            this.labelSpacing.Size = new System.Drawing.Size(69, 14);
            this.labelSpacing.TabIndex = 6;
            this.labelSpacing.Text = "Cell &spacing:";
            // 
            // numericEditorSpacing
            // 
            this.numericEditorSpacing.Location = new System.Drawing.Point(107, 125);
            this.numericEditorSpacing.MaxValue = 100;
            this.numericEditorSpacing.MinValue = 0;
            this.numericEditorSpacing.Name = "numericEditorSpacing";
            this.numericEditorSpacing.Nullable = true;
            this.numericEditorSpacing.PromptChar = ' ';
            this.numericEditorSpacing.Size = new System.Drawing.Size(77, 21);
            this.numericEditorSpacing.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorSpacing.TabIndex = 7;
            this.numericEditorSpacing.Value = null;
            // 
            // labelPadding
            // 
            this.labelPadding.Location = new System.Drawing.Point(15, 102);
            this.labelPadding.Name = "labelPadding";
            this.labelPadding.Size = new System.Drawing.Size(70, 14);
            this.labelPadding.TabIndex = 4;
            this.labelPadding.Text = "Cell &padding:";
            // 
            // numericEditorPadding
            // 
            this.numericEditorPadding.Location = new System.Drawing.Point(107, 98);
            this.numericEditorPadding.MaxValue = 100;
            this.numericEditorPadding.MinValue = 0;
            this.numericEditorPadding.Name = "numericEditorPadding";
            this.numericEditorPadding.Nullable = true;
            this.numericEditorPadding.PromptChar = ' ';
            this.numericEditorPadding.Size = new System.Drawing.Size(77, 21);
            this.numericEditorPadding.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorPadding.TabIndex = 5;
            this.numericEditorPadding.Value = null;
            // 
            // labelBorder
            // 
            this.labelBorder.Location = new System.Drawing.Point(15, 75);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(65, 14);
            this.labelBorder.TabIndex = 2;
            this.labelBorder.Text = "&Border size:";
            // 
            // numericEditorBorder
            // 
            this.numericEditorBorder.Location = new System.Drawing.Point(107, 71);
            this.numericEditorBorder.MaxValue = 100;
            this.numericEditorBorder.MinValue = 0;
            this.numericEditorBorder.Name = "numericEditorBorder";
            this.numericEditorBorder.Nullable = true;
            this.numericEditorBorder.PromptChar = ' ';
            this.numericEditorBorder.Size = new System.Drawing.Size(77, 21);
            this.numericEditorBorder.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorBorder.TabIndex = 3;
            this.numericEditorBorder.Value = 1;
            // 
            // comboEditorAlignment
            // 
            this.comboEditorAlignment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem3.DataValue = "left";
            valueListItem4.DataValue = "center";
            valueListItem5.DataValue = "right";
            this.comboEditorAlignment.Items.Add(valueListItem3);
            this.comboEditorAlignment.Items.Add(valueListItem4);
            this.comboEditorAlignment.Items.Add(valueListItem5);
            this.comboEditorAlignment.Location = new System.Drawing.Point(15, 44);
            this.comboEditorAlignment.Name = "comboEditorAlignment";
            this.comboEditorAlignment.Size = new System.Drawing.Size(169, 21);
            this.comboEditorAlignment.TabIndex = 1;
            // 
            // labelAlignment
            // 
            this.labelAlignment.Location = new System.Drawing.Point(15, 24);
            this.labelAlignment.Name = "labelAlignment";
            this.labelAlignment.Size = new System.Drawing.Size(58, 14);
            this.labelAlignment.TabIndex = 0;
            this.labelAlignment.Text = "&Alignment:";
            // 
            // groupBoxBackground
            // 
            this.groupBoxBackground.Controls.Add(this.labelBackColor);
            this.groupBoxBackground.Controls.Add(this.colorPickerBack);
            this.groupBoxBackground.Controls.Add(this.textEditorImageURL);
            this.groupBoxBackground.Controls.Add(this.labelImage);
            this.groupBoxBackground.Location = new System.Drawing.Point(226, 143);
            this.groupBoxBackground.Name = "groupBoxBackground";
            this.groupBoxBackground.Size = new System.Drawing.Size(200, 211);
            this.groupBoxBackground.SupportThemes = false;
            this.groupBoxBackground.TabIndex = 2;
            this.groupBoxBackground.Text = "Background";
            // 
            // labelBackColor
            // 
            this.labelBackColor.Location = new System.Drawing.Point(12, 78);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(95, 14);
            this.labelBackColor.TabIndex = 2;
            this.labelBackColor.Text = "Back&ground color:";
            // 
            // colorPickerBack
            // 
            this.colorPickerBack.Color = System.Drawing.SystemColors.Control;
            this.colorPickerBack.DefaultColor = System.Drawing.Color.Empty;
            this.colorPickerBack.Location = new System.Drawing.Point(12, 98);
            this.colorPickerBack.Name = "colorPickerBack";
            this.colorPickerBack.Size = new System.Drawing.Size(169, 21);
            this.colorPickerBack.TabIndex = 3;
            this.colorPickerBack.Text = "Control";
            // 
            // textEditorImageURL
            // 
            this.textEditorImageURL.Location = new System.Drawing.Point(12, 43);
            this.textEditorImageURL.Name = "textEditorImageURL";
            this.textEditorImageURL.Size = new System.Drawing.Size(178, 21);
            this.textEditorImageURL.TabIndex = 1;
            // 
            // labelImage
            // 
            this.labelImage.Location = new System.Drawing.Point(12, 23);
            this.labelImage.Name = "labelImage";
            this.labelImage.Size = new System.Drawing.Size(39, 14);
            this.labelImage.TabIndex = 0;
            this.labelImage.Text = "&Image:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(351, 366);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(270, 366);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelEditComments
            // 
            this.panelEditComments.Controls.Add(this.labelComments);
            this.panelEditComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditComments.Location = new System.Drawing.Point(3, 87);
            this.panelEditComments.Name = "panelEditComments";
            this.panelEditComments.Size = new System.Drawing.Size(382, 100);
            this.panelEditComments.TabIndex = 4;
            // 
            // labelComments
            // 
            this.labelComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelComments.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelComments.Location = new System.Drawing.Point(0, 0);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(382, 100);
            this.labelComments.TabIndex = 0;
            this.labelComments.Text = "You can not edit number of cols and rows here; use context menu or menu Edit to add, delete, split rows and cells, or use HTML source editing (see tab Source on the bottom of the editor).";
            // 
            // InsertEditTableForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(439, 394);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxBackground);
            this.Controls.Add(this.groupboxLayout);
            this.Controls.Add(this.groupboxTable);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(455, 430);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 430);
            this.Name = "InsertEditTableForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Table";
            this.Load += new System.EventHandler(this.InsertTableForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxTable)).EndInit();
            this.groupboxTable.ResumeLayout(false);
            this.layoutPanelGeneral.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCaption)).EndInit();
            this.panelWidth.ResumeLayout(false);
            this.panelWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetPercentAbsolute)).EndInit();
            this.panelColsRows.ResumeLayout(false);
            this.panelColsRows.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxLayout)).EndInit();
            this.groupboxLayout.ResumeLayout(false);
            this.groupboxLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerBorderColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackground)).EndInit();
            this.groupBoxBackground.ResumeLayout(false);
            this.groupBoxBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickerBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorImageURL)).EndInit();
            this.panelEditComments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel labelRows;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorRows;
        private Infragistics.Win.Misc.UltraGroupBox groupboxTable;
        private Infragistics.Win.Misc.UltraLabel labelCols;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorCols;
        private Infragistics.Win.Misc.UltraLabel labelWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorWidth;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetPercentAbsolute;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorCaption;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.Misc.UltraGroupBox groupboxLayout;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorAlignment;
        private Infragistics.Win.Misc.UltraLabel labelAlignment;
        private Infragistics.Win.Misc.UltraLabel labelBorder;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorBorder;
        private Infragistics.Win.Misc.UltraLabel labelSpacing;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorSpacing;
        private Infragistics.Win.Misc.UltraLabel labelPadding;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorPadding;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerBorderColor;
        private Infragistics.Win.Misc.UltraLabel labelBorderColor;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxBackground;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorImageURL;
        private Infragistics.Win.Misc.UltraLabel labelImage;
        private Infragistics.Win.Misc.UltraLabel labelBackColor;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerBack;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.Misc.UltraButton buttonOK;
        private System.Windows.Forms.TableLayoutPanel layoutPanelGeneral;
        private System.Windows.Forms.Panel panelWidth;
        private System.Windows.Forms.Panel panelColsRows;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Panel panelEditComments;
        private Infragistics.Win.Misc.UltraLabel labelComments;
    }
}
