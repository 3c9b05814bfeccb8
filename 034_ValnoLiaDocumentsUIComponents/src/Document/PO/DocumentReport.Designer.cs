namespace ValnoLia.Documents.UI.Components.Document.PO
{
	partial class DocumentReport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public Microsoft.Reporting.WinForms.ReportViewer repViwer;
		private System.Windows.Forms.Panel pnlParameters;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxProductType;
		private System.Windows.Forms.CheckedListBox clbStatus;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Button btnGetReport;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentReport));
			this.repViwer = new Microsoft.Reporting.WinForms.ReportViewer();
			this.pnlParameters = new System.Windows.Forms.Panel();
			this.btnGetReport = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.clbStatus = new System.Windows.Forms.CheckedListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxProductType = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.pnlParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(242, 216);
			this.btnAccept.Size = new System.Drawing.Size(84, 32);
			// 
			// repViwer
			// 
			this.repViwer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.repViwer.LocalReport.ReportEmbeddedResource = "";
			this.repViwer.Location = new System.Drawing.Point(0, 76);
			this.repViwer.Name = "repViwer";
			this.repViwer.ShowCredentialPrompts = false;
			this.repViwer.ShowDocumentMapButton = false;
			this.repViwer.ShowParameterPrompts = false;
			this.repViwer.ShowPromptAreaButton = false;
			this.repViwer.ShowRefreshButton = false;
			this.repViwer.ShowStopButton = false;
			this.repViwer.Size = new System.Drawing.Size(775, 594);
			this.repViwer.TabIndex = 779;
			this.repViwer.TabStop = false;
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.btnGetReport);
			this.pnlParameters.Controls.Add(this.label2);
			this.pnlParameters.Controls.Add(this.clbStatus);
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.cbxProductType);
			this.pnlParameters.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlParameters.Location = new System.Drawing.Point(0, 0);
			this.pnlParameters.Name = "pnlParameters";
			this.pnlParameters.Size = new System.Drawing.Size(775, 76);
			this.pnlParameters.TabIndex = 780;
			this.pnlParameters.Visible = false;
			// 
			// btnGetReport
			// 
			this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGetReport.Image = ((System.Drawing.Image)(resources.GetObject("btnGetReport.Image")));
			this.btnGetReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGetReport.Location = new System.Drawing.Point(665, 27);
			this.btnGetReport.Name = "btnGetReport";
			this.btnGetReport.Size = new System.Drawing.Size(98, 26);
			this.btnGetReport.TabIndex = 778;
			this.btnGetReport.Text = "Submit";
			this.btnGetReport.Click += new System.EventHandler(this.btnGetReport_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(266, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Status";
			// 
			// clbStatus
			// 
			this.clbStatus.CheckOnClick = true;
			this.clbStatus.FormattingEnabled = true;
			this.clbStatus.Items.AddRange(new object[] {
            "Matched",
            "Deficit",
            "Overstock",
            "Adjusted"});
			this.clbStatus.Location = new System.Drawing.Point(309, 9);
			this.clbStatus.Name = "clbStatus";
			this.clbStatus.Size = new System.Drawing.Size(120, 64);
			this.clbStatus.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Product Type";
			// 
			// cbxProductType
			// 
			this.cbxProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProductType.FormattingEnabled = true;
			this.cbxProductType.Items.AddRange(new object[] {
            "Both",
            "Standard Products",
            "Serial"});
			this.cbxProductType.Location = new System.Drawing.Point(94, 12);
			this.cbxProductType.Name = "cbxProductType";
			this.cbxProductType.Size = new System.Drawing.Size(121, 21);
			this.cbxProductType.TabIndex = 0;
			// 
			// DocumentReport
			// 
			this.AcceptButton = this.btnGetReport;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(775, 670);
			this.Controls.Add(this.repViwer);
			this.Controls.Add(this.pnlParameters);
			this.MinimumSize = new System.Drawing.Size(783, 700);
			this.Name = "DocumentReport";
			this.Text = "Document Report";
			this.Controls.SetChildIndex(this.pnlParameters, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.repViwer, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.pnlParameters.ResumeLayout(false);
			this.pnlParameters.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
