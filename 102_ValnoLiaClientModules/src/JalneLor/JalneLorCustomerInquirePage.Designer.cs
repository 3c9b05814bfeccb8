namespace ValnoLia.Client.Modules.JalneLor
{
    partial class JalneLorCustomerInquirePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.labelPage = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxMobile = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbAccountNum = new System.Windows.Forms.RadioButton();
            this.rbMobilePhone = new System.Windows.Forms.RadioButton();
            this.edMobilePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.edAccountNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pictureBoxValidationPhone = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelSubTitle = new Infragistics.Win.Misc.UltraLabel();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMobile)).BeginInit();
            this.groupBoxMobile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAccountNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPage
            // 
            appearance1.FontData.Name = "Arial";
            appearance1.FontData.SizeInPoints = 21F;
            this.labelPage.Appearance = appearance1;
            this.labelPage.Location = new System.Drawing.Point(15, 12);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(43, 35);
            this.labelPage.TabIndex = 13;
            this.labelPage.Text = "1).";
            this.labelPage.Visible = false;
            // 
            // groupBoxMobile
            // 
            this.groupBoxMobile.Controls.Add(this.rbAccountNum);
            this.groupBoxMobile.Controls.Add(this.rbMobilePhone);
            this.groupBoxMobile.Controls.Add(this.edMobilePhone);
            this.groupBoxMobile.Controls.Add(this.edAccountNumber);
            this.groupBoxMobile.Controls.Add(this.pictureBoxValidationPhone);
            this.groupBoxMobile.Location = new System.Drawing.Point(108, 95);
            this.groupBoxMobile.Name = "groupBoxMobile";
            this.groupBoxMobile.Size = new System.Drawing.Size(395, 92);
            this.groupBoxMobile.SupportThemes = false;
            this.groupBoxMobile.TabIndex = 12;
            // 
            // rbAccountNum
            // 
            this.rbAccountNum.Location = new System.Drawing.Point(21, 54);
            this.rbAccountNum.Name = "rbAccountNum";
            this.rbAccountNum.Size = new System.Drawing.Size(187, 17);
            this.rbAccountNum.TabIndex = 17;
            this.rbAccountNum.Text = "Account #";
            this.rbAccountNum.UseVisualStyleBackColor = true;
            // 
            // rbMobilePhone
            // 
            this.rbMobilePhone.Checked = true;
            this.rbMobilePhone.Location = new System.Drawing.Point(21, 22);
            this.rbMobilePhone.Name = "rbMobilePhone";
            this.rbMobilePhone.Size = new System.Drawing.Size(187, 17);
            this.rbMobilePhone.TabIndex = 15;
            this.rbMobilePhone.TabStop = true;
            this.rbMobilePhone.Text = "Mobile Phone:";
            this.rbMobilePhone.UseVisualStyleBackColor = true;
            this.rbMobilePhone.CheckedChanged += new System.EventHandler(this.rbMobilePhone_CheckedChanged);
            // 
            // edMobilePhone
            // 
            this.edMobilePhone.CausesValidation = false;
            this.edMobilePhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.edMobilePhone.InputMask = "(###) ###-####";
            this.edMobilePhone.Location = new System.Drawing.Point(214, 37);
            this.edMobilePhone.Name = "edMobilePhone";
            appearance2.ForeColor = System.Drawing.Color.LightGray;
            this.edMobilePhone.PromptCharacterAppearance = appearance2;
            this.edMobilePhone.Size = new System.Drawing.Size(100, 20);
            this.edMobilePhone.TabIndex = 10;
            this.edMobilePhone.Text = "() -";
            this.edMobilePhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edMobilePhone_KeyDown);
            // 
            // edAccountNumber
            // 
            this.edAccountNumber.Location = new System.Drawing.Point(214, 36);
            this.edAccountNumber.Name = "edAccountNumber";
            this.edAccountNumber.Size = new System.Drawing.Size(134, 21);
            this.edAccountNumber.TabIndex = 20;
            this.edAccountNumber.Visible = false;
            this.edAccountNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edMobilePhone_KeyDown);
            // 
            // pictureBoxValidationPhone
            // 
            this.pictureBoxValidationPhone.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidationPhone.Location = new System.Drawing.Point(272, 41);
            this.pictureBoxValidationPhone.Name = "pictureBoxValidationPhone";
            this.pictureBoxValidationPhone.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidationPhone.TabIndex = 7;
            this.pictureBoxValidationPhone.Visible = false;
            // 
            // labelSubTitle
            // 
            this.labelSubTitle.Location = new System.Drawing.Point(92, 45);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Size = new System.Drawing.Size(491, 33);
            this.labelSubTitle.TabIndex = 11;
            this.labelSubTitle.Text = "Search the customer account by entering the Mobile number or Account number and click Next:";
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.Location = new System.Drawing.Point(63, 23);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(562, 16);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Please enter the phone number or account number in Rator Billing System. ";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // JalneLorCustomerInquirePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.groupBoxMobile);
            this.Controls.Add(this.labelSubTitle);
            this.Controls.Add(this.labelTitle);
            this.Name = "JalneLorCustomerInquirePage";
            this.Size = new System.Drawing.Size(691, 381);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMobile)).EndInit();
            this.groupBoxMobile.ResumeLayout(false);
            this.groupBoxMobile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edAccountNumber)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel labelPage;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxMobile;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidationPhone;
        private Infragistics.Win.Misc.UltraLabel labelSubTitle;
        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edAccountNumber;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edMobilePhone;
        private System.Windows.Forms.RadioButton rbAccountNum;
        private System.Windows.Forms.RadioButton rbMobilePhone;
        private System.Windows.Forms.Timer timer1;
    }
}
