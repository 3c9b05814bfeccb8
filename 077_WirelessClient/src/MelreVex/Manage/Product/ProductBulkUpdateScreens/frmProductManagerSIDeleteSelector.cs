using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelreVex.Manage.Product.ProductBulkUpdateScreens
{
    /// <summary>
    /// Lists the suggested items the ticked products already have (the second table of
    /// ProductBulkUpdateManager.IsSIExists) to tick those to remove.
    /// </summary>
    public class frmProductManagerSIDeleteSelector : Form
    {
        private const string SelectedColumn = "IsSelected";
        private const string IdColumn = "SuggestItemID";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgSuggestedItems;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        private readonly List<int> _suggestedItemList = new List<int>();
        private DataTable _items;

        public frmProductManagerSIDeleteSelector()
        {
            InitializeComponent();
        }

        /// <param name="existingItems">The existing suggested items, one row each, with their SuggestItemID.</param>
        public frmProductManagerSIDeleteSelector(DataTable existingItems)
            : this()
        {
            // A copy with a tick column, so the caller's table is left as it is.
            _items = existingItems.Copy();
            DataColumn selected = _items.Columns.Add(SelectedColumn, typeof(bool));
            selected.SetOrdinal(0);
            foreach (DataRow row in _items.Rows)
            {
                row[SelectedColumn] = false;
            }
            dgSuggestedItems.DataSource = _items;
        }

        /// <summary>The SuggestItemID of every ticked row.</summary>
        public List<int> SuggestedItemList
        {
            get { return _suggestedItemList; }
        }

        private void dgSuggestedItems_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dgSuggestedItems.Columns)
            {
                column.ReadOnly = column.Name != SelectedColumn;
            }
            if (dgSuggestedItems.Columns.Contains(IdColumn))
            {
                dgSuggestedItems.Columns[IdColumn].Visible = false;
            }
            if (dgSuggestedItems.Columns.Contains(SelectedColumn))
            {
                dgSuggestedItems.Columns[SelectedColumn].HeaderText = string.Empty;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgSuggestedItems.EndEdit();
            _suggestedItemList.Clear();
            if (_items != null)
            {
                foreach (DataRow row in _items.Rows)
                {
                    if (row[SelectedColumn] is bool && (bool)row[SelectedColumn])
                    {
                        _suggestedItemList.Add(Convert.ToInt32(row[IdColumn]));
                    }
                }
            }
            if (_suggestedItemList.Count == 0)
            {
                MessageBox.Show(this, "Select at least one suggested item.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgSuggestedItems = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSuggestedItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSuggestedItems
            // 
            this.dgSuggestedItems.AllowUserToAddRows = false;
            this.dgSuggestedItems.AllowUserToDeleteRows = false;
            this.dgSuggestedItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSuggestedItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSuggestedItems.Location = new System.Drawing.Point(8, 8);
            this.dgSuggestedItems.Name = "dgSuggestedItems";
            this.dgSuggestedItems.RowHeadersVisible = false;
            this.dgSuggestedItems.Size = new System.Drawing.Size(376, 260);
            this.dgSuggestedItems.TabIndex = 0;
            this.dgSuggestedItems.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgSuggestedItems_DataBindingComplete);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(228, 276);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(309, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmProductManagerSIDeleteSelector
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 307);
            this.Controls.Add(this.dgSuggestedItems);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "frmProductManagerSIDeleteSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove Suggested Items";
            ((System.ComponentModel.ISupportInitialize)(this.dgSuggestedItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
