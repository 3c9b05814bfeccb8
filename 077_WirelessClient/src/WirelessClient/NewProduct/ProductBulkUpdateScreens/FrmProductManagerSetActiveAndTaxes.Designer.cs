namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    partial class FrmProductManagerSetActiveAndTaxes
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbIsActive = new ActiveCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnNotTaxable = new System.Windows.Forms.RadioButton();
            this.rbtnTaxable = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.cbxTaxCode = new WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl();
            this.btnTaxCodes = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(6, 176);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.btnAccept.Size = new System.Drawing.Size(198, 26);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(348, 18);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(112, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "Update Status";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(412, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // cbIsActive
            // 
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.Location = new System.Drawing.Point(14, 18);
            this.cbIsActive.Margin = new System.Windows.Forms.Padding(2);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new System.Drawing.Size(56, 17);
            this.cbIsActive.TabIndex = 17;
            this.cbIsActive.Text = "Active";
            this.cbIsActive.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtnNotTaxable);
            this.groupBox2.Controls.Add(this.rbtnTaxable);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.cbxTaxCode);
            this.groupBox2.Controls.Add(this.btnTaxCodes);
            this.groupBox2.Location = new System.Drawing.Point(12, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(476, 96);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Tax";
            this.groupBox2.Text = "Tax";
            // 
            // rbtnNotTaxable
            // 
            this.rbtnNotTaxable.AutoSize = true;
            this.rbtnNotTaxable.Location = new System.Drawing.Point(296, 10);
            this.rbtnNotTaxable.Name = "rbtnNotTaxable";
            this.rbtnNotTaxable.Size = new System.Drawing.Size(83, 17);
            this.rbtnNotTaxable.TabIndex = 31;
            this.rbtnNotTaxable.Text = "Not Taxable";
            this.rbtnNotTaxable.UseVisualStyleBackColor = true;
            this.rbtnNotTaxable.CheckedChanged += new System.EventHandler(this.Taxable_CheckedChanged);
            // 
            // rbtnTaxable
            // 
            this.rbtnTaxable.AutoSize = true;
            this.rbtnTaxable.Location = new System.Drawing.Point(169, 10);
            this.rbtnTaxable.Name = "rbtnTaxable";
            this.rbtnTaxable.Size = new System.Drawing.Size(63, 17);
            this.rbtnTaxable.TabIndex = 30;
            this.rbtnTaxable.TabStop = true;
            this.rbtnTaxable.Text = "Taxable";
            this.rbtnTaxable.UseVisualStyleBackColor = true;
            this.rbtnTaxable.CheckedChanged += new System.EventHandler(this.Taxable_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(349, 67);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 23);
            this.button1.TabIndex = 41;
            this.button1.Text = "Update Taxes";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbxTaxCode
            // 
            this.cbxTaxCode.AllButtonEnable = true;
            this.cbxTaxCode.AllButtonVisible = false;
            this.cbxTaxCode.BackColor = System.Drawing.Color.Transparent;
            this.cbxTaxCode.Caption = "Tax code";
            this.cbxTaxCode.CaptionDelimeter = "; ";
            this.cbxTaxCode.DataMember = "";
            this.cbxTaxCode.DataSource = null;
            this.cbxTaxCode.Delimeter = ",";
            this.cbxTaxCode.EnabledSelectAllButton = true;
            this.cbxTaxCode.Location = new System.Drawing.Point(22, 29);
            this.cbxTaxCode.MaxCheckedItems = 0;
            this.cbxTaxCode.Name = "cbxTaxCode";
            this.cbxTaxCode.SelectCaption = "Tax code";
            this.cbxTaxCode.SelectedRecords = "";
            this.cbxTaxCode.ShowToolTip = false;
            this.cbxTaxCode.Size = new System.Drawing.Size(410, 21);
            this.cbxTaxCode.TabIndex = 27;
            this.cbxTaxCode.UseAllWord = false;
            this.cbxTaxCode.Enabled = false;
            // 
            // btnTaxCodes
            // 
            this.btnTaxCodes.Location = new System.Drawing.Point(431, 29);
            this.btnTaxCodes.Name = "btnTaxCodes";
            this.btnTaxCodes.Size = new System.Drawing.Size(24, 20);
            this.btnTaxCodes.TabIndex = 29;
            this.btnTaxCodes.Text = "...";
            this.btnTaxCodes.Click += new System.EventHandler(this.btnTaxCodes_Click);
            this.btnTaxCodes.Enabled = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbIsActive);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 57);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Activity";
            // 
            // FrmProductManagerSetActiveAndTaxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 211);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(510, 250);
            this.MinimumSize = new System.Drawing.Size(510, 250);
            this.Name = "FrmProductManagerSetActiveAndTaxes";
            this.Text = "Update Taxes and Activity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductManagerSetActiveAndTaxes_FormClosing);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public ActiveCheckBox cbIsActive;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rbtnNotTaxable;
        public System.Windows.Forms.RadioButton rbtnTaxable;
        public WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl cbxTaxCode;
        private System.Windows.Forms.Button btnTaxCodes;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
