/*
 * Shows an ErrorsCollectionBase as a dialog with a read-only grid, an Export toolbar button that
 * writes the grid to an .xls file through ExcelHelper, and a Close button. The collection given to
 * the constructor is bound to the grid on Load, and then the first row, if any, is selected and
 * activated. The grid's Row, Title and Msg columns match ErrorInfo's properties and are captioned
 * Row #, Error Type and Error Description.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using WirelessClient;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Coordinator;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValnoLia.Client.QBIntegration
{
	internal class ErrorListForm : WirelessClient.WirelessBaseForm
	{
		ErrorsCollectionBase _errors;
		private ErrorInfo _selectederror;
		internal UltraGrid gridErrors;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton buttonClose;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsManager toolbarsManager;

		private void ErrorListForm_Load(object sender, EventArgs e)
		{
			gridErrors.DataSource = _errors;
			gridErrors.Focus();
			// This check keeps an empty collection from indexing row 0.
			if (gridErrors.Rows.Count > 0)
			{
				gridErrors.Rows[0].Selected = true;
				gridErrors.Rows[0].Activated = true;
			}
		}

		public ErrorInfo SelectedError
		{
			get { return _selectederror; }
		}

		public ErrorListForm()
		{
			InitializeComponent();

			// This constructor works only for the designer; at run time it throws, so callers must
			// pass an error collection.
			if (!DesignMode)
				throw new InvalidOperationException("Don't use the default ctor.");

			FormBase.SetGridStyle(gridErrors);
		}

		public ErrorListForm(ErrorsCollectionBase errors)
		{
			InitializeComponent();

			_errors = errors;

			FormBase.SetGridStyle(gridErrors);
			FormBase.SetToolbarStyle(toolbarsManager);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Only the tool keyed Export is handled, and other tool keys are ignored; cancelling
			// the save dialog writes nothing.
			if (e.Tool.Key == "Export")
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.AddExtension = true;
				dialog.Title = "Select the file to export the error list to";
				dialog.Filter = "Excel files (*.xls)|*.xls";
				dialog.FilterIndex = 1;
				dialog.RestoreDirectory = true;

				if (dialog.ShowDialog(ApplicationClient.ApplicationMainForm) == DialogResult.OK)
				{
					ExcelHelper.ExportGrid(dialog.FileName, gridErrors);
				}
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            Panel pnlToolbar;
            UltraToolbar ultraToolbar1 = new UltraToolbar("gridToolbar");
            ButtonTool buttonTool9 = new ButtonTool("Export");
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool10 = new ButtonTool("Export");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Row");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Msg");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorListForm));
            pnlToolbar = new System.Windows.Forms.Panel();
            this._pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.components = new System.ComponentModel.Container();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.gridErrors = new Infragistics.Win.UltraWinGrid.UltraGrid();
            pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
            pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            pnlToolbar.Location = new System.Drawing.Point(0, 0);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new System.Drawing.Size(692, 30);
            pnlToolbar.TabIndex = 0;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Left
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
            this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 6);
            this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.AlwaysShowFullMenus = true;
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = pnlToolbar;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            this.toolbarsManager.ShowShortcutsInToolTips = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Text = "gridToolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance87.Image = global::ValnoLia.Client.QBIntegration.Properties.Resources.Export;
            buttonTool10.SharedPropsAppearancesSmall.Appearance = appearance87;
            buttonTool10.SharedProps.Caption = "Export";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Right
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(692, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
            this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 6);
            this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Top
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
            this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(692, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 30);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(692, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(474, 240);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(69, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // gridErrors
            // 
            this.gridErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridErrors.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.Caption = "Row #";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.Caption = "Error Type";
            ultraGridColumn2.Header.VisiblePosition = 1;
            appearance3.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraGridColumn3.CellAppearance = appearance3;
            ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn3.Header.Caption = "Error Description";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridErrors.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridErrors.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridErrors.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridErrors.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridErrors.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridErrors.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridErrors.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridErrors.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.gridErrors.DisplayLayout.Override.CellPadding = 3;
            this.gridErrors.DisplayLayout.Override.DefaultRowHeight = 27;
            this.gridErrors.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridErrors.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gridErrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridErrors.Location = new System.Drawing.Point(2, 30);
            this.gridErrors.Name = "gridErrors";
            this.gridErrors.Size = new System.Drawing.Size(541, 200);
            this.gridErrors.TabIndex = 3;
            // 
            // ErrorListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(552, 273);
            this.Controls.Add(pnlToolbar);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.gridErrors);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(552, 273);
            this.Name = "ErrorListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Errors found in the file:";
            this.Load += new System.EventHandler(this.ErrorListForm_Load);
            pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
