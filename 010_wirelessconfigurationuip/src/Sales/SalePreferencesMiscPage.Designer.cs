namespace wireless.configuration.uip.Sales
{
    partial class SalePreferencesMiscPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbShowPlanOptionMRC = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCashier = new System.Windows.Forms.CheckBox();
            this.cbShowPlan = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chPrintCashPickupReceipt = new System.Windows.Forms.CheckBox();
            this.chEmailReceipt = new System.Windows.Forms.CheckBox();
            this.chPrintReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edEmailBody = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edEmailSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.edCardHoldersAgreement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edChargebackAgreement = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.chMandatoryPrintReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edEmailBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmailSubject)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCardHoldersAgreement)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edChargebackAgreement)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbShowPlanOptionMRC);
            this.groupBox3.Controls.Add(this.checkBoxShowCashier);
            this.groupBox3.Controls.Add(this.cbShowPlan);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 95);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sales Receipt";
            // 
            // cbShowPlanOptionMRC
            // 
            this.cbShowPlanOptionMRC.Location = new System.Drawing.Point(10, 46);
            this.cbShowPlanOptionMRC.Name = "cbShowPlanOptionMRC";
            this.cbShowPlanOptionMRC.Size = new System.Drawing.Size(261, 18);
            this.cbShowPlanOptionMRC.TabIndex = 17;
            this.cbShowPlanOptionMRC.Text = "Show plan option monthly fee";
            // 
            // checkBoxShowCashier
            // 
            this.checkBoxShowCashier.Location = new System.Drawing.Point(10, 64);
            this.checkBoxShowCashier.Name = "checkBoxShowCashier";
            this.checkBoxShowCashier.Size = new System.Drawing.Size(285, 30);
            this.checkBoxShowCashier.TabIndex = 16;
            this.checkBoxShowCashier.Text = "Show first name and initial of last name on receipts";
            // 
            // cbShowPlan
            // 
            this.cbShowPlan.Location = new System.Drawing.Point(10, 20);
            this.cbShowPlan.Name = "cbShowPlan";
            this.cbShowPlan.Size = new System.Drawing.Size(269, 20);
            this.cbShowPlan.TabIndex = 15;
            this.cbShowPlan.Text = "Show plan minutes and monthly fee";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chMandatoryPrintReceipt);
            this.groupBox1.Controls.Add(this.chPrintCashPickupReceipt);
            this.groupBox1.Controls.Add(this.chEmailReceipt);
            this.groupBox1.Controls.Add(this.chPrintReceipt);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(6, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 71);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Receipt Delivery Default Options";
            // 
            // chPrintCashPickupReceipt
            // 
            this.chPrintCashPickupReceipt.AutoSize = true;
            this.chPrintCashPickupReceipt.Location = new System.Drawing.Point(10, 45);
            this.chPrintCashPickupReceipt.Name = "chPrintCashPickupReceipt";
            this.chPrintCashPickupReceipt.Size = new System.Drawing.Size(146, 17);
            this.chPrintCashPickupReceipt.TabIndex = 18;
            this.chPrintCashPickupReceipt.Text = "Print cash pick-up receipt";
            this.chPrintCashPickupReceipt.UseVisualStyleBackColor = true;
            // 
            // chEmailReceipt
            // 
            this.chEmailReceipt.Location = new System.Drawing.Point(256, 19);
            this.chEmailReceipt.Name = "chEmailReceipt";
            this.chEmailReceipt.Size = new System.Drawing.Size(235, 20);
            this.chEmailReceipt.TabIndex = 17;
            this.chEmailReceipt.Text = "Prompt users to email receipt to customer";
            // 
            // chPrintReceipt
            // 
            this.chPrintReceipt.Location = new System.Drawing.Point(10, 19);
            this.chPrintReceipt.Name = "chPrintReceipt";
            this.chPrintReceipt.Size = new System.Drawing.Size(240, 20);
            this.chPrintReceipt.TabIndex = 16;
            this.chPrintReceipt.Text = "Prompt users to print receipt";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edEmailBody);
            this.groupBox2.Controls.Add(this.edEmailSubject);
            this.groupBox2.Controls.Add(this.ultraLabel9);
            this.groupBox2.Controls.Add(this.ultraLabel8);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(6, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(508, 229);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Receipt Email Settings";
            // 
            // edEmailBody
            // 
            this.edEmailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edEmailBody.Location = new System.Drawing.Point(86, 43);
            this.edEmailBody.MaxLength = 1024;
            this.edEmailBody.Multiline = true;
            this.edEmailBody.Name = "edEmailBody";
            this.edEmailBody.Size = new System.Drawing.Size(376, 175);
            this.edEmailBody.TabIndex = 15;
            // 
            // edEmailSubject
            // 
            this.edEmailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edEmailSubject.Location = new System.Drawing.Point(86, 16);
            this.edEmailSubject.MaxLength = 254;
            this.edEmailSubject.Name = "edEmailSubject";
            this.edEmailSubject.Size = new System.Drawing.Size(376, 21);
            this.edEmailSubject.TabIndex = 14;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(10, 39);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel9.TabIndex = 13;
            this.ultraLabel9.Text = "Body:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(10, 20);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "Subject:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.edCardHoldersAgreement);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(6, 416);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(508, 77);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Receipt for Credit card transactions";
            // 
            // edCardHoldersAgreement
            // 
            this.edCardHoldersAgreement.Location = new System.Drawing.Point(139, 16);
            this.edCardHoldersAgreement.Multiline = true;
            this.edCardHoldersAgreement.Name = "edCardHoldersAgreement";
            this.edCardHoldersAgreement.Size = new System.Drawing.Size(323, 50);
            this.edCardHoldersAgreement.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cardholder’s Agreement:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edChargebackAgreement);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(6, 499);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(508, 77);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Receipt for transactions with saved Credit card token for chargeback";
            // 
            // edChargebackAgreement
            // 
            this.edChargebackAgreement.Location = new System.Drawing.Point(139, 16);
            this.edChargebackAgreement.Multiline = true;
            this.edChargebackAgreement.Name = "edChargebackAgreement";
            this.edChargebackAgreement.Size = new System.Drawing.Size(323, 50);
            this.edChargebackAgreement.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Chargeback Agreement:";
            // 
            // chMandatoryPrintReceipt
            // 
            this.chMandatoryPrintReceipt.Location = new System.Drawing.Point(256, 42);
            this.chMandatoryPrintReceipt.Name = "chMandatoryPrintReceipt";
            this.chMandatoryPrintReceipt.Size = new System.Drawing.Size(235, 20);
            this.chMandatoryPrintReceipt.TabIndex = 19;
            this.chMandatoryPrintReceipt.Text = "Mandatory print receipt";
            // 
            // SalePreferencesMiscPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "SalePreferencesMiscPage";
            this.Size = new System.Drawing.Size(500, 588);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edEmailBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmailSubject)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCardHoldersAgreement)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edChargebackAgreement)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbShowPlan;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chEmailReceipt;
        private System.Windows.Forms.CheckBox chPrintReceipt;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEmailBody;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEmailSubject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.CheckBox checkBoxShowCashier;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCardHoldersAgreement;
        private System.Windows.Forms.CheckBox cbShowPlanOptionMRC;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edChargebackAgreement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chPrintCashPickupReceipt;
        private System.Windows.Forms.CheckBox chMandatoryPrintReceipt;
    }
}
