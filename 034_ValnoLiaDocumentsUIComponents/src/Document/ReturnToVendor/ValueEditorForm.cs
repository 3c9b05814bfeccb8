/*
 * A dialog for editing a comma-separated list of values, one value per grid row. Load splits the
 * incoming string into rows of a one-column DataTable bound to the grid, and Shown then opens a
 * new row in edit mode. Emptying a cell deletes its row. OK joins the non-empty trimmed cells with
 * ", " into Value and closes with DialogResult.OK, while Cancel leaves Value as it was passed in.
 * IsItColumns must be set before the form loads, because only Load reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor
{
    internal class ValueEditorForm : FormBase
    {
        /// <summary>
        /// Set through IsItColumns and read only in Load to switch the value column to three
        /// centered, upper-case characters.
        /// </summary>
        private bool _iscolumns;
        private System.ComponentModel.IContainer components;
        private Panel panelBottom;
        private UltraButton buttonOK;
        private UltraButton buttonCancel;
        private UltraLabel labelLine;
        private Panel panelFill;
        /// <summary>
        /// Holds the incoming list until OK replaces it with the edited one; it stays empty when
        /// the parameterless constructor is used.
        /// </summary>
        private string _value = string.Empty;
        public UltraGrid gridActions;

        public ValueEditorForm()
        {
            InitializeComponent();
        }

        public ValueEditorForm(string value)
        {
            InitializeComponent();
            _value = value;
        }

        public string Value
        {
            get
            {
                return _value;
            }
        }

        public bool IsItColumns
        {
            set
            {
                _iscolumns = value;
            }
        }

        private void ValueEditorForm_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DataColumn valueColumn = new DataColumn("Value", typeof(string));
            dt.Columns.Add(valueColumn);
            gridActions.DataSource = dt;

            // Null or empty input leaves the table with no rows; for example "a, b,c" gives the
            // rows "a", "b" and "c".
            if (!string.IsNullOrEmpty(_value))
            {
                string[] values = _value.Split(',');
                foreach (string s in values)
                {
                    dt.Rows.Add(new object[] { s.Trim() });
                }
            }
            gridActions.DisplayLayout.Bands[0].Columns[0].MaxLength = _iscolumns ? 3 : 0;
            gridActions.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextHAlign = _iscolumns ? Infragistics.Win.HAlign.Center : Infragistics.Win.HAlign.Left;
            gridActions.DisplayLayout.Bands[0].Columns[0].CharacterCasing = _iscolumns ? CharacterCasing.Upper : CharacterCasing.Normal;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited to the grid's data so the last typed value is
            // not lost.
            gridActions.UpdateData();
            StringBuilder sb = new StringBuilder(1024);

            foreach (UltraGridRow r in gridActions.Rows)
            {
                // Null cells become an empty string and are skipped, so rows " x", "" and "y "
                // yield "x, y".
                string temp = Convert.ToString(r.Cells["Value"].Value).Trim();
                if (!string.IsNullOrEmpty(temp))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(temp);
                }
            }

            _value = sb.ToString();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clearing a cell removes its whole row so no blank entries remain; false suppresses the
        /// delete confirmation prompt.
        /// </summary>
        private void gridActions_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Cell.Value)))
            {
                e.Cell.Row.Delete(false);
            }
        }

        /// <summary>
        /// Runs once the form is visible, so the user can type the first new value straight away;
        /// any failure goes to the shared exception handler.
        /// </summary>
        private void ValueEditorForm_Shown(object sender, System.EventArgs e)
        {
            try
            {
                UltraGridRow newRow = gridActions.DisplayLayout.Bands[0].AddNew();
                newRow.Activated = true;
                newRow.Cells[0].Activated = true;
                gridActions.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the add-row is fixed on top, and the Load, Shown, button and
        /// AfterCellUpdate handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.gridActions = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridActions)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 170);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(324, 34);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(162, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(243, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(324, 2);
            this.labelLine.TabIndex = 2;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.gridActions);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(324, 170);
            this.panelFill.TabIndex = 1;
            // 
            // gridActions
            // 
            this.gridActions.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridActions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridActions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridActions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridActions.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridActions.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridActions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.gridActions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridActions.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridActions.DisplayLayout.MaxColScrollRegions = 1;
            this.gridActions.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridActions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridActions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridActions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridActions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridActions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridActions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridActions.Location = new System.Drawing.Point(0, 0);
            this.gridActions.Name = "gridActions";
            this.gridActions.Size = new System.Drawing.Size(324, 170);
            this.gridActions.TabIndex = 0;
            this.gridActions.Text = "gridValues";
            this.gridActions.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.gridActions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridActions_AfterCellUpdate);
            // 
            // ValueEditorForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 204);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 240);
            this.Name = "ValueEditorForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Values";
            this.Load += new System.EventHandler(this.ValueEditorForm_Load);
            this.Shown += new System.EventHandler(this.ValueEditorForm_Shown);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridActions)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
