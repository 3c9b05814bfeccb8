/*
 * Shows a dialog where serial strings are collected in a grid bound to an in-memory string list.
 * Entries arrive through the SelectedRecords setter, by typing in the add row, or by Ctrl+V, which
 * appends clipboard lines. OK commits any cell still being edited, and the caller reads the list
 * back through SelectedRecords. Composition must run before the controls are built so an optional
 * extension can supply the column caption. The record-count label is recomputed after binding, on
 * command keys and on cell changes.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms
{
    public class RMASerialScannerForm : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Set only when the extensions assembly exists; Dispose releases it together with its
        /// catalog.
        /// </summary>
        private CompositionContainer _container;
        private IContainer components;
        private UltraGrid dgItems;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Infragistics.Win.Misc.UltraLabel labelTotalRec;

        [Import]
        private ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.IProductExtension Extension  { get; set;}
        /// <summary>
        /// Backing list for dgItems; code that changes it directly must call DataBind before the
        /// grid shows the change.
        /// </summary>
        System.Collections.Generic.List<string> esnList = new System.Collections.Generic.List<string>();

        public RMASerialScannerForm()
        {
            // Compose runs first because the Import is only filled here, and the header caption
            // below reads Extension. Without Client.Extensions.dll in the application folder,
            // Extension stays null and the fixed caption is used.
            Compose();
            InitializeComponent();

            this.dgItems.DataSource = esnList;
            FormBase.SetGridStyle(this.dgItems);

            if (Extension != null)
                dgItems.DisplayLayout.Bands[0].Columns[0].Header.Caption = Extension.GetString(ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct.NewProductEnums.PhoneSerialNoHeader);
            else
                dgItems.DisplayLayout.Bands[0].Columns[0].Header.Caption = "Phone Serial #";
           
        }

        /// <summary>
        /// The getter puts a comma after each non-empty entry, so ["A","B"] gives "A,B," and an
        /// empty list gives "". The setter splits on commas and drops empty pieces, so that
        /// trailing comma round-trips cleanly; value must not be null because Split is called on
        /// it.
        /// </summary>
        internal string SelectedRecords
        {
            get
            {
                StringBuilder strB = new StringBuilder();

                foreach (var item in this.esnList)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        strB.AppendFormat("{0},", item);
                    }
                }
                return strB.ToString();
            }
            set
            {
                string[] items = value.Split(new char[] { ',' } );
                esnList.Clear();
                foreach (var item in items)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        this.esnList.Add(item);
                    }
                }

                 // Rebinding is needed because the list was replaced outside the grid.
                 this.dgItems.DataBind();
                resetTotalRows();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still in edit mode into esnList; without it the last typed serial
            // would be missing from SelectedRecords.
            this.dgItems.UpdateData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void RMASerialScannerForm_Shown(object sender, EventArgs e)
        {
            try
            {
                dgItems.Focus();
                // Starts in the template add row's Value cell, in edit mode with a 30-character
                // limit, so input can begin at once.
                dgItems.ActiveCell = dgItems.Rows.TemplateAddRow.Cells["Value"];
                dgItems.ActiveCell.Column.MaxLength = 30;
                dgItems.PerformAction(UltraGridAction.EnterEditMode);

                // Copies each Tab mapping onto Enter, so input ending with Enter moves on the way
                // Tab does; any error here is swallowed and the form opens without these settings.
                foreach (var item in dgItems.KeyActionMappings)
                {
                    if (item.KeyCode == System.Windows.Forms.Keys.Tab)
                    {
                        Infragistics.Win.UltraWinGrid.GridKeyActionMapping mapping = new GridKeyActionMapping(System.Windows.Forms.Keys.Enter, item.ActionCode, item.StateDisallowed, item.StateRequired, item.SpecialKeysDisallowed, item.SpecialKeysRequired);
                        dgItems.KeyActionMappings.Add(mapping);

                    }
                }
            }
            catch
            {
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl+V in a Value cell is handled here, and returning true keeps the grid from doing
            // its own paste.
            if (((keyData & System.Windows.Forms.Keys.KeyCode) == System.Windows.Forms.Keys.V) && (keyData & Keys.Control) == Keys.Control
                 && dgItems.ActiveCell != null
                 && dgItems.ActiveCell.Column.Key == "Value")
            {
                OnSerialPaste();
                return true;
            }

            System.Windows.Forms.Control c = System.Windows.Forms.Control.FromHandle(msg.HWnd);
            
            // Delete removes the active row without a confirmation prompt when focus is on the
            // grid or on a control inside it.
            if (IsThatGridFocuse(c) && keyData == Keys.Delete && this.dgItems.ActiveRow != null)
            {
                this.dgItems.ActiveRow.Delete(false);
            }
            
            // Runs before base handling, so the count reflects rows before this key takes effect;
            // dgItems_CellChange covers later edits.
            resetTotalRows();
            
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void OnSerialPaste()
        {
            if (!Clipboard.ContainsText())
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, GetLocalizedString("YouTryingPasteWords"), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string[] text;
            try
            {
                // Removes every space, then splits on Environment.NewLine and drops empty lines,
                // e.g. " A1 \r\n\r\nB 2" becomes ["A1","B2"].
                text = Clipboard.GetText().Replace(" ", "").Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception)
            {
                return;
            }
            if (text.Length == 0)
            {
                return;
            }
            
            int rowIndex = dgItems.ActiveRow.Index;

            foreach (var str in text)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    // Pasted entries are appended at the end of the list whatever row is active,
                    // with no duplicate check.
                    this.esnList.Add(str);
                }
            }
            dgItems.DataBind();
            dgItems.Focus();
            // Moves to the last row and enters edit mode so input continues after the pasted
            // entries.
            dgItems.Rows[dgItems.Rows.Count - 1].Activated = true;
            dgItems.Rows[dgItems.Rows.Count - 1].Selected = true;
            dgItems.ActiveCell = dgItems.Rows[dgItems.Rows.Count - 1].Cells["Value"];
            dgItems.PerformAction(UltraGridAction.EnterEditMode);
            resetTotalRows();
        }

        private void resetTotalRows()
        {
            int total = 0;
            foreach (UltraGridRow row in this.dgItems.Rows)
            {
                // Counts only rows whose Value text is non-empty; the label shows "<RecordsWord>:
                // 3" for three such rows and is blank for zero.
                if (!string.IsNullOrEmpty(row.Cells["Value"].Text))
                {
                    total += 1;
                }
            }
            this.labelTotalRec.Text = 0 < total ? string.Format("{0}: {1}", GetLocalizedString("RecordsWord"), total) : string.Empty;
        }

        private bool IsThatGridFocuse(System.Windows.Forms.Control control)
        {
            if (dgItems.Focused) return true;

            var r = FindGrid(control);

            return r != null;
        }

        /// <summary>
        /// Walks up the parent chain and returns the first UltraGrid found. It returns null at the
        /// top, or at a control whose exact type is the base Control class.
        /// </summary>
        private System.Windows.Forms.Control FindGrid(System.Windows.Forms.Control control)
        {
            if (control == null)
                return null;

            if (control is UltraGrid)
                return control;

            else if (typeof(System.Windows.Forms.Control) == control.GetType())
                return null;

            return FindGrid(control.Parent);
        }

        private void dgItems_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            resetTotalRows();
        }
        private void Compose()
        {

            // The relative path is resolved against the application folder.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new System.ComponentModel.Composition.Hosting.AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var compositionBatch = new System.ComponentModel.Composition.Hosting.CompositionBatch();
                // This form is added as the part, so composing fills its [Import] Extension
                // property from the extensions assembly's catalog.
                System.ComponentModel.Composition.AttributedModelServices.AddPart(compositionBatch, this);

                _container = new System.ComponentModel.Composition.Hosting.CompositionContainer(catalog);
                _container.Compose(compositionBatch);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && _container != null)
            {
                // The catalog is read before the container is disposed, and then it is disposed
                // separately.
                var catalog = _container.Catalog;
                _container.Dispose();
                if (catalog != null)
                    catalog.Dispose();
                _container = null;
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList PType = new Infragistics.Win.ValueList(6007238);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.dgItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelTotalRec = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dgItems
            // 
            appearance1.BorderColor = System.Drawing.Color.Red;
            this.dgItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
            this.dgItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dgItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.dgItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dgItems.DisplayLayout.Override.EditCellAppearance = appearance1;
            this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.dgItems.DisplayLayout.Override.MinRowHeight = 27;
            this.dgItems.DisplayLayout.Override.NullText = "";
            this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance2.BorderColor = System.Drawing.Color.Red;
            this.dgItems.DisplayLayout.Override.SelectedCellAppearance = appearance2;
            this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance5.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance6;
            this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            PType.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueListItem1.DataValue = "P";
            valueListItem1.DisplayText = "Personal";
            valueListItem2.DataValue = "B";
            valueListItem2.DisplayText = "Business";
            PType.ValueListItems.Add(valueListItem1);
            PType.ValueListItems.Add(valueListItem2);
            this.dgItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            PType});
            this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgItems.ExitEditModeOnLeave = false;
            this.dgItems.Location = new System.Drawing.Point(0, 4);
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(495, 363);
            this.dgItems.TabIndex = 4;
            this.dgItems.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.dgItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_CellChange);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(301, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelTotalRec
            // 
            this.labelTotalRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotalRec.Location = new System.Drawing.Point(5, 375);
            this.labelTotalRec.Name = "labelTotalRec";
            this.labelTotalRec.Size = new System.Drawing.Size(175, 18);
            this.labelTotalRec.TabIndex = 7;
            // 
            // RMASerialScannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 400);
            this.Controls.Add(this.labelTotalRec);
            this.Controls.Add(this.dgItems);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(495, 300);
            this.Name = "RMASerialScannerForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Serial Scanner";
            this.Shown += new System.EventHandler(this.RMASerialScannerForm_Shown);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.dgItems, 0);
            this.Controls.SetChildIndex(this.labelTotalRec, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
