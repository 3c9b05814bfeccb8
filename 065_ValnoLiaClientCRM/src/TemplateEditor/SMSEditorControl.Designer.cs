namespace ValnoLia.Client.CRM.TemplateEditor
{
    partial class SMSEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom;
        private TemplateFieldsToolbarControl toolbarsManager;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.RichTextBox textBoxEditor;
        private ValnoLia.Client.CRM.TemplateEditor.Editors.SMS.SMSPreviewControl previewControl;
        private Infragistics.Win.Misc.UltraLabel labelIndent;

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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolsBar");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.LabelTool ToolbarsToolStripLabelCharacters = new Infragistics.Win.UltraWinToolbars.LabelTool("Characters");
            Infragistics.Win.UltraWinToolbars.UltraToolbar FieldCommandsToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FieldBar");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCut1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCopy1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonPaste1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonUndo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonRedo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSEditorControl));
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonSave1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonPrint1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ToolbarPopupMenuSimpleEditor = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCut2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonCopy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonPaste2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool ToolbarsToolStripButtonSelectAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.LabelTool ToolbarsToolStripLabelCharacters1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Characters");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textBoxEditor = new System.Windows.Forms.RichTextBox();
            this.labelIndent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.previewControl = new ValnoLia.Client.CRM.TemplateEditor.Editors.SMS.SMSPreviewControl();
            this.toolbarsManager = new ValnoLia.Client.CRM.TemplateEditor.TemplateFieldsToolbarControl();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.textBoxEditor);
            this.ultraTabPageControl1.Controls.Add(this.labelIndent);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(618, 358);
            // 
            // textBoxEditor
            // 
            this.textBoxEditor.AcceptsTab = true;
            this.textBoxEditor.AutoWordSelection = true;
            this.textBoxEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolbarsManager.SetContextMenuUltra(this.textBoxEditor, "Popup");
            this.textBoxEditor.DetectUrls = false;
            this.textBoxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxEditor.HideSelection = false;
            this.textBoxEditor.Location = new System.Drawing.Point(31, 0);
            this.textBoxEditor.Name = "textBoxEditor";
            this.textBoxEditor.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.textBoxEditor.Size = new System.Drawing.Size(587, 358);
            this.textBoxEditor.TabIndex = 0;
            this.textBoxEditor.Text = "text";
            // 
            // labelIndent
            // 
            this.labelIndent.BackColor = System.Drawing.SystemColors.Window;
            this.labelIndent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelIndent.Location = new System.Drawing.Point(0, 0);
            this.labelIndent.Name = "labelIndent";
            this.labelIndent.Size = new System.Drawing.Size(31, 358);
            this.labelIndent.TabIndex = 1;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.previewControl);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(618, 358);
            // 
            // previewControl
            // 
            this.previewControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl.Location = new System.Drawing.Point(0, 0);
            this.previewControl.Name = "previewControl";
            this.previewControl.Padding = new System.Windows.Forms.Padding(21);
            this.previewControl.Size = new System.Drawing.Size(618, 358);
            this.previewControl.TabIndex = 0;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 8.25F;
            ultraToolbar1.Settings.Appearance = appearance1;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            ultraToolbar1.Text = "ToolsBar";
            ToolbarsToolStripButtonCut.InstanceProps.IsFirstInGroup = true;
            ToolbarsToolStripButtonDelete.InstanceProps.IsFirstInGroup = true;
            ToolbarsToolStripButtonUndo.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ToolbarsToolStripButtonSave,
            ToolbarsToolStripButtonPrint,
            ToolbarsToolStripButtonCut,
            ToolbarsToolStripButtonCopy,
            ToolbarsToolStripButtonPaste,
            ToolbarsToolStripButtonDelete,
            ToolbarsToolStripButtonUndo,
            ToolbarsToolStripButtonRedo,
            ToolbarsToolStripLabelCharacters});
            FieldCommandsToolbar.DockedColumn = 0;
            FieldCommandsToolbar.DockedRow = 1;
            appearance3.FontData.Name = "Tahoma";
            appearance3.FontData.SizeInPoints = 8.25F;
            FieldCommandsToolbar.Settings.Appearance = appearance3;
            FieldCommandsToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            FieldCommandsToolbar.Text = "FieldBar";
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            FieldCommandsToolbar});
            ToolbarsToolStripButtonCut1.SharedProps.Caption = "Cut";
            ToolbarsToolStripButtonCopy1.SharedProps.Caption = "Copy";
            ToolbarsToolStripButtonPaste1.SharedProps.Caption = "Paste";
            ToolbarsToolStripButtonUndo1.SharedProps.Caption = "Undo";
            ToolbarsToolStripButtonRedo1.SharedProps.Caption = "Redo";
            appearance2.Image = ((object)(resources.GetObject("appearance3.Image")));
            ToolbarsToolStripButtonSelectAll.SharedProps.AppearancesSmall.Appearance = appearance2;
            ToolbarsToolStripButtonSelectAll.SharedProps.Caption = "Select All";
            ToolbarsToolStripButtonDelete1.SharedProps.Caption = "Delete";
            ToolbarsToolStripButtonSave1.SharedProps.Caption = "Save";
            ToolbarsToolStripButtonPrint1.SharedProps.Caption = "Print";
            ToolbarPopupMenuSimpleEditor.SharedProps.Caption = "Popup";
            ToolbarsToolStripButtonSelectAll1.InstanceProps.IsFirstInGroup = true;
            ToolbarPopupMenuSimpleEditor.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ToolbarsToolStripButtonCut2,
            ToolbarsToolStripButtonCopy2,
            ToolbarsToolStripButtonPaste2,
            ToolbarsToolStripButtonDelete2,
            ToolbarsToolStripButtonSelectAll1});
            appearance4.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
            ToolbarsToolStripLabelCharacters1.SharedProps.AppearancesSmall.Appearance = appearance4;
            ToolbarsToolStripLabelCharacters1.SharedProps.Caption = "Characters";
            ToolbarsToolStripLabelCharacters1.SharedProps.MinWidth = 150;
            ToolbarsToolStripLabelCharacters1.SharedProps.Width = 150;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ToolbarsToolStripButtonCut1,
            ToolbarsToolStripButtonCopy1,
            ToolbarsToolStripButtonPaste1,
            ToolbarsToolStripButtonUndo1,
            ToolbarsToolStripButtonRedo1,
            ToolbarsToolStripButtonSelectAll,
            ToolbarsToolStripButtonDelete1,
            ToolbarsToolStripButtonSave1,
            ToolbarsToolStripButtonPrint1,
            ToolbarPopupMenuSimpleEditor,
            ToolbarsToolStripLabelCharacters1});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Left
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Left";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 379);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Right
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(620, 48);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Right";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 379);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Top
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Top";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(620, 48);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 427);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Bottom";
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(620, 0);
            this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(620, 379);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Excel;
            this.tabControl.TabIndex = 4;
            this.tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "Editor";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Editor";
            ultraTab2.Key = "Preview";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Preview";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControl.TabStop = false;
            this.tabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabControl_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(618, 358);
            // 
            // SMSEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom);
            this.Name = "SMSEditorControl";
            this.Size = new System.Drawing.Size(620, 427);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
