using System;
using System.ComponentModel;

namespace ValnoLia.Client.CRM.TemplateEditor
{
	internal partial class MicrosoftWordEditorControl
	{
		#region Private Fields

		// Required designer variable.
		private IContainer components = null;

		private TemplateFieldsToolbarControl toolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom;
		private AxSHDocVw.AxWebBrowser webBrowser;

		#endregion

		#region dispose

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FieldBar");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertFromFile");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DebugScreen");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MicrosoftWordEditorControl));
			this.toolbarsManager = new TemplateFieldsToolbarControl();
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.webBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			appearance1.FontData.Name = "Tahoma";
			appearance1.FontData.SizeInPoints = 8F;
			ultraToolbar1.Settings.ToolAppearance = appearance1;
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar1.Text = "FieldBar";
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
				ultraToolbar1});
			appearance2.FontData.Name = "Tahoma";
			appearance2.FontData.SizeInPoints = 8F;
			this.toolbarsManager.ToolbarSettings.Appearance = appearance2;
			this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool1.SharedProps.Caption = "&Load From File";
			buttonTool1.SharedProps.ToolTipText = "Insert text from file.";
			buttonTool2.SharedProps.Caption = "DebugScreen";
			buttonTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF12;
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool1,
				buttonTool2});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _TemplateEditorControlBase_Toolbars_Dock_Area_Left
			// 
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Left";
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 319);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _TemplateEditorControlBase_Toolbars_Dock_Area_Right
			// 
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(511, 24);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Right";
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 319);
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
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(511, 24);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _TemplateEditorControlBase_Toolbars_Dock_Area_Bottom
			// 
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 343);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Name = "_TemplateEditorControlBase_Toolbars_Dock_Area_Bottom";
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(511, 0);
			this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Enabled = true;
			this.webBrowser.Location = new System.Drawing.Point(0, 24);
			this.webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowser.OcxState")));
			this.webBrowser.Size = new System.Drawing.Size(511, 319);
			this.webBrowser.TabIndex = 4;
			this.webBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.webBrowser_NavigateComplete2);
			// 
			// MicrosoftWordEditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._TemplateEditorControlBase_Toolbars_Dock_Area_Bottom);
			this.Name = "MicrosoftWordEditorControl";
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
