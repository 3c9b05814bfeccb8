namespace ValnoLia.Client.PhoneChooser
{
    partial class PlanOptionsPage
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.label = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlControls = new Infragistics.Win.Misc.UltraPanel();
            this.phChoicerPlanOptions = new ValnoLia.Client.PhoneChooser.PhChoicerPlanOptions();
            this.phoneData = new ValnoLia.Client.PhoneChooser.PhoneData();
            this.pnlButtons = new Infragistics.Win.Misc.UltraPanel();
            this.btnStartOver = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnNext = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnBack = new MelreVex.Wireless.Client.Sales.ImageButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValnoLia.Client.PhoneChooser.PlanOptionsPage));
            this.panelTopRight = new Infragistics.Win.Misc.UltraPanel();
            this.btnWishList = new ValnoLia.Client.PhoneChooser.WishListButton();
            Infragistics.Win.Misc.UltraLabel bvlTop_Bottom = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnlControls.ClientArea.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.pnlButtons.ClientArea.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            this.panelTopRight.ClientArea.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.Image = global::ValnoLia.Client.PhoneChooser.Properties.Resources.ServiceLabel;
            this.label.Appearance = appearance1;
            this.label.ImageSize = new System.Drawing.Size(365, 40);
            this.label.Location = new System.Drawing.Point(30, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(365, 40);
            this.label.TabIndex = 5;
            // 
            // pnlControls
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.pnlControls.Appearance = appearance2;
            // 
            // pnlControls.ClientArea
            // 
            this.pnlControls.ClientArea.Controls.Add(this.phChoicerPlanOptions);
            this.pnlControls.ClientArea.Controls.Add(this.phoneData);
            this.pnlControls.ClientArea.Controls.Add(this.pnlButtons);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(0, 52);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(994, 534);
            this.pnlControls.TabIndex = 30;
            // 
            // phChoicerPlanOptions
            // 
            this.phChoicerPlanOptions.CurrentItem = null;
            this.phChoicerPlanOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phChoicerPlanOptions.Location = new System.Drawing.Point(320, 0);
            this.phChoicerPlanOptions.Name = "phChoicerPlanOptions";
            this.phChoicerPlanOptions.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.phChoicerPlanOptions.Size = new System.Drawing.Size(674, 463);
            this.phChoicerPlanOptions.TabIndex = 32;
            this.phChoicerPlanOptions.OnPlanOptionSelected += new ValnoLia.Client.PhoneChooser.OnDataChanged(this.PlanOptionsChanged);
            // 
            // phoneData
            // 
            this.phoneData.BackColor = System.Drawing.Color.Transparent;
            this.phoneData.Dock = System.Windows.Forms.DockStyle.Left;
            this.phoneData.Location = new System.Drawing.Point(0, 0);
            this.phoneData.Name = "phoneData";
            this.phoneData.Padding = new System.Windows.Forms.Padding(38, 38, 0, 0);
            this.phoneData.Size = new System.Drawing.Size(320, 463);
            this.phoneData.TabIndex = 31;
            // 
            // pnlButtons
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(20, 37, 65);
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(66, 91, 122);
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlButtons.Appearance = appearance5;
            // 
            // pnlButtons.ClientArea
            // 
            this.pnlButtons.ClientArea.Controls.Add(this.btnStartOver);
            this.pnlButtons.ClientArea.Controls.Add(this.btnNext);
            this.pnlButtons.ClientArea.Controls.Add(this.btnBack);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 463);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(994, 71);
            this.pnlButtons.TabIndex = 30;
            // 
            // btnStartOver
            // 
            this.btnStartOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartOver.BackColor = System.Drawing.Color.Transparent;
            this.btnStartOver.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartOver.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_pressed;
            this.btnStartOver.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_hover;
            this.btnStartOver.Location = new System.Drawing.Point(12, 21);
            this.btnStartOver.Name = "btnStartOver";
            this.btnStartOver.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over;
            this.btnStartOver.Size = new System.Drawing.Size(120, 28);
            this.btnStartOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStartOver.TabIndex = 33;
            this.btnStartOver.TabStop = false;
            this.btnStartOver.Click += new System.EventHandler(this.btnStartOver_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button_pressed;
            this.btnNext.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button_hover;
            this.btnNext.Location = new System.Drawing.Point(862, 21);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_button;
            this.btnNext.Size = new System.Drawing.Size(120, 28);
            this.btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 32;
            this.btnNext.TabStop = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button_pressed;
            this.btnBack.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button_hover;
            this.btnBack.Location = new System.Drawing.Point(728, 21);
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_button;
            this.btnBack.Size = new System.Drawing.Size(120, 28);
            this.btnBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBack.TabIndex = 31;
            this.btnBack.TabStop = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelTopRight
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(20, 37, 65);
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(66, 91, 122);
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.panelTopRight.Appearance = appearance3;
            // 
            // panelTopRight.ClientArea
            // 
            this.panelTopRight.ClientArea.Controls.Add(this.btnWishList);
            this.panelTopRight.ClientArea.Controls.Add(this.label);
            this.panelTopRight.ClientArea.Controls.Add(bvlTop_Bottom);
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRight.Location = new System.Drawing.Point(0, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(994, 52);
            this.panelTopRight.TabIndex = 31;
            // 
            // btnWishList
            // 
            this.btnWishList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWishList.BackColor = System.Drawing.Color.Transparent;
            this.btnWishList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWishList.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Location = new System.Drawing.Point(769, 12);
			this.btnWishList.Font = new System.Drawing.Font("Arial", 10F);
            this.btnWishList.Name = "btnWishList";
            this.btnWishList.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Size = new System.Drawing.Size(218, 28);
            this.btnWishList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWishList.TabIndex = 28;
            this.btnWishList.TabStop = false;
            this.btnWishList.Click += new System.EventHandler(this.btnWishlist_Click);
            // 
            // bvlTop_Bottom
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(90, 128, 162);
            bvlTop_Bottom.Appearance = appearance4;
            bvlTop_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            bvlTop_Bottom.Location = new System.Drawing.Point(0, 51);
            bvlTop_Bottom.Name = "bvlTop_Bottom";
            bvlTop_Bottom.Size = new System.Drawing.Size(994, 1);
            bvlTop_Bottom.TabIndex = 4;
            // 
            // PlanOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.panelTopRight);
            this.Name = "PlanOptionsPage";
            this.Size = new System.Drawing.Size(994, 586);
            this.pnlControls.ClientArea.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlButtons.ClientArea.ResumeLayout(false);
            this.pnlButtons.ClientArea.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            this.panelTopRight.ClientArea.ResumeLayout(false);
            this.panelTopRight.ClientArea.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlControls;
        private Infragistics.Win.Misc.UltraPanel pnlButtons;
        private PhChoicerPlanOptions phChoicerPlanOptions;
        private PhoneData phoneData;
        private Infragistics.Win.Misc.UltraPanel panelTopRight;
        private WishListButton btnWishList;
        private MelreVex.Wireless.Client.Sales.ImageButton btnNext;
        private MelreVex.Wireless.Client.Sales.ImageButton btnBack;
        private MelreVex.Wireless.Client.Sales.ImageButton btnStartOver;
        private Infragistics.Win.Misc.UltraLabel label;
    }
}
