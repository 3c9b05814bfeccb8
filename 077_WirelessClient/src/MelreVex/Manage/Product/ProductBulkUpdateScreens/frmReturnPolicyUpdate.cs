using System;
using System.Windows.Forms;

namespace MelreVex.Manage.Product.ProductBulkUpdateScreens
{
    /// <summary>
    /// Asks the return policy to set on the ticked products: active or not, and its period in days.
    /// </summary>
    public class frmReturnPolicyUpdate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkPolicyActive;
        private System.Windows.Forms.Label lblPolicyDays;
        private System.Windows.Forms.NumericUpDown txtPolicyDays;
        private System.Windows.Forms.Label lblPolicyPeriod;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmReturnPolicyUpdate()
        {
            InitializeComponent();
            txtPolicyDays.Enabled = chkPolicyActive.Checked;
        }

        public bool IsPolicyActive
        {
            get { return chkPolicyActive.Checked; }
        }

        /// <summary>The return period in days; 0 when the policy is not active.</summary>
        public int PolicyPeriod
        {
            get { return chkPolicyActive.Checked ? (int)txtPolicyDays.Value : 0; }
        }

        private void chkPolicyActive_CheckedChanged(object sender, EventArgs e)
        {
            txtPolicyDays.Enabled = chkPolicyActive.Checked;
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
            this.chkPolicyActive = new System.Windows.Forms.CheckBox();
            this.lblPolicyDays = new System.Windows.Forms.Label();
            this.txtPolicyDays = new System.Windows.Forms.NumericUpDown();
            this.lblPolicyPeriod = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPolicyActive
            // 
            this.chkPolicyActive.Checked = true;
            this.chkPolicyActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPolicyActive.Location = new System.Drawing.Point(12, 12);
            this.chkPolicyActive.Name = "chkPolicyActive";
            this.chkPolicyActive.Size = new System.Drawing.Size(200, 20);
            this.chkPolicyActive.TabIndex = 0;
            this.chkPolicyActive.Text = "Return policy active";
            this.chkPolicyActive.CheckedChanged += new System.EventHandler(this.chkPolicyActive_CheckedChanged);
            // 
            // lblPolicyDays
            // 
            this.lblPolicyDays.Location = new System.Drawing.Point(12, 42);
            this.lblPolicyDays.Name = "lblPolicyDays";
            this.lblPolicyDays.Size = new System.Drawing.Size(100, 20);
            this.lblPolicyDays.TabIndex = 1;
            this.lblPolicyDays.Text = "Return period:";
            this.lblPolicyDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPolicyDays
            // 
            this.txtPolicyDays.Location = new System.Drawing.Point(116, 42);
            this.txtPolicyDays.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.txtPolicyDays.Name = "txtPolicyDays";
            this.txtPolicyDays.Size = new System.Drawing.Size(70, 20);
            this.txtPolicyDays.TabIndex = 2;
            // 
            // lblPolicyPeriod
            // 
            this.lblPolicyPeriod.Location = new System.Drawing.Point(192, 42);
            this.lblPolicyPeriod.Name = "lblPolicyPeriod";
            this.lblPolicyPeriod.Size = new System.Drawing.Size(60, 20);
            this.lblPolicyPeriod.TabIndex = 3;
            this.lblPolicyPeriod.Text = "days";
            this.lblPolicyPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(96, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmReturnPolicyUpdate
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 108);
            this.Controls.Add(this.chkPolicyActive);
            this.Controls.Add(this.lblPolicyDays);
            this.Controls.Add(this.txtPolicyDays);
            this.Controls.Add(this.lblPolicyPeriod);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReturnPolicyUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Return Policy";
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
