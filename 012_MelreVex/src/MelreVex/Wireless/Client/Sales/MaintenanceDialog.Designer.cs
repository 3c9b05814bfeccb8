namespace MelreVex.Wireless.Client.Sales
{
	partial class MaintenanceDialog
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceDialog));
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this.tableLayoutPanel = new TransparentTableLayoutPanel();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.labelDrop = new Infragistics.Win.Misc.UltraLabel();
			this.buttonPickupCash = new ImageButton();
			this.buttonDropCash = new ImageButton();
			this.panelBottom = new Infragistics.Win.Misc.UltraPanel();
			this.buttonClose = new ImageButton();
			this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.labelPaymentRefund = new Infragistics.Win.Misc.UltraLabel();
			this.buttonRefund = new ImageButton();
			this.buttonAcceptPayment = new ImageButton();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.tableLayoutPanel.SuspendLayout();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.ultraPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonPickupCash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonDropCash)).BeginInit();
			this.panelBottom.ClientArea.SuspendLayout();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
			this.ultraPanel4.ClientArea.SuspendLayout();
			this.ultraPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonRefund)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAcceptPayment)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.ultraPanel3, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.ultraPanel4, 1, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.IsTransparent = false;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 188F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(477, 233);
			this.tableLayoutPanel.TabIndex = 6;
			// 
			// ultraPanel3
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraPanel3.Appearance = appearance1;
			// 
			// ultraPanel3.ClientArea
			// 
			this.ultraPanel3.ClientArea.Controls.Add(this.labelLine);
			this.ultraPanel3.ClientArea.Controls.Add(this.labelDrop);
			this.ultraPanel3.ClientArea.Controls.Add(this.buttonPickupCash);
			this.ultraPanel3.ClientArea.Controls.Add(this.buttonDropCash);
			this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(243, 188);
			this.ultraPanel3.TabIndex = 28;
			// 
			// labelLine
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.labelLine.Appearance = appearance2;
			this.labelLine.Location = new System.Drawing.Point(100, 32);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(112, 1);
			this.labelLine.TabIndex = 22;
			// 
			// labelDrop
			// 
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(101)))), ((int)(((byte)(144)))));
			appearance3.FontData.BoldAsString = "True";
			appearance3.FontData.Name = "Arial";
			appearance3.FontData.SizeInPoints = 9.5F;
			appearance3.ForeColor = System.Drawing.Color.White;
			this.labelDrop.Appearance = appearance3;
			this.labelDrop.AutoSize = true;
			this.labelDrop.Location = new System.Drawing.Point(12, 23);
			this.labelDrop.Name = "labelDrop";
			this.labelDrop.Size = new System.Drawing.Size(82, 16);
			this.labelDrop.TabIndex = 21;
			this.labelDrop.Text = "Drop/Pickup";
			// 
			// buttonPickupCash
			// 
			this.buttonPickupCash.BackColor = System.Drawing.Color.Transparent;
			this.buttonPickupCash.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonPickupCash.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.DownImage")));
			this.buttonPickupCash.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.HoverImage")));
			this.buttonPickupCash.Location = new System.Drawing.Point(12, 106);
			this.buttonPickupCash.Name = "buttonPickupCash";
			this.buttonPickupCash.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.NormalImage")));
			this.buttonPickupCash.Size = new System.Drawing.Size(200, 48);
			this.buttonPickupCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonPickupCash.TabIndex = 16;
			this.buttonPickupCash.TabStop = false;
			this.buttonPickupCash.Click += new System.EventHandler(this.buttonPickupCash_Click);
			// 
			// buttonDropCash
			// 
			this.buttonDropCash.BackColor = System.Drawing.Color.Transparent;
			this.buttonDropCash.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonDropCash.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonDropCash.DownImage")));
			this.buttonDropCash.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonDropCash.HoverImage")));
			this.buttonDropCash.Location = new System.Drawing.Point(12, 52);
			this.buttonDropCash.Name = "buttonDropCash";
			this.buttonDropCash.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonDropCash.NormalImage")));
			this.buttonDropCash.Size = new System.Drawing.Size(200, 48);
			this.buttonDropCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonDropCash.TabIndex = 15;
			this.buttonDropCash.TabStop = false;
			this.buttonDropCash.Click += new System.EventHandler(this.buttonDropCash_Click);
			// 
			// panelBottom
			// 
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.panelBottom.Appearance = appearance4;
			this.panelBottom.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			// 
			// panelBottom.ClientArea
			// 
			this.panelBottom.ClientArea.Controls.Add(this.buttonClose);
			this.tableLayoutPanel.SetColumnSpan(this.panelBottom, 2);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(0, 188);
			this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(477, 67);
			this.panelBottom.TabIndex = 33;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonClose.BackColor = System.Drawing.Color.Transparent;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.DownImage")));
			this.buttonClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.HoverImage")));
			this.buttonClose.Location = new System.Drawing.Point(175, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.NormalImage")));
			this.buttonClose.Size = new System.Drawing.Size(120, 28);
			this.buttonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonClose.TabIndex = 21;
			this.buttonClose.TabStop = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// ultraPanel4
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraPanel4.Appearance = appearance5;
			// 
			// ultraPanel4.ClientArea
			// 
			this.ultraPanel4.ClientArea.Controls.Add(this.labelPaymentRefund);
			this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel4.ClientArea.Controls.Add(this.buttonRefund);
			this.ultraPanel4.ClientArea.Controls.Add(this.buttonAcceptPayment);
			this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel9);
			this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel4.Location = new System.Drawing.Point(243, 0);
			this.ultraPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.ultraPanel4.Name = "ultraPanel4";
			this.ultraPanel4.Size = new System.Drawing.Size(234, 188);
			this.ultraPanel4.TabIndex = 30;
			// 
			// ultraLabel1
			// 
			appearance6.BackColor = System.Drawing.Color.White;
			this.ultraLabel1.Appearance = appearance6;
			this.ultraLabel1.Location = new System.Drawing.Point(130, 32);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(89, 1);
			this.ultraLabel1.TabIndex = 36;
			// 
			// labelPaymentRefund
			// 
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(101)))), ((int)(((byte)(144)))));
			appearance7.FontData.BoldAsString = "True";
			appearance7.FontData.Name = "Arial";
			appearance7.FontData.SizeInPoints = 9.5F;
			appearance7.ForeColor = System.Drawing.Color.White;
			this.labelPaymentRefund.Appearance = appearance7;
			this.labelPaymentRefund.AutoSize = true;
			this.labelPaymentRefund.Location = new System.Drawing.Point(19, 23);
			this.labelPaymentRefund.Name = "labelPaymentRefund";
			this.labelPaymentRefund.Size = new System.Drawing.Size(108, 16);
			this.labelPaymentRefund.TabIndex = 35;
			this.labelPaymentRefund.Text = "Payment/Refund";
			// 
			// buttonRefund
			// 
			this.buttonRefund.BackColor = System.Drawing.Color.Transparent;
			this.buttonRefund.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonRefund.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRefund.DownImage")));
			this.buttonRefund.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRefund.HoverImage")));
			this.buttonRefund.Location = new System.Drawing.Point(19, 106);
			this.buttonRefund.Name = "buttonRefund";
			this.buttonRefund.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRefund.NormalImage")));
			this.buttonRefund.Size = new System.Drawing.Size(200, 48);
			this.buttonRefund.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonRefund.TabIndex = 34;
			this.buttonRefund.TabStop = false;
			this.buttonRefund.Click += new System.EventHandler(this.buttonRefund_Click);
			// 
			// buttonAcceptPayment
			// 
			this.buttonAcceptPayment.BackColor = System.Drawing.Color.Transparent;
			this.buttonAcceptPayment.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonAcceptPayment.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAcceptPayment.DownImage")));
			this.buttonAcceptPayment.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAcceptPayment.HoverImage")));
			this.buttonAcceptPayment.Location = new System.Drawing.Point(19, 52);
			this.buttonAcceptPayment.Name = "buttonAcceptPayment";
			this.buttonAcceptPayment.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAcceptPayment.NormalImage")));
			this.buttonAcceptPayment.Size = new System.Drawing.Size(200, 48);
			this.buttonAcceptPayment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.buttonAcceptPayment.TabIndex = 33;
			this.buttonAcceptPayment.TabStop = false;
			this.buttonAcceptPayment.Click += new System.EventHandler(this.buttonAcceptPayment_Click);
			// 
			// ultraLabel9
			// 
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(128)))), ((int)(((byte)(162)))));
			this.ultraLabel9.Appearance = appearance8;
			this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraLabel9.Location = new System.Drawing.Point(0, 187);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(234, 1);
			this.ultraLabel9.TabIndex = 0;
			// 
			// MaintenanceDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(477, 233);
			this.Controls.Add(this.tableLayoutPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(485, 200);
			this.Name = "MaintenanceDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Operations";
			this.Load += new System.EventHandler(this.MaintenanceDialog_Load);
			this.tableLayoutPanel.ResumeLayout(false);
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ClientArea.PerformLayout();
			this.ultraPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonPickupCash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonDropCash)).EndInit();
			this.panelBottom.ClientArea.ResumeLayout(false);
			this.panelBottom.ClientArea.PerformLayout();
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
			this.ultraPanel4.ClientArea.ResumeLayout(false);
			this.ultraPanel4.ClientArea.PerformLayout();
			this.ultraPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonRefund)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAcceptPayment)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private TransparentTableLayoutPanel tableLayoutPanel;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private ImageButton buttonPickupCash;
		private ImageButton buttonDropCash;
		private Infragistics.Win.Misc.UltraPanel panelBottom;
		private ImageButton buttonClose;
		private Infragistics.Win.Misc.UltraPanel ultraPanel4;
		private ImageButton buttonRefund;
		private ImageButton buttonAcceptPayment;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel labelLine;
		private Infragistics.Win.Misc.UltraLabel labelDrop;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel labelPaymentRefund;
	}
}
