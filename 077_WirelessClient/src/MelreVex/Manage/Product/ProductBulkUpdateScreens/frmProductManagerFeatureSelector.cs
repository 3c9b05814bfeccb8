using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BusinessBase;
using MelreVex.Wireless.Business.Entities.Product;

namespace MelreVex.Manage.Product.ProductBulkUpdateScreens
{
    /// <summary>
    /// Lists the active features to tick for a bulk feature update of the ticked products. When
    /// adding, each ticked feature also takes a rate; when removing, only the ticks count.
    /// </summary>
    public class frmProductManagerFeatureSelector : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgFeatures;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        private readonly List<int> _selectedFeatures = new List<int>();
        private readonly List<int> _selectedFeaturesRates = new List<int>();

        public frmProductManagerFeatureSelector()
        {
            InitializeComponent();
        }

        /// <param name="activeFeatures">The active ProductFeature items to choose from.</param>
        /// <param name="removeMode">True when the chosen features are to be removed, so no rate is asked.</param>
        public frmProductManagerFeatureSelector(FLCollection activeFeatures, bool removeMode)
            : this()
        {
            colRate.Visible = !removeMode;
            if (activeFeatures == null) return;
            foreach (ProductFeature feature in activeFeatures)
            {
                int index = dgFeatures.Rows.Add(false, feature.Name, 0);
                dgFeatures.Rows[index].Tag = feature.ID;
            }
        }

        /// <summary>The IDs of the ticked features, in grid order.</summary>
        public List<int> SelectedFeatures
        {
            get { return _selectedFeatures; }
        }

        /// <summary>The rate given to each ticked feature, in the order of SelectedFeatures.</summary>
        public List<int> SelectedFeaturesRates
        {
            get { return _selectedFeaturesRates; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgFeatures.EndEdit();
            _selectedFeatures.Clear();
            _selectedFeaturesRates.Clear();
            foreach (DataGridViewRow row in dgFeatures.Rows)
            {
                if (!Convert.ToBoolean(row.Cells[colSelected.Index].Value)) continue;
                int rate;
                if (!int.TryParse(Convert.ToString(row.Cells[colRate.Index].Value), out rate) || rate < 0)
                {
                    MessageBox.Show(this, "The rate must be a whole number of 0 or more.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgFeatures.CurrentCell = row.Cells[colRate.Index];
                    return;
                }
                _selectedFeatures.Add((int)row.Tag);
                _selectedFeaturesRates.Add(rate);
            }
            if (_selectedFeatures.Count == 0)
            {
                MessageBox.Show(this, "Select at least one feature.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.dgFeatures = new System.Windows.Forms.DataGridView();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgFeatures)).BeginInit();
            this.SuspendLayout();
            // 
            // dgFeatures
            // 
            this.dgFeatures.AllowUserToAddRows = false;
            this.dgFeatures.AllowUserToDeleteRows = false;
            this.dgFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgFeatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSelected, this.colName, this.colRate });
            this.dgFeatures.Location = new System.Drawing.Point(8, 8);
            this.dgFeatures.Name = "dgFeatures";
            this.dgFeatures.RowHeadersVisible = false;
            this.dgFeatures.Size = new System.Drawing.Size(376, 260);
            this.dgFeatures.TabIndex = 0;
            // 
            // colSelected
            // 
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.Width = 30;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Feature";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colRate
            // 
            this.colRate.HeaderText = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.Width = 70;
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
            // frmProductManagerFeatureSelector
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 307);
            this.Controls.Add(this.dgFeatures);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "frmProductManagerFeatureSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Features";
            ((System.ComponentModel.ISupportInitialize)(this.dgFeatures)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
