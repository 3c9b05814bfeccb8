namespace ValnoLia.Client.CommissionReconciliationManager
{
	partial class ReconcilePostForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.buttonOK = new Infragistics.Win.Misc.UltraButton();
			this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
			this.labelQuestion = new Infragistics.Win.Misc.UltraLabel();
			this.DatePayment = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.labelDate = new Infragistics.Win.Misc.UltraLabel();
			this.pictureLabel = new System.Windows.Forms.PictureBox();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.DatePayment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLabel)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Location = new System.Drawing.Point(2, 159);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(433, 2);
			this.labelLine.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(271, 167);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(352, 167);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelQuestion
			// 
			this.labelQuestion.Location = new System.Drawing.Point(74, 12);
			this.labelQuestion.Name = "labelQuestion";
			this.labelQuestion.Size = new System.Drawing.Size(297, 61);
			this.labelQuestion.TabIndex = 3;
			this.labelQuestion.Text = "Do you want to post the reconciliation data?\r\n\r\nAfter the data is posted you are " +
				"not access to this data, and the screen will be closed automatically.";
			// 
			// DatePayment
			// 
			this.DatePayment.Location = new System.Drawing.Point(91, 116);
			this.DatePayment.Name = "DatePayment";
			this.DatePayment.Size = new System.Drawing.Size(93, 21);
			this.DatePayment.TabIndex = 4;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 88);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(410, 2);
			this.ultraLabel1.TabIndex = 5;
			// 
			// labelDate
			// 
			this.labelDate.Location = new System.Drawing.Point(12, 96);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(281, 14);
			this.labelDate.TabIndex = 6;
			this.labelDate.Text = "You need to setup payment date (it is today by default):";
			// 
			// pictureLabel
			// 
			this.pictureLabel.Location = new System.Drawing.Point(12, 12);
			this.pictureLabel.Name = "pictureLabel";
			this.pictureLabel.Size = new System.Drawing.Size(56, 50);
			this.pictureLabel.TabIndex = 7;
			this.pictureLabel.TabStop = false;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(12, 120);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel2.TabIndex = 8;
			this.ultraLabel2.Text = "Payment date:";
			// 
			// ReconcilePostForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 198);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.pictureLabel);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.DatePayment);
			this.Controls.Add(this.labelQuestion);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelLine);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReconcilePostForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Save Reconciliation Data";
			this.Load += new System.EventHandler(this.ReconcilePostForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.DatePayment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLabel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel labelLine;
		private Infragistics.Win.Misc.UltraButton buttonOK;
		private Infragistics.Win.Misc.UltraButton buttonCancel;
		private Infragistics.Win.Misc.UltraLabel labelQuestion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel labelDate;
		private System.Windows.Forms.PictureBox pictureLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor DatePayment;
	}
}
