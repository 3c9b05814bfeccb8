using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static ValnoLia.CRM.Contract.CRMFilters;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

namespace ValnoLia.Client.CRM
{
	partial class TemplateEditorFrameForm
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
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
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You should enter template name.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFromFile");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("TemplateCaption");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("TemplateName");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool6 = new Infragistics.Win.UltraWinToolbars.LabelTool("ValidationSign");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("TemplateCaption");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("TemplateName");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool7 = new Infragistics.Win.UltraWinToolbars.LabelTool("ValidationSign");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFromFile");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditorFrameForm));
			this.textEditorTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.buttonSave = new Infragistics.Win.Misc.UltraButton();
			this.buttonClose = new Infragistics.Win.Misc.UltraButton();
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolbarsManagerFrame = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.panelEditor = new System.Windows.Forms.Panel();
			this._FormBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.layoutPanelInitializing = new System.Windows.Forms.TableLayoutPanel();
			this.labelInitializing = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.toolTipValidation = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.textEditorTemplateName)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerFrame)).BeginInit();
			this.layoutPanelInitializing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditorTemplateName
			// 
			this.textEditorTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textEditorTemplateName.AutoSize = false;
			this.textEditorTemplateName.Location = new System.Drawing.Point(-10000, -10000);
			this.textEditorTemplateName.MaxLength = 200;
			this.textEditorTemplateName.Name = "textEditorTemplateName";
			this.textEditorTemplateName.Size = new System.Drawing.Size(566, 20);
			this.textEditorTemplateName.TabIndex = 0;
			ultraToolTipInfo1.ToolTipText = "You should enter template name.";
			this.toolTipValidation.SetUltraToolTip(this.textEditorTemplateName, ultraToolTipInfo1);
			this.textEditorTemplateName.TextChanged += new System.EventHandler(this.textEditorTemplateName_TextChanged);
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.labelLine);
			this.panelBottom.Controls.Add(this.buttonSave);
			this.panelBottom.Controls.Add(this.buttonClose);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 543);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(964, 31);
			this.panelBottom.TabIndex = 0;
			this.panelBottom.Visible = false;
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = DockStyle.Top;
			this.labelLine.Location = new System.Drawing.Point(0, 0);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(964, 2);
			this.labelLine.TabIndex = 2;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Location = new System.Drawing.Point(805, 4);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 0;
			this.buttonSave.Text = "&Save";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(886, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "&Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.textEditorTemplateName);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 24);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(964, 56);
			this.panelTop.TabIndex = 1;
			this.panelTop.Visible = false;
			// 
			// toolbarsManagerFrame
			// 
			this.toolbarsManagerFrame.DesignerFlags = 1;
			this.toolbarsManagerFrame.DockWithinContainer = this;
			this.toolbarsManagerFrame.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			appearance25.FontData.Name = "Tahoma";
			appearance25.FontData.SizeInPoints = 8F;
			ultraToolbar1.Settings.Appearance = appearance25;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			ultraToolbar1.ShowInToolbarList = false;
			ultraToolbar1.Text = "MainBar";
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			labelTool1.InstanceProps.IsFirstInGroup = true;
			controlContainerTool1.Control = this.textEditorTemplateName;
			controlContainerTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool1.InstanceProps.Width = 568;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool1,
            labelTool1,
            controlContainerTool1,
            labelTool6});
			this.toolbarsManagerFrame.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance3.FontData.Name = "Tahoma";
			appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
			labelTool2.SharedProps.AppearancesSmall.Appearance = appearance3;
			labelTool2.SharedProps.Caption = "Template Name";
			labelTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			labelTool2.SharedProps.ToolTipText = "Template name must be filled in.";
			controlContainerTool2.Control = this.textEditorTemplateName;
			controlContainerTool2.SharedProps.Width = 568;
			controlContainerTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			labelTool7.SharedProps.AppearancesSmall.Appearance = appearance4;
			labelTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			labelTool7.SharedProps.Visible = false;
			buttonTool3.SharedProps.Caption = "Save";
			buttonTool9.SharedProps.Caption = "Load From File";
			buttonTool9.SharedProps.ToolTipText = "Load a document from file";
			this.toolbarsManagerFrame.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            controlContainerTool2,
            labelTool7,
            buttonTool3,
            buttonTool9});
			((Infragistics.Win.UltraWinToolbars.IUltraComponent)(this.toolbarsManagerFrame)).Visible = false;
			this.toolbarsManagerFrame.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerFrame_ToolClick);
			// 
			// panelEditor
			// 
			this.panelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEditor.Location = new System.Drawing.Point(0, 24);
			this.panelEditor.Name = "panelEditor";
			this.panelEditor.Size = new System.Drawing.Size(964, 550);
			this.panelEditor.TabIndex = 2;
			// 
			// _FormBase_Toolbars_Dock_Area_Left
			// 
			this._FormBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._FormBase_Toolbars_Dock_Area_Left.Name = "_FormBase_Toolbars_Dock_Area_Left";
			this._FormBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 550);
			this._FormBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerFrame;
			// 
			// _FormBase_Toolbars_Dock_Area_Right
			// 
			this._FormBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(964, 24);
			this._FormBase_Toolbars_Dock_Area_Right.Name = "_FormBase_Toolbars_Dock_Area_Right";
			this._FormBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 550);
			this._FormBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerFrame;
			// 
			// _FormBase_Toolbars_Dock_Area_Top
			// 
			this._FormBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormBase_Toolbars_Dock_Area_Top.Name = "_FormBase_Toolbars_Dock_Area_Top";
			this._FormBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(964, 24);
			this._FormBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerFrame;
			// 
			// _FormBase_Toolbars_Dock_Area_Bottom
			// 
			this._FormBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 574);
			this._FormBase_Toolbars_Dock_Area_Bottom.Name = "_FormBase_Toolbars_Dock_Area_Bottom";
			this._FormBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(964, 0);
			this._FormBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerFrame;
			// 
			// layoutPanelInitializing
			// 
			this.layoutPanelInitializing.ColumnCount = 3;
			this.layoutPanelInitializing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.layoutPanelInitializing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.layoutPanelInitializing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.layoutPanelInitializing.Controls.Add(this.labelInitializing, 1, 1);
			this.layoutPanelInitializing.Controls.Add(this.pictureBox, 0, 1);
			this.layoutPanelInitializing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutPanelInitializing.Location = new System.Drawing.Point(0, 24);
			this.layoutPanelInitializing.Name = "layoutPanelInitializing";
			this.layoutPanelInitializing.RowCount = 3;
			this.layoutPanelInitializing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.layoutPanelInitializing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.layoutPanelInitializing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.layoutPanelInitializing.Size = new System.Drawing.Size(964, 550);
			this.layoutPanelInitializing.TabIndex = 7;
			// 
			// labelInitializing
			// 
			appearance13.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelInitializing.Appearance = appearance13;
			this.labelInitializing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelInitializing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelInitializing.Location = new System.Drawing.Point(478, 264);
			this.labelInitializing.Name = "labelInitializing";
			this.labelInitializing.Size = new System.Drawing.Size(94, 21);
			this.labelInitializing.TabIndex = 0;
			this.labelInitializing.Text = "Initializing ...";
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(450, 264);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(22, 21);
			this.pictureBox.TabIndex = 1;
			this.pictureBox.TabStop = false;
			// 
			// toolTipValidation
			// 
			this.toolTipValidation.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// TemplateEditorFrameForm
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(964, 574);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.layoutPanelInitializing);
			this.Controls.Add(this.panelEditor);
			this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Bottom);
			this.MinimumSize = new System.Drawing.Size(400, 400);
			this.Name = "TemplateEditorFrameForm";
			this.Text = "Initializing ...";
			this.Shown += new System.EventHandler(this.TemplateEditorFrameForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TemplateEditorFrameForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemplateEditorFrameForm_FormClosing);
			this.Load += new System.EventHandler(this.TemplateEditorFrameForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.textEditorTemplateName)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerFrame)).EndInit();
			this.layoutPanelInitializing.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
