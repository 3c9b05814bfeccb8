namespace ValnoLia.Client.PhoneChooser
{
    partial class WishListScreenControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WishListScreenControl));
            MelreVex.Wireless.Client.Sales.ImageButton btnPrint;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.wishListScreenDataSet = new ValnoLia.Client.PhoneChooser.PageControls.WishListScreenDataSet();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            btnPrint = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnClearList = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnContinue = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.pnlButtons = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGridBagLayoutPanel1 = new Infragistics.Win.Misc.UltraGridBagLayoutPanel();
            this.pnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.pnlMiddle = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wishListScreenDataSet)).BeginInit();
            this.pnlButtons.ClientArea.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMiddle.ClientArea.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearList
            // 
            this.btnClearList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearList.DownImage = ((System.Drawing.Image)(resources.GetObject("btnClearList.DownImage")));
            this.btnClearList.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnClearList.HoverImage")));
            this.btnClearList.Location = new System.Drawing.Point(145, 21);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnClearList.NormalImage")));
            this.btnClearList.Size = new System.Drawing.Size(120, 28);
            this.btnClearList.TabIndex = 32;
            this.btnClearList.TabStop = false;
            this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
            // 
            // btnPrint
            // 
            btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            btnPrint.DownImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.DownImage")));
            btnPrint.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.HoverImage")));
            btnPrint.Location = new System.Drawing.Point(12, 21);
            btnPrint.Name = "btnPrint";
            btnPrint.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.NormalImage")));
            btnPrint.Size = new System.Drawing.Size(120, 28);
            btnPrint.TabIndex = 31;
            btnPrint.TabStop = false;
            btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // wishListScreenDataSet
            // 
            this.wishListScreenDataSet.DataSetName = "WishListScreenDataSet";
            this.wishListScreenDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer
            // 
            this.reportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.LocalReport.EnableHyperlinks = true;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ValnoLia.Client.PhoneChooser.PageControls.WishListScreen.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.ShowToolBar = false;
            this.reportViewer.Size = new System.Drawing.Size(1010, 535);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.reportViewer_ReportExport);
            this.reportViewer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.reportViewer_Hyperlink);
            this.reportViewer.ReportError += new Microsoft.Reporting.WinForms.ReportErrorEventHandler(this.reportViewer_ReportError);
            // 
            // pnlButtons
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlButtons.Appearance = appearance2;
            // 
            // pnlButtons.ClientArea
            // 
            this.pnlButtons.ClientArea.Controls.Add(btnPrint);
            this.pnlButtons.ClientArea.Controls.Add(this.btnClearList);
            this.pnlButtons.ClientArea.Controls.Add(this.ultraGridBagLayoutPanel1);
            this.pnlButtons.ClientArea.Controls.Add(this.btnContinue);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 575);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1010, 71);
            this.pnlButtons.TabIndex = 2;
            // 
            // ultraGridBagLayoutPanel1
            // 
            this.ultraGridBagLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGridBagLayoutPanel1.Location = new System.Drawing.Point(271, 6);
            this.ultraGridBagLayoutPanel1.Name = "ultraGridBagLayoutPanel1";
            this.ultraGridBagLayoutPanel1.Size = new System.Drawing.Size(585, 49);
            this.ultraGridBagLayoutPanel1.TabIndex = 35;
            // 
            // btnContinue
            // 
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnContinue.DownImage = ((System.Drawing.Image)(resources.GetObject("btnContinue.DownImage")));
            this.btnContinue.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnContinue.HoverImage")));
            this.btnContinue.Location = new System.Drawing.Point(862, 21);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnContinue.NormalImage")));
            this.btnContinue.Size = new System.Drawing.Size(120, 28);
            this.btnContinue.TabIndex = 34;
            this.btnContinue.TabStop = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // pnlTop
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlTop.Appearance = appearance1;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1010, 40);
            this.pnlTop.TabIndex = 4;
            // 
            // pnlMiddle
            // 
            // 
            // pnlMiddle.ClientArea
            // 
            this.pnlMiddle.ClientArea.Controls.Add(this.reportViewer);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 40);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1010, 535);
            this.pnlMiddle.TabIndex = 5;
            // 
            // WishListScreenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlButtons);
            this.Name = "WishListScreenControl";
            this.Size = new System.Drawing.Size(1010, 646);
            this.ParentChanged += new System.EventHandler(this.WishListScreenControl_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wishListScreenDataSet)).EndInit();
            this.pnlButtons.ClientArea.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlMiddle.ClientArea.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private ValnoLia.Client.PhoneChooser.PageControls.WishListScreenDataSet wishListScreenDataSet;
        private MelreVex.Wireless.Client.Sales.ImageButton btnClearList;
        private Infragistics.Win.Misc.UltraPanel pnlButtons;
        private Infragistics.Win.Misc.UltraGridBagLayoutPanel ultraGridBagLayoutPanel1;
        private MelreVex.Wireless.Client.Sales.ImageButton btnContinue;
        private Infragistics.Win.Misc.UltraPanel pnlTop;
        private Infragistics.Win.Misc.UltraPanel pnlMiddle;
      
    }
}
