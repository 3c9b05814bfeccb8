namespace ValnoLia.Client.PhoneChooser
{
    partial class PhoneImageAndDescription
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel lblBevel;
            Infragistics.Win.Misc.UltraLabel lblTypeCaption;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblTerm;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblRatePlanCaption;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblPriceSelectedPlanCaption;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            this.lblFullDescription = new Infragistics.Win.Misc.UltraLabel();
            this.pbImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pnlFeatures = new Infragistics.Win.Misc.UltraPanel();
            this.lblRetailPrice = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPlan = new Infragistics.Win.Misc.UltraPanel();
            this.lblPlanPrice = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbTerms = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRatePlan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.timer = new System.Windows.Forms.Timer(this.components);
            lblBevel = new Infragistics.Win.Misc.UltraLabel();
            lblTypeCaption = new Infragistics.Win.Misc.UltraLabel();
            lblTerm = new Infragistics.Win.Misc.UltraLabel();
            lblRatePlanCaption = new Infragistics.Win.Misc.UltraLabel();
            lblPriceSelectedPlanCaption = new Infragistics.Win.Misc.UltraLabel();
            this.pnlFeatures.SuspendLayout();
            this.pnlPlan.ClientArea.SuspendLayout();
            this.pnlPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRatePlan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBevel
            // 
            lblBevel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblBevel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            lblBevel.Location = new System.Drawing.Point( 333, 34 );
            lblBevel.Name = "lblBevel";
            lblBevel.Size = new System.Drawing.Size( 2, 353 );
            lblBevel.TabIndex = 1;
            // 
            // lblTypeCaption
            // 
            lblTypeCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            appearance15.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            lblTypeCaption.Appearance = appearance15;
            lblTypeCaption.Font = new System.Drawing.Font( "Arial", 10F );
            lblTypeCaption.Location = new System.Drawing.Point( 312, 65 );
            lblTypeCaption.Name = "lblTypeCaption";
            lblTypeCaption.Size = new System.Drawing.Size( 116, 18 );
            lblTypeCaption.TabIndex = 17;
            lblTypeCaption.Text = "Type";
            // 
            // lblTerm
            // 
            lblTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            appearance16.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            lblTerm.Appearance = appearance16;
            lblTerm.Font = new System.Drawing.Font( "Arial", 10F );
            lblTerm.Location = new System.Drawing.Point( 312, 38 );
            lblTerm.Name = "lblTerm";
            lblTerm.Size = new System.Drawing.Size( 116, 18 );
            lblTerm.TabIndex = 15;
            lblTerm.Text = "Term";
            // 
            // lblRatePlanCaption
            // 
            lblRatePlanCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            appearance17.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            lblRatePlanCaption.Appearance = appearance17;
            lblRatePlanCaption.Font = new System.Drawing.Font( "Arial", 10F );
            lblRatePlanCaption.Location = new System.Drawing.Point( 312, 11 );
            lblRatePlanCaption.Name = "lblRatePlanCaption";
            lblRatePlanCaption.Size = new System.Drawing.Size( 116, 18 );
            lblRatePlanCaption.TabIndex = 13;
            lblRatePlanCaption.Text = "Rate Plan";
            // 
            // lblPriceSelectedPlanCaption
            // 
            appearance7.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            lblPriceSelectedPlanCaption.Appearance = appearance7;
            lblPriceSelectedPlanCaption.Font = new System.Drawing.Font( "Arial", 10F );
            lblPriceSelectedPlanCaption.Location = new System.Drawing.Point( 3, 4 );
            lblPriceSelectedPlanCaption.Name = "lblPriceSelectedPlanCaption";
            lblPriceSelectedPlanCaption.Size = new System.Drawing.Size( 307, 23 );
            lblPriceSelectedPlanCaption.TabIndex = 19;
            lblPriceSelectedPlanCaption.Text = "Price of phone with selected plan";
            // 
            // lblFullDescription
            // 
            appearance8.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            this.lblFullDescription.Appearance = appearance8;
            this.lblFullDescription.AutoSize = true;
            this.lblFullDescription.Font = new System.Drawing.Font( "Arial", 14F, System.Drawing.FontStyle.Bold );
            this.lblFullDescription.Location = new System.Drawing.Point( 378, 34 );
            this.lblFullDescription.Name = "lblFullDescription";
            this.lblFullDescription.Size = new System.Drawing.Size( 202, 24 );
            this.lblFullDescription.TabIndex = 2;
            this.lblFullDescription.Text = "Blackberry Bold 9700";
            // 
            // pbImage
            // 
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pbImage.BackColor = System.Drawing.Color.Transparent;
            this.pbImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbImage.DefaultImage = ((System.Drawing.Image)(ValnoLia.Client.PhoneChooser.Properties.Resources.NoImage));
            this.pbImage.Location = new System.Drawing.Point( 6, 34 );
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size( 303, 353 );
            this.pbImage.TabIndex = 0;
            // 
            // pnlFeatures
            // 
            this.pnlFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.pnlFeatures.Appearance = appearance10;
            this.pnlFeatures.AutoScroll = true;
            this.pnlFeatures.Location = new System.Drawing.Point( 378, 89 );
            this.pnlFeatures.Name = "pnlFeatures";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.pnlFeatures.ScrollBarLook = scrollBarLook1;
            this.pnlFeatures.Size = new System.Drawing.Size( 263, 298 );
            this.pnlFeatures.TabIndex = 3;
            // 
            // lblRetailPrice
            // 
            appearance12.ForeColor = System.Drawing.Color.FromArgb( 191, 191, 191 );
            this.lblRetailPrice.Appearance = appearance12;
            this.lblRetailPrice.AutoSize = true;
            this.lblRetailPrice.Font = new System.Drawing.Font( "Arial", 11F );
            this.lblRetailPrice.Location = new System.Drawing.Point( 378, 60 );
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size( 49, 19 );
            this.lblRetailPrice.TabIndex = 4;
            this.lblRetailPrice.Text = "MSRP";
            // 
            // pnlPlan
            // 
            this.pnlPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // pnlPlan.ClientArea
            // 
            this.pnlPlan.ClientArea.Controls.Add( this.lblPlanPrice );
            this.pnlPlan.ClientArea.Controls.Add( lblPriceSelectedPlanCaption );
            this.pnlPlan.ClientArea.Controls.Add( this.cmbTypes );
            this.pnlPlan.ClientArea.Controls.Add( lblTypeCaption );
            this.pnlPlan.ClientArea.Controls.Add( this.cmbTerms );
            this.pnlPlan.ClientArea.Controls.Add( lblTerm );
            this.pnlPlan.ClientArea.Controls.Add( this.cmbRatePlan );
            this.pnlPlan.ClientArea.Controls.Add( lblRatePlanCaption );
            this.pnlPlan.Location = new System.Drawing.Point( 3, 393 );
            this.pnlPlan.Name = "pnlPlan";
            this.pnlPlan.Size = new System.Drawing.Size( 640, 123 );
            this.pnlPlan.TabIndex = 7;
            // 
            // lblPlanPrice
            // 
            appearance29.ForeColor = System.Drawing.Color.FromArgb( 41, 62, 96 );
            appearance29.TextHAlignAsString = "Center";
            appearance29.TextVAlignAsString = "Middle";
            this.lblPlanPrice.Appearance = appearance29;
            this.lblPlanPrice.Font = new System.Drawing.Font( "Arial", 13F, System.Drawing.FontStyle.Bold );
            this.lblPlanPrice.Location = new System.Drawing.Point( 27, 33 );
            this.lblPlanPrice.Name = "lblPlanPrice";
            this.lblPlanPrice.Size = new System.Drawing.Size( 250, 27 );
            this.lblPlanPrice.TabIndex = 20;
            // 
            // cmbTypes
            // 
            this.cmbTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTypes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbTypes.Font = new System.Drawing.Font( "Arial", 10F );
            this.cmbTypes.Location = new System.Drawing.Point( 435, 62 );
            this.cmbTypes.Name = "cmbTypes";
            this.cmbTypes.Size = new System.Drawing.Size( 201, 24 );
            this.cmbTypes.TabIndex = 18;
            this.cmbTypes.ValueChanged += new System.EventHandler( this.cmbTypes_ValueChanged );
            // 
            // cmbTerms
            // 
            this.cmbTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTerms.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbTerms.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbTerms.Font = new System.Drawing.Font( "Arial", 10F );
            this.cmbTerms.Location = new System.Drawing.Point( 435, 35 );
            this.cmbTerms.Name = "cmbTerms";
            this.cmbTerms.Size = new System.Drawing.Size( 201, 24 );
            this.cmbTerms.TabIndex = 16;
            this.cmbTerms.ValueChanged += new System.EventHandler( this.cmbTerms_ValueChanged );
            // 
            // cmbRatePlan
            // 
            this.cmbRatePlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbRatePlan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cmbRatePlan.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbRatePlan.Font = new System.Drawing.Font( "Arial", 10F );
            this.cmbRatePlan.Location = new System.Drawing.Point( 435, 8 );
            this.cmbRatePlan.Name = "cmbRatePlan";
            this.cmbRatePlan.Size = new System.Drawing.Size( 201, 24 );
            this.cmbRatePlan.TabIndex = 14;
            this.cmbRatePlan.ValueChanged += new System.EventHandler( this.cmbRatePlan_ValueChanged );
            // 
            // timer
            // 
            this.timer.Interval = 250;
            this.timer.Tick += new System.EventHandler( this.timer_Tick );
            // 
            // PhoneImageAndDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add( this.pnlPlan );
            this.Controls.Add( this.lblRetailPrice );
            this.Controls.Add( this.pnlFeatures );
            this.Controls.Add( this.lblFullDescription );
            this.Controls.Add( lblBevel );
            this.Controls.Add( this.pbImage );
            this.Name = "PhoneImageAndDescription";
            this.Size = new System.Drawing.Size( 650, 507 );
            this.pnlFeatures.ResumeLayout( false );
            this.pnlPlan.ClientArea.ResumeLayout( false );
            this.pnlPlan.ClientArea.PerformLayout();
            this.pnlPlan.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.cmbTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRatePlan)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblFullDescription;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbImage;
        private Infragistics.Win.Misc.UltraPanel pnlFeatures;
        private Infragistics.Win.Misc.UltraLabel lblRetailPrice;
        private Infragistics.Win.Misc.UltraPanel pnlPlan;
        private Infragistics.Win.Misc.UltraLabel lblPlanPrice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypes;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTerms;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRatePlan;
        private System.Windows.Forms.Timer timer;
    }
}
