namespace ValnoLia.Client.PhoneChooser {
    partial class PhoneData {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.Panel pnlPhoneName;
            Infragistics.Win.Misc.UltraLabel lblPhoneName;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlData;
            System.Windows.Forms.Panel pnlAccessories;
            System.Windows.Forms.Panel pnlAccessCaption;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblTotalCaption;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblTotalEllipse;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.pnlAccessContainer = new System.Windows.Forms.Panel();
            this.lblAccessoriesCaption = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPlanOptions = new System.Windows.Forms.Panel();
            this.pnlPlans = new System.Windows.Forms.Panel();
            this.pnlPOCaption = new System.Windows.Forms.Panel();
            this.lblPlanOptionsCaption = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPlan = new System.Windows.Forms.Panel();
            this.lblPlanSection = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lblSelectedPlan = new Infragistics.Win.Misc.UltraLabel();
            this.lblMRCCaption = new Infragistics.Win.Misc.UltraLabel();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.lblMRC = new Infragistics.Win.Misc.UltraLabel();
            this.lblMRCEllipse = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalPrice = new Infragistics.Win.Misc.UltraLabel();
            this.phoneSelected = new ValnoLia.Client.PhoneChooser.PhoneSelectedForLeftPanel();
            pnlPhoneName = new System.Windows.Forms.Panel();
            lblPhoneName = new Infragistics.Win.Misc.UltraLabel();
            pnlData = new System.Windows.Forms.Panel();
            pnlAccessories = new System.Windows.Forms.Panel();
            pnlAccessCaption = new System.Windows.Forms.Panel();
            lblTotalCaption = new Infragistics.Win.Misc.UltraLabel();
            lblTotalEllipse = new Infragistics.Win.Misc.UltraLabel();
            pnlPhoneName.SuspendLayout();
            pnlData.SuspendLayout();
            pnlAccessories.SuspendLayout();
            pnlAccessCaption.SuspendLayout();
            this.pnlPlanOptions.SuspendLayout();
            this.pnlPOCaption.SuspendLayout();
            this.pnlPlan.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPhoneName
            // 
            pnlPhoneName.AutoSize = true;
            pnlPhoneName.Controls.Add(this.phoneSelected);
            pnlPhoneName.Controls.Add(lblPhoneName);
            pnlPhoneName.Dock = System.Windows.Forms.DockStyle.Top;
            pnlPhoneName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(62)))), ((int)(((byte)(96)))));
            pnlPhoneName.Location = new System.Drawing.Point(0, 0);
            pnlPhoneName.Name = "pnlPhoneName";
            pnlPhoneName.Size = new System.Drawing.Size(272, 98);
            pnlPhoneName.TabIndex = 4;
            // 
            // lblPhoneName
            // 
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            lblPhoneName.Appearance = appearance13;
            lblPhoneName.AutoSize = true;
            lblPhoneName.Font = new System.Drawing.Font("Arial", 10F);
            lblPhoneName.Location = new System.Drawing.Point(0, 3);
            lblPhoneName.Name = "lblSelectedPhone";
            lblPhoneName.Size = new System.Drawing.Size(106, 17);
            lblPhoneName.TabIndex = 3;
            lblPhoneName.Text = "Selected Phone:";
            // 
            // pnlData
            // 
            pnlData.AutoScroll = true;
            pnlData.BackColor = System.Drawing.Color.White;
            pnlData.Controls.Add(pnlAccessories);
            pnlData.Controls.Add(this.pnlPlanOptions);
            pnlData.Controls.Add(this.pnlPlan);
            pnlData.Controls.Add(pnlPhoneName);
            pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlData.Location = new System.Drawing.Point(38, 38);
            pnlData.Name = "pnlData";
            pnlData.Size = new System.Drawing.Size(272, 353);
            pnlData.TabIndex = 1;
            // 
            // pnlAccessories
            // 
            pnlAccessories.AutoSize = true;
            pnlAccessories.Controls.Add(this.pnlAccessContainer);
            pnlAccessories.Controls.Add(pnlAccessCaption);
            pnlAccessories.Dock = System.Windows.Forms.DockStyle.Top;
            pnlAccessories.Location = new System.Drawing.Point(0, 226);
            pnlAccessories.Name = "pnlAccessories";
            pnlAccessories.Size = new System.Drawing.Size(272, 38);
            pnlAccessories.TabIndex = 9;
            // 
            // pnlAccessContainer
            // 
            this.pnlAccessContainer.AutoSize = true;
            this.pnlAccessContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAccessContainer.Location = new System.Drawing.Point(0, 38);
            this.pnlAccessContainer.Name = "pnlAccessContainer";
            this.pnlAccessContainer.Size = new System.Drawing.Size(272, 0);
            this.pnlAccessContainer.TabIndex = 7;
            // 
            // pnlAccessCaption
            // 
            pnlAccessCaption.Controls.Add(this.lblAccessoriesCaption);
            pnlAccessCaption.Dock = System.Windows.Forms.DockStyle.Top;
            pnlAccessCaption.Location = new System.Drawing.Point(0, 0);
            pnlAccessCaption.Name = "pnlAccessCaption";
            pnlAccessCaption.Size = new System.Drawing.Size(272, 38);
            pnlAccessCaption.TabIndex = 6;
            // 
            // lblAccessoriesCaption
            // 
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.lblAccessoriesCaption.Appearance = appearance17;
            this.lblAccessoriesCaption.AutoSize = true;
            this.lblAccessoriesCaption.Font = new System.Drawing.Font("Arial", 10F);
            this.lblAccessoriesCaption.Location = new System.Drawing.Point(0, 13);
            this.lblAccessoriesCaption.Name = "lblAccessoriesCaption";
            this.lblAccessoriesCaption.Size = new System.Drawing.Size(83, 17);
            this.lblAccessoriesCaption.TabIndex = 6;
            this.lblAccessoriesCaption.Text = "Accessories:";
            // 
            // pnlPlan
            // 
            this.pnlPlan.AutoSize = true;
            this.pnlPlan.Controls.Add(this.lblPlanSection);
            this.pnlPlan.Controls.Add(this.lblSelectedPlan);
            this.pnlPlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlan.Location = new System.Drawing.Point(0, 98);
            this.pnlPlan.Name = "pnlPlan";
            this.pnlPlan.Size = new System.Drawing.Size(272, 89);
            this.pnlPlan.TabIndex = 5;
            // 
            // lblPlanSection
            // 
            this.lblPlanSection.AutoSize = true;
            appearance14.FontData.BoldAsString = "False";
            appearance14.FontData.ItalicAsString = "False";
            appearance14.FontData.Name = "Arial";
            appearance14.FontData.SizeInPoints = 10F;
            appearance14.FontData.StrikeoutAsString = "False";
            appearance14.FontData.UnderlineAsString = "False";
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(62)))), ((int)(((byte)(96)))));
            this.lblPlanSection.Appearance = appearance14;
            this.lblPlanSection.Location = new System.Drawing.Point(5, 38);
            this.lblPlanSection.Name = "lblPlanSection";
            this.lblPlanSection.Size = new System.Drawing.Size(135, 48);
            this.lblPlanSection.TabIndex = 10;
            this.lblPlanSection.TabStop = true;
            this.lblPlanSection.Value = "Plan option <b>Unlimited</b><br/> Term: <b>12</b><br/> Type: <b>Activation</b><br/>" +
    "";
            // 
            // lblSelectedPlan
            // 
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.lblSelectedPlan.Appearance = appearance18;
            this.lblSelectedPlan.AutoSize = true;
            this.lblSelectedPlan.Font = new System.Drawing.Font("Arial", 10F);
            this.lblSelectedPlan.Location = new System.Drawing.Point(0, 13);
            this.lblSelectedPlan.Name = "lblSelectedPlan";
            this.lblSelectedPlan.Size = new System.Drawing.Size(94, 17);
            this.lblSelectedPlan.TabIndex = 10;
            this.lblSelectedPlan.Text = "Selected Plan:";
            // 
            // lblTotalCaption
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            lblTotalCaption.Appearance = appearance1;
            lblTotalCaption.AutoSize = true;
            lblTotalCaption.Font = new System.Drawing.Font("Arial", 12F);
            lblTotalCaption.Location = new System.Drawing.Point(0, 72);
            lblTotalCaption.Name = "lblTotalCaption";
            lblTotalCaption.Size = new System.Drawing.Size(173, 20);
            lblTotalCaption.TabIndex = 4;
            lblTotalCaption.Text = "Equipment Price Total:";
            // 
            // lblTotalEllipse
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            lblTotalEllipse.Appearance = appearance2;
            lblTotalEllipse.AutoSize = true;
            lblTotalEllipse.Font = new System.Drawing.Font("Arial", 12F);
            lblTotalEllipse.Location = new System.Drawing.Point(169, 72);
            lblTotalEllipse.Name = "lblTotalEllipse";
            lblTotalEllipse.Size = new System.Drawing.Size(56, 20);
            lblTotalEllipse.TabIndex = 5;
            lblTotalEllipse.Text = "...........";
            // 
            // lblMRCCaption
            // 
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.lblMRCCaption.Appearance = appearance3;
            this.lblMRCCaption.AutoSize = true;
            this.lblMRCCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMRCCaption.Location = new System.Drawing.Point(0, 40);
            this.lblMRCCaption.Name = "lblMRCCaption";
            this.lblMRCCaption.Size = new System.Drawing.Size(89, 20);
            this.lblMRCCaption.TabIndex = 7;
            this.lblMRCCaption.Text = "MRC Total:";
            // 
            // pnlPlanOptions
            // 
            this.pnlPlanOptions.AutoSize = true;
            this.pnlPlanOptions.Controls.Add(this.pnlPlans);
            this.pnlPlanOptions.Controls.Add(this.pnlPOCaption);
            this.pnlPlanOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlanOptions.Location = new System.Drawing.Point(0, 187);
            this.pnlPlanOptions.Name = "pnlPlanOptions";
            this.pnlPlanOptions.Size = new System.Drawing.Size(272, 39);
            this.pnlPlanOptions.TabIndex = 8;
            // 
            // pnlPlans
            // 
            this.pnlPlans.AutoSize = true;
            this.pnlPlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlans.Location = new System.Drawing.Point(0, 39);
            this.pnlPlans.Name = "pnlPlans";
            this.pnlPlans.Size = new System.Drawing.Size(272, 0);
            this.pnlPlans.TabIndex = 6;
            // 
            // pnlPOCaption
            // 
            this.pnlPOCaption.Controls.Add(this.lblPlanOptionsCaption);
            this.pnlPOCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPOCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlPOCaption.Name = "pnlPOCaption";
            this.pnlPOCaption.Size = new System.Drawing.Size(272, 39);
            this.pnlPOCaption.TabIndex = 5;
            // 
            // lblPlanOptionsCaption
            // 
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(129)))), ((int)(((byte)(129)))));
            this.lblPlanOptionsCaption.Appearance = appearance15;
            this.lblPlanOptionsCaption.AutoSize = true;
            this.lblPlanOptionsCaption.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPlanOptionsCaption.Location = new System.Drawing.Point(0, 13);
            this.lblPlanOptionsCaption.Name = "lblPlanOptionsCaption";
            this.lblPlanOptionsCaption.Size = new System.Drawing.Size(87, 17);
            this.lblPlanOptionsCaption.TabIndex = 5;
            this.lblPlanOptionsCaption.Text = "Plan Options:";
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.lblMRC);
            this.pnlTotal.Controls.Add(this.lblMRCCaption);
            this.pnlTotal.Controls.Add(this.lblMRCEllipse);
            this.pnlTotal.Controls.Add(this.lblTotalPrice);
            this.pnlTotal.Controls.Add(lblTotalCaption);
            this.pnlTotal.Controls.Add(lblTotalEllipse);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotal.Location = new System.Drawing.Point(38, 391);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(272, 116);
            this.pnlTotal.TabIndex = 0;
            // 
            // lblMRC
            // 
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(62)))), ((int)(((byte)(96)))));
            this.lblMRC.Appearance = appearance9;
            this.lblMRC.AutoSize = true;
            this.lblMRC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMRC.Location = new System.Drawing.Point(200, 40);
            this.lblMRC.Name = "lblMRC";
            this.lblMRC.Size = new System.Drawing.Size(56, 20);
            this.lblMRC.TabIndex = 9;
            this.lblMRC.Text = "$35.00";
            // 
            // lblMRCEllipse
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblMRCEllipse.Appearance = appearance4;
            this.lblMRCEllipse.AutoSize = true;
            this.lblMRCEllipse.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMRCEllipse.Location = new System.Drawing.Point(85, 40);
            this.lblMRCEllipse.Name = "lblMRCEllipse";
            this.lblMRCEllipse.Size = new System.Drawing.Size(157, 20);
            this.lblMRCEllipse.TabIndex = 8;
            this.lblMRCEllipse.Text = ".................................";
            // 
            // lblTotalPrice
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(62)))), ((int)(((byte)(96)))));
            this.lblTotalPrice.Appearance = appearance5;
            this.lblTotalPrice.AutoSize = true;
            this.lblTotalPrice.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalPrice.Location = new System.Drawing.Point(200, 72);
            this.lblTotalPrice.Name = "lblTotalPrice";
            this.lblTotalPrice.Size = new System.Drawing.Size(56, 20);
            this.lblTotalPrice.TabIndex = 6;
            this.lblTotalPrice.Text = "$35.00";
            // 
            // phoneSelected
            // 
            this.phoneSelected.Location = new System.Drawing.Point(3, 26);
            this.phoneSelected.Name = "phoneSelected";
            this.phoneSelected.Size = new System.Drawing.Size(266, 69);
            this.phoneSelected.TabIndex = 4;
            // 
            // PhoneData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(pnlData);
            this.Controls.Add(this.pnlTotal);
            this.Name = "PhoneData";
            this.Padding = new System.Windows.Forms.Padding(38, 38, 0, 0);
            this.Size = new System.Drawing.Size(310, 507);
            pnlPhoneName.ResumeLayout(false);
            pnlPhoneName.PerformLayout();
            pnlData.ResumeLayout(false);
            pnlData.PerformLayout();
            pnlAccessories.ResumeLayout(false);
            pnlAccessories.PerformLayout();
            pnlAccessCaption.ResumeLayout(false);
            pnlAccessCaption.PerformLayout();
            this.pnlPlanOptions.ResumeLayout(false);
            this.pnlPlanOptions.PerformLayout();
            this.pnlPOCaption.ResumeLayout(false);
            this.pnlPOCaption.PerformLayout();
            this.pnlPlan.ResumeLayout(false);
            this.pnlPlan.PerformLayout();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTotal;
        private Infragistics.Win.Misc.UltraLabel lblTotalPrice;
        private System.Windows.Forms.Panel pnlPlan;
        private System.Windows.Forms.Panel pnlPlanOptions;
        private Infragistics.Win.Misc.UltraLabel lblPlanOptionsCaption;
        private System.Windows.Forms.Panel pnlPlans;
        private System.Windows.Forms.Panel pnlPOCaption;
        private Infragistics.Win.Misc.UltraLabel lblAccessoriesCaption;
        private System.Windows.Forms.Panel pnlAccessContainer;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPlanSection;
        private Infragistics.Win.Misc.UltraLabel lblSelectedPlan;
        private Infragistics.Win.Misc.UltraLabel lblMRC;
        private Infragistics.Win.Misc.UltraLabel lblMRCCaption;
        private PhoneSelectedForLeftPanel phoneSelected;
        private Infragistics.Win.Misc.UltraLabel lblMRCEllipse;
    }
}
