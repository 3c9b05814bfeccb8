namespace ValnoLia.Client.PhoneChooser
{
    partial class PlanSelectionPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel bvlTop_Bottom;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanSelectionPage));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.label = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtons = new Infragistics.Win.Misc.UltraPanel();
            this.btnStartOver = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnNext = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnBack = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.pnlControls = new Infragistics.Win.Misc.UltraPanel();
            this.panelTopRight = new Infragistics.Win.Misc.UltraPanel();
            this.btnWishList = new ValnoLia.Client.PhoneChooser.WishListButton();
            this.phoneImageAndDescr = new ValnoLia.Client.PhoneChooser.PhoneImageAndDescription();
            this.phoneData = new ValnoLia.Client.PhoneChooser.PhoneData();
            bvlTop_Bottom = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtons.ClientArea.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            this.pnlControls.ClientArea.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.panelTopRight.ClientArea.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).BeginInit();
            this.SuspendLayout();
            // 
            // bvlTop_Bottom
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(128)))), ((int)(((byte)(162)))));
            bvlTop_Bottom.Appearance = appearance5;
            bvlTop_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            bvlTop_Bottom.Location = new System.Drawing.Point(0, 51);
            bvlTop_Bottom.Name = "bvlTop_Bottom";
            bvlTop_Bottom.Size = new System.Drawing.Size(994, 1);
            bvlTop_Bottom.TabIndex = 4;
            // 
            // label
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.Image = global::ValnoLia.Client.PhoneChooser.Properties.Resources.PlanLabel;
            this.label.Appearance = appearance4;
            this.label.ImageSize = new System.Drawing.Size(365, 40);
            this.label.Location = new System.Drawing.Point(30, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(365, 40);
            this.label.TabIndex = 5;
            // 
            // pnlButtons
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlButtons.Appearance = appearance1;
            this.pnlButtons.ClientArea.Controls.Add(this.btnStartOver);
            this.pnlButtons.ClientArea.Controls.Add(this.btnNext);
            this.pnlButtons.ClientArea.Controls.Add(this.btnBack);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 515);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(994, 71);
            this.pnlButtons.TabIndex = 26;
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
            this.btnStartOver.TabIndex = 30;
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
            this.btnNext.TabIndex = 29;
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
            this.btnBack.TabIndex = 28;
            this.btnBack.TabStop = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlControls
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.pnlControls.Appearance = appearance3;
            this.pnlControls.ClientArea.Controls.Add(this.phoneImageAndDescr);
            this.pnlControls.ClientArea.Controls.Add(this.phoneData);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(0, 52);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(994, 463);
            this.pnlControls.TabIndex = 27;
            // 
            // panelTopRight
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.panelTopRight.Appearance = appearance2;
            this.panelTopRight.ClientArea.Controls.Add(this.btnWishList);
            this.panelTopRight.ClientArea.Controls.Add(this.label);
            this.panelTopRight.ClientArea.Controls.Add(bvlTop_Bottom);
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRight.Location = new System.Drawing.Point(0, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(994, 52);
            this.panelTopRight.TabIndex = 28;
            // 
            // btnWishList
            // 
            this.btnWishList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWishList.BackColor = System.Drawing.Color.Transparent;
            this.btnWishList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWishList.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Location = new System.Drawing.Point(769, 12);
            this.btnWishList.Font = new System.Drawing.Font("Arial", 10);
            this.btnWishList.Name = "btnWishList";
            this.btnWishList.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Size = new System.Drawing.Size(218, 28);
            this.btnWishList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWishList.TabIndex = 28;
            this.btnWishList.TabStop = false;
            this.btnWishList.Click += new System.EventHandler(this.btnWishlist_Click);
            // 
            // phoneImageAndDescr
            // 
            this.phoneImageAndDescr.BackColor = System.Drawing.Color.White;
            this.phoneImageAndDescr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneImageAndDescr.Location = new System.Drawing.Point(320, 0);
            this.phoneImageAndDescr.Name = "phoneImageAndDescr";
            this.phoneImageAndDescr.Size = new System.Drawing.Size(674, 463);
            this.phoneImageAndDescr.TabIndex = 1;
            this.phoneImageAndDescr.DataChanged +=
                new ValnoLia.Client.PhoneChooser.OnDataChanged(this
                    .phoneImageAndDescr_DataChanged);
            // 
            // phoneData
            // 
            this.phoneData.BackColor = System.Drawing.Color.Transparent;
            this.phoneData.Dock = System.Windows.Forms.DockStyle.Left;
            this.phoneData.Location = new System.Drawing.Point(0, 0);
            this.phoneData.Name = "phoneData";
            this.phoneData.Padding = new System.Windows.Forms.Padding(38, 38, 0, 0);
            this.phoneData.Size = new System.Drawing.Size(320, 463);
            this.phoneData.TabIndex = 0;
            // 
            // PlanSelectionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.panelTopRight);
            this.Name = "PlanSelectionPage";
            this.Size = new System.Drawing.Size(994, 586);
            this.pnlButtons.ClientArea.ResumeLayout(false);
            this.pnlButtons.ClientArea.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnStartOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            this.pnlControls.ClientArea.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.panelTopRight.ClientArea.ResumeLayout(false);
            this.panelTopRight.ClientArea.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWishList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlButtons;
        private Infragistics.Win.Misc.UltraPanel pnlControls;
        private PhoneData phoneData;
        private PhoneImageAndDescription phoneImageAndDescr;
        private Infragistics.Win.Misc.UltraPanel panelTopRight;
        private MelreVex.Wireless.Client.Sales.ImageButton btnNext;
        private MelreVex.Wireless.Client.Sales.ImageButton btnBack;
        private MelreVex.Wireless.Client.Sales.ImageButton btnStartOver;
        private WishListButton btnWishList;
        private Infragistics.Win.Misc.UltraLabel label;
    }
}
