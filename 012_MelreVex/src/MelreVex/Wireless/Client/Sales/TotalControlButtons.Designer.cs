namespace MelreVex.Wireless.Client.Sales
{
    partial class TotalControlButtons
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalControlButtons));
            this.btnTender = new System.Windows.Forms.Button();
            this.lb_CostAmount = new System.Windows.Forms.Label();
            this.lb_AuthorizedAmount = new System.Windows.Forms.Label();
            this.lb_TaxAmount = new System.Windows.Forms.Label();
            this.lb_DiscontAmount = new System.Windows.Forms.Label();
            this.lb_TotalAmount = new System.Windows.Forms.Label();
            this.pictureBoxSettings = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureBoxSubtotal = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureBoxAuthorizedAmount = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.includeTax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.buttonTotal = new TenderButton();
            this.buttonReturns = new ImageButton();
            this.buttonTotalDisabled = new TenderButton();
            this.buttonTax = new TaxButton();
            ((System.ComponentModel.ISupportInitialize)(this.includeTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTotalDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTax)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTender
            // 
            this.btnTender.Location = new System.Drawing.Point(195, 104);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new System.Drawing.Size(75, 23);
            this.btnTender.TabIndex = 22;
            this.btnTender.Text = "&Tender";
            this.btnTender.UseVisualStyleBackColor = true;
            this.btnTender.Visible = false;
            this.btnTender.EnabledChanged += new System.EventHandler(this.btnTender_EnabledChanged);
            // 
            // lb_CostAmount
            // 
            this.lb_CostAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_CostAmount.AutoSize = true;
            this.lb_CostAmount.BackColor = System.Drawing.Color.Transparent;
            this.lb_CostAmount.Font = new System.Drawing.Font("Arial", 8.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_CostAmount.ForeColor = System.Drawing.Color.White;
            this.lb_CostAmount.Location = new System.Drawing.Point(200, 54);
            this.lb_CostAmount.Name = "lb_CostAmount";
            this.lb_CostAmount.Size = new System.Drawing.Size(31, 15);
            this.lb_CostAmount.TabIndex = 23;
            this.lb_CostAmount.Text = "$0.0";
            // 
            // lb_AuthorizedAmount
            // 
            this.lb_AuthorizedAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_AuthorizedAmount.AutoSize = true;
            this.lb_AuthorizedAmount.BackColor = System.Drawing.Color.Transparent;
            this.lb_AuthorizedAmount.Font = new System.Drawing.Font("Arial", 8.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_AuthorizedAmount.ForeColor = System.Drawing.Color.White;
            this.lb_AuthorizedAmount.Location = new System.Drawing.Point(0, 54);
            this.lb_AuthorizedAmount.Name = "lb_AuthorizedAmount";
            this.lb_AuthorizedAmount.Size = new System.Drawing.Size(103, 19);
            this.lb_AuthorizedAmount.TabIndex = 24;
            this.lb_AuthorizedAmount.Visible = false;
            // 
            // pictureBoxAuthorizedAmount
            // 
            this.pictureBoxAuthorizedAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxAuthorizedAmount.AutoSize = true;
            this.pictureBoxAuthorizedAmount.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAuthorizedAmount.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxAuthorizedAmount.Image = resources.GetObject("pictureBoxAuthAmount.Image");
            this.pictureBoxAuthorizedAmount.Location = new System.Drawing.Point(0, 25);
            this.pictureBoxAuthorizedAmount.Name = "pictureBoxAuthorizedAmount";
            this.pictureBoxAuthorizedAmount.Size = new System.Drawing.Size(88, 22);
            this.pictureBoxAuthorizedAmount.TabIndex = 26;
            this.pictureBoxAuthorizedAmount.Visible = false;
            // 
            // lb_TaxAmount
            // 
            this.lb_TaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_TaxAmount.AutoSize = true;
            this.lb_TaxAmount.BackColor = System.Drawing.Color.Transparent;
            this.lb_TaxAmount.Font = new System.Drawing.Font("Arial", 8.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_TaxAmount.ForeColor = System.Drawing.Color.White;
            this.lb_TaxAmount.Location = new System.Drawing.Point(535, 54);
            this.lb_TaxAmount.Name = "lb_TaxAmount";
            this.lb_TaxAmount.Size = new System.Drawing.Size(31, 15);
            this.lb_TaxAmount.TabIndex = 23;
            this.lb_TaxAmount.Text = "$0.0";
            this.lb_TaxAmount.TextChanged += new System.EventHandler(this.lb_TaxAmount_TextChanged);
            // 
            // lb_DiscontAmount
            // 
            this.lb_DiscontAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_DiscontAmount.AutoSize = true;
            this.lb_DiscontAmount.BackColor = System.Drawing.Color.Transparent;
            this.lb_DiscontAmount.Font = new System.Drawing.Font("Arial", 8.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_DiscontAmount.ForeColor = System.Drawing.Color.White;
            this.lb_DiscontAmount.Location = new System.Drawing.Point(364, 54);
            this.lb_DiscontAmount.Name = "lb_DiscontAmount";
            this.lb_DiscontAmount.Size = new System.Drawing.Size(31, 15);
            this.lb_DiscontAmount.TabIndex = 20;
            this.lb_DiscontAmount.Text = "$0.0";
            // 
            // lb_TotalAmount
            // 
            this.lb_TotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_TotalAmount.AutoSize = true;
            this.lb_TotalAmount.BackColor = System.Drawing.Color.Transparent;
            this.lb_TotalAmount.Font = new System.Drawing.Font("Arial", 8.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_TotalAmount.ForeColor = System.Drawing.Color.White;
            this.lb_TotalAmount.Location = new System.Drawing.Point(276, 112);
            this.lb_TotalAmount.Name = "lb_TotalAmount";
            this.lb_TotalAmount.Size = new System.Drawing.Size(31, 15);
            this.lb_TotalAmount.TabIndex = 19;
            this.lb_TotalAmount.Text = "$0.0";
            this.lb_TotalAmount.Visible = false;
            this.lb_TotalAmount.TextChanged += new System.EventHandler(this.lb_TotalAmount_TextChanged);
            // 
            // pictureBoxSettings
            // 
            this.pictureBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSettings.AutoSize = true;
            this.pictureBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSettings.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxSettings.Image = resources.GetObject("pictureBoxSettings.Image");
            this.pictureBoxSettings.Location = new System.Drawing.Point(363, 25);
            this.pictureBoxSettings.Name = "pictureBoxSettings";
            this.pictureBoxSettings.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.pictureBoxSettings.Size = new System.Drawing.Size(88, 22);
            this.pictureBoxSettings.TabIndex = 16;
            // 
            // pictureBoxSubtotal
            // 
            this.pictureBoxSubtotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSubtotal.AutoSize = true;
            this.pictureBoxSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSubtotal.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxSubtotal.Image = resources.GetObject("pictureBoxSubtotal.Image");
            this.pictureBoxSubtotal.Location = new System.Drawing.Point(194, 25);
            this.pictureBoxSubtotal.Name = "pictureBoxSubtotal";
            this.pictureBoxSubtotal.Size = new System.Drawing.Size(88, 22);
            this.pictureBoxSubtotal.TabIndex = 15;
            // 
            // includeTax
            // 
            this.includeTax.Location = new System.Drawing.Point(196, 4);
            this.includeTax.Name = "includeTax";
            this.includeTax.Size = new System.Drawing.Size(120, 20);
            this.includeTax.TabIndex = 26;
            this.includeTax.Text = "includeTax";
            this.includeTax.Visible = false;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox1.AutoSize = true;
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(529, 24);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBox1.Size = new System.Drawing.Size(88, 22);
            this.ultraPictureBox1.TabIndex = 27;
            // 
            // buttonTotal
            // 
            this.buttonTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTotal.BackColor = System.Drawing.Color.Transparent;
            this.buttonTotal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTotal.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTotal.DownImage")));
            this.buttonTotal.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTotal.HoverImage")));
            this.buttonTotal.Location = new System.Drawing.Point(679, 4);
            this.buttonTotal.Name = "buttonTotal";
            this.buttonTotal.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTotal.NormalImage")));
            this.buttonTotal.Size = new System.Drawing.Size(226, 77);
            this.buttonTotal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTotal.TabIndex = 18;
            this.buttonTotal.TabStop = false;
            this.buttonTotal.TotalSum = null;
            this.buttonTotal.Visible = false;
            this.buttonTotal.Click += new System.EventHandler(this.buttonTotal_Click);
            // 
            // buttonReturns
            // 
            this.buttonReturns.BackColor = System.Drawing.Color.Transparent;
            this.buttonReturns.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonReturns.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.DownImage")));
            this.buttonReturns.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.HoverImage")));
            this.buttonReturns.Location = new System.Drawing.Point(15, 24);
            this.buttonReturns.Name = "buttonReturns";
            this.buttonReturns.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.NormalImage")));
            this.buttonReturns.Size = new System.Drawing.Size(175, 38);
            this.buttonReturns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonReturns.TabIndex = 14;
            this.buttonReturns.TabStop = false;
            this.buttonReturns.Click += new System.EventHandler(this.buttonReturns_Click);
            // 
            // buttonTotalDisabled
            // 
            this.buttonTotalDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTotalDisabled.BackColor = System.Drawing.Color.Transparent;
            this.buttonTotalDisabled.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTotalDisabled.DownImage = null;
            this.buttonTotalDisabled.HoverImage = null;
            this.buttonTotalDisabled.Location = new System.Drawing.Point(679, 4);
            this.buttonTotalDisabled.Name = "buttonTotalDisabled";
            this.buttonTotalDisabled.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTotalDisabled.NormalImage")));
            this.buttonTotalDisabled.Size = new System.Drawing.Size(226, 77);
            this.buttonTotalDisabled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTotalDisabled.TabIndex = 24;
            this.buttonTotalDisabled.TabStop = false;
            this.buttonTotalDisabled.TotalSum = null;
            // 
            // buttonTax
            // 
            this.buttonTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTax.BackColor = System.Drawing.Color.Transparent;
            this.buttonTax.Checked = false;
            this.buttonTax.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTax.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTax.DownImage")));
            this.buttonTax.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTax.HoverImage")));
            this.buttonTax.Location = new System.Drawing.Point(487, 4);
            this.buttonTax.Name = "buttonTax";
            this.buttonTax.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTax.NormalImage")));
            this.buttonTax.Size = new System.Drawing.Size(186, 77);
            this.buttonTax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTax.TabIndex = 28;
            this.buttonTax.TabStop = false;
            this.buttonTax.TaxSum = null;
            this.buttonTax.Click += new System.EventHandler(this.buttonTax_Click);
            // 
            // TotalControlButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            this.Controls.Add(this.buttonTax);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.includeTax);
            this.Controls.Add(this.btnTender);
            this.Controls.Add(this.lb_CostAmount);
            this.Controls.Add(this.lb_AuthorizedAmount);
            this.Controls.Add(this.pictureBoxAuthorizedAmount);
            this.Controls.Add(this.buttonTotal);
            this.Controls.Add(this.lb_TaxAmount);
            this.Controls.Add(this.buttonReturns);
            this.Controls.Add(this.lb_DiscontAmount);
            this.Controls.Add(this.pictureBoxSubtotal);
            this.Controls.Add(this.lb_TotalAmount);
            this.Controls.Add(this.pictureBoxSettings);
            this.Controls.Add(this.buttonTotalDisabled);
            this.Name = "TotalControlButtons";
            this.Size = new System.Drawing.Size(910, 173);
            ((System.ComponentModel.ISupportInitialize)(this.includeTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTotalDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ImageButton buttonReturns;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxSettings;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxAuthorizedAmount;
        private TenderButton buttonTotal;
        public System.Windows.Forms.Label lb_TaxAmount;
        public System.Windows.Forms.Label lb_DiscontAmount;
        public System.Windows.Forms.Label lb_TotalAmount;
        public System.Windows.Forms.Label lb_CostAmount;
        public System.Windows.Forms.Label lb_AuthorizedAmount;
        public System.Windows.Forms.Button btnTender;
        private TenderButton buttonTotalDisabled;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor includeTax;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private TaxButton buttonTax;
    }
}
