using System;
using System.Windows.Forms;

namespace MelreVex.Manage.Product.ProductBulkUpdateScreens
{
    /// <summary>
    /// Asked when the ticked products already have suggested items: remove all of them, remove
    /// only chosen ones, or add suggested items.
    /// </summary>
    public class frmProductManagerSuggestedItemDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbRemoveAll;
        private System.Windows.Forms.RadioButton rbRemoveSelected;
        private System.Windows.Forms.RadioButton rbAdd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmProductManagerSuggestedItemDialog()
        {
            InitializeComponent();
        }

        /// <summary>The choice of the checked radio button.</summary>
        public PMDialogResult SelectedMode
        {
            get
            {
                if (rbRemoveAll.Checked) return PMDialogResult.RemoveAll;
                if (rbRemoveSelected.Checked) return PMDialogResult.RemoveSelected;
                return PMDialogResult.AddFeature;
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbRemoveAll = new System.Windows.Forms.RadioButton();
            this.rbRemoveSelected = new System.Windows.Forms.RadioButton();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbRemoveAll);
            this.groupBox1.Controls.Add(this.rbRemoveSelected);
            this.groupBox1.Controls.Add(this.rbAdd);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "The selected products already have suggested items";
            // 
            // rbRemoveAll
            // 
            this.rbRemoveAll.Location = new System.Drawing.Point(12, 20);
            this.rbRemoveAll.Name = "rbRemoveAll";
            this.rbRemoveAll.Size = new System.Drawing.Size(250, 20);
            this.rbRemoveAll.TabIndex = 0;
            this.rbRemoveAll.Text = "Remove all suggested items";
            // 
            // rbRemoveSelected
            // 
            this.rbRemoveSelected.Location = new System.Drawing.Point(12, 44);
            this.rbRemoveSelected.Name = "rbRemoveSelected";
            this.rbRemoveSelected.Size = new System.Drawing.Size(250, 20);
            this.rbRemoveSelected.TabIndex = 1;
            this.rbRemoveSelected.Text = "Remove selected suggested items";
            // 
            // rbAdd
            // 
            this.rbAdd.Checked = true;
            this.rbAdd.Location = new System.Drawing.Point(12, 68);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new System.Drawing.Size(250, 20);
            this.rbAdd.TabIndex = 2;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "Add suggested items";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(128, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(209, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmProductManagerSuggestedItemDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 143);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductManagerSuggestedItemDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Suggested Items";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
