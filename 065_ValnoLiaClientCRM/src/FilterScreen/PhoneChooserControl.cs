/*
 * Lists the rows of one filter table in an editable grid. OnInitialize binds the grid straight to
 * that DataTable, so cell edits, new rows from the bottom template row and deletes change the
 * table itself. The grid updates on each cell change and shows an ID column with an edit button
 * next to a Name column.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Shared;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// Control to filter by phones.
	/// </summary>
	public class PhoneChooserControl : FilterControlBase
    {
		public PhoneChooserControl()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Initializes control data.
		/// </summary>
		/// <param name="document">Document with report memory tables.</param>
		/// <param name="table">Table name in report memory document.</param>
		public override void OnInitialize(FilterDocument document, string table)
		{
            base.OnInitialize(document, table);
            // Bound after the base call, using the same table name passed to it; the grid's ID and
            // Name columns match table columns by name.
            gridFilter.DataSource = document.Tables[table];
		}

		/// <summary>
		/// Clean resources after cotrol dispose.
		/// </summary>
		/// <param name="disposing">More then released resources, dispose flag.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component designer generated code
		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.gridFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFilter
            // 
            this.gridFilter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(104, 0);
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.UseRowLayout = true;
            this.gridFilter.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFilter.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFilter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.gridFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFilter.Location = new System.Drawing.Point(0, 23);
            this.gridFilter.Name = "gridFilter";
            this.gridFilter.Size = new System.Drawing.Size(284, 274);
            this.gridFilter.TabIndex = 5;
            this.gridFilter.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(284, 2);
            this.labelLine.TabIndex = 4;
            // 
            // checkEditorSelectAll
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance5;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(284, 21);
            this.checkEditorSelectAll.TabIndex = 3;
            this.checkEditorSelectAll.Text = "All";
            // 
            // PhoneChooserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFilter);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "PhoneChooserControl";
            this.Size = new System.Drawing.Size(284, 297);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridFilter;
		private Infragistics.Win.Misc.UltraLabel labelLine;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
    }
}
