/*
 * Dialog that edits a list of values kept as one semicolon-separated string, with one value per
 * row in a single-column grid. Load splits the string given to the constructor into rows. OK
 * commits the grid, joins the non-empty trimmed cells with "; " into Value and closes with
 * DialogResult.OK. Cancel leaves Value as it was passed in. IsItColumns switches the column to
 * short, uppercase, centered entries and must be set before the form loads. A row is deleted when
 * its cell is emptied, and a new row opens for editing once the form is shown.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Редактор установки занчений.
    /// </summary>
    internal class ValueEditorForm : FormBase
    {
        #region Поля
        /// <summary>
        /// Значение установленного флага.
        /// </summary>
        private bool _iscolumns;

        /// <summary>
        /// Заданное значение.
        /// </summary>
        private string _value = string.Empty;

        /// <summary>
        /// Controls created and laid out by InitializeComponent.
        /// </summary>
        private IContainer components;
        private Panel panelBottom;
        private UltraButton buttonOK;
        private UltraButton buttonCancel;
        private UltraLabel labelLine;
        private Panel panelFill;
        /// <summary>
        /// Таблица значений.
        /// </summary>
        public UltraGrid gridActions;
        #endregion

        #region Конструктор
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ValueEditorForm()
        {
            // Without a value the grid starts empty apart from the new row added on Shown.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="value">Установленные значения.</param>
        public ValueEditorForm(string value)
        {
            InitializeComponent();
            // Stored until Load splits it into grid rows.
            _value = value;
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Свойство доступа к значению.
        /// </summary>
        public string Value
        {
            // Holds the joined result after OK, and the constructor's string after Cancel.
            get { return _value; }
        }

        /// <summary>
        /// Свойство установки значения флага.
        /// </summary>
        public bool IsItColumns
        {
            // Read only in Load, so setting it after the form has loaded has no effect.
            set { _iscolumns = value; }
        }
        #endregion

        #region Обработчики событий
        /// <summary>
        /// Подготовка ресурсов формы.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void ValueEditorForm_Load(object sender, EventArgs e)
        {
            // A one-column "Value" table backs the grid, and the OK handler reads that column by
            // name.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("Value", typeof(string));
            dt.Columns.Add(dc);
            gridActions.DataSource = dt;

            if (!string.IsNullOrEmpty(_value))
            {
                // Each piece is trimmed and empty pieces still become rows. Example: "a; ;b" gives
                // rows "a", "" and "b".
                string[] values = _value.Split(';');
                foreach (string value in values)
                {
                    dt.Rows.Add(new object[] { value.Trim() });
                }
            }
            // Column mode: entries are limited to 3 characters, centered and uppercased when the
            // flag is set, with MaxLength 0 and default alignment and casing otherwise.
            gridActions.DisplayLayout.Bands[0].Columns[0].MaxLength = _iscolumns ? 3 : 0;
            gridActions.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextHAlign = 
                _iscolumns ? HAlign.Center : HAlign.Left;
            gridActions.DisplayLayout.Bands[0].Columns[0].CharacterCasing = 
                _iscolumns ? System.Windows.Forms.CharacterCasing.Upper : System.Windows.Forms.CharacterCasing.Normal;
        }

        /// <summary>
        /// Формирует строку выбранных значений и регистрирует необходимость работы и закрывает форму.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode, so its text is included in the result.
            gridActions.UpdateData();
            StringBuilder sb = new StringBuilder(1024);
            foreach (UltraGridRow row in gridActions.Rows)
            {
                // Example: rows "A", "" and " B " produce "A; B", because empty cells are skipped
                // and the rest are trimmed.
                string str = Convert.ToString(row.Cells["Value"].Value).Trim();
                if (!string.IsNullOrEmpty(str))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("; ");
                    }
                    sb.Append(str);
                }
            }
            _value = sb.ToString();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Закрывает форму.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // _value is not changed, so Value still returns the original string.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Обработчик события завершения работы с ячейкой.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Аргументы события.</param>
        private void gridActions_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Cell.Value)))
            {
                // Passing false deletes the row without a confirmation prompt. The grid's
                // OnCellChange update mode makes this run as soon as the cell's edit is committed.
                e.Cell.Row.Delete(false);
            }
        }

        /// <summary>
        /// Adds a new row and enters edit mode, so the user can type a value at once.
        /// </summary>
        private void ValueEditorForm_Shown(object sender, System.EventArgs e)
        {
            try
            {
                UltraGridRow row = gridActions.DisplayLayout.Bands[0].AddNew();
                row.Activated = true;
                row.Cells[0].Activated = true;
                gridActions.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                // A failure to add the row is reported but does not close the form.
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// The designer layout sets buttonOK and buttonCancel as the form's AcceptButton and
        /// CancelButton, so Enter and Escape trigger them. The grid allows adding new rows from a
        /// template row at the bottom, and deleting and updating rows.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            this.gridActions.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridActions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridActions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridActions.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridActions.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridActions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gridActions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridActions.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gridActions.DisplayLayout.MaxColScrollRegions = 1;
            this.gridActions.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridActions.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.gridActions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridActions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridActions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridActions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.UseRowLayout = true;
            this.gridActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridActions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridActions.Location = new System.Drawing.Point(0, 0);
            this.gridActions.Name = "gridActions";
            this.gridActions.Size = new System.Drawing.Size(324, 170);
            this.gridActions.TabIndex = 0;
            this.gridActions.Text = "gridValues";
            this.gridActions.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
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
        #endregion
    }
}
