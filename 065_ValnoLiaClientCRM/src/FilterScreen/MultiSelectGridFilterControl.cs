/*
 * Filter editor that shows one document table as a checklist: a "Selected" checkbox column beside
 * a "Name" column, under an "All" checkbox. OnInitialize binds the grid to the table and keeps
 * only those two columns visible. Checking "All" writes the same value into every row's Selected
 * cell. HandleSelection works the other way, setting "All" to checked, unchecked or indeterminate
 * from the rows. The _holdProcessing flag keeps each of these from re-entering while it writes
 * values, and a mouse click on the grid commits any pending cell edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.FilterScreen
{
	public class MultiSelectGridFilterControl : ValnoLia.Client.CRM.FilterScreen.FilterControlBase
	{
		/// <summary>
		/// Set while a handler writes values, so change events raised by those writes return early
		/// instead of recursing.
		/// </summary>
		private bool _holdProcessing;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFilter;

		public override void OnInitialize(FilterDocument document, string table)
		{
			base.OnInitialize (document, table);

			gridFilter.DataSource = document.Tables[table];

			// Only the first band is shaped; every column other than Selected and Name is hidden.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in gridFilter.DisplayLayout.Bands[0].Columns)
			{
                switch (column.Key)
				{
					case "Selected":
                        column.Header.VisiblePosition = 0;
                        column.MinWidth = 14;
                        column.Width = 14;
                        column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						break;
					case "Name":
                        column.Header.VisiblePosition = 1;
                        // Clicking a name selects the row instead of editing its text.
                        column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
						break;
					default:
						column.Hidden = true;
						break;
				}
			}
		}

        #region Control
        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
				return;

            try
            {
				_holdProcessing = true;
                bool selected = checkEditorSelectAll.Checked;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridFilter.Rows)
				{
                    // For example, checking "All" sets Selected to true in every row; unchecking
                    // sets them all to false.
                    row.Cells["Selected"].Value = selected;
				}
            }
            catch (Exception exception)
            {
                // Errors go to the workspace handler instead of escaping the event.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(exception);
            }
			finally
			{
				// Cleared in finally, so later events are still processed after an exception.
				_holdProcessing = false;
			}
		}

        private void gridFilter_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        private void HandleSelection()
        {
            if (_holdProcessing)
                return;

            try
            {
                _holdProcessing = true;

                bool all = true;
                bool none = true;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.gridFilter.Rows)
                {
                    // The cast requires every Selected cell to hold a bool; any other value throws
                    // and reaches the handler.
                    if ((bool)row.Cells["Selected"].Value == true)
                    {
                        none = false;
                    }
                    else
                    {
                        all = false;
                    }
                }

                // With three rows, two selected and one not, both flags are false, so the result
                // is Indeterminate. An empty grid leaves both flags true, and "all" is tested
                // first, so the box is checked.
                if (all)
                    checkEditorSelectAll.Checked = true;
                else if (none)
                    checkEditorSelectAll.Checked = false;
                else
                    checkEditorSelectAll.CheckState = CheckState.Indeterminate;
            }
            catch (Exception exception)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(exception);
            }
            finally
            {
                _holdProcessing = false;
            }
        }
        #endregion

        public MultiSelectGridFilterControl()
		{
            InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.gridFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditorSelectAll
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance1;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(281, 21);
            this.checkEditorSelectAll.TabIndex = 0;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(281, 2);
            this.labelLine.TabIndex = 1;
            // 
            // gridFilter
            // 
            this.gridFilter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.UseRowLayout = true;
            this.gridFilter.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.gridFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.gridFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFilter.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFilter.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridFilter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFilter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFilter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            this.gridFilter.DisplayLayout.Override.RowAppearance = appearance9;
            this.gridFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFilter.Location = new System.Drawing.Point(0, 23);
            this.gridFilter.Name = "gridFilter";
            this.gridFilter.Size = new System.Drawing.Size(281, 144);
            this.gridFilter.TabIndex = 2;
            this.gridFilter.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.gridFilter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridFilter_MouseClick);
            this.gridFilter.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFilter_CellChange);
            // 
            // MultiSelectGridFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFilter);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectGridFilterControl";
            this.Size = new System.Drawing.Size(281, 167);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void gridFilter_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // UpdateMode commits edits only on row change or lost focus; UpdateData pushes a
            // pending checkbox change to the data source immediately.
            this.gridFilter.UpdateData();
        }
    }
}
