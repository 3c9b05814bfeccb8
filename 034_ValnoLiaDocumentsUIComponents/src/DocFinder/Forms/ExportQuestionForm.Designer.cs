namespace ValnoLia.Documents.UI.Components.DocFinder.Forms
{
	partial class ExportQuestionForm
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

		private void InitializeComponent()
		{
			this.lblCaption = new System.Windows.Forms.Label();
			this.btnAction = new System.Windows.Forms.Button();
			this.bevel = new System.Windows.Forms.Label();
			this.rbtnExportPDF = new System.Windows.Forms.RadioButton();
			this.rbtnExportExcel = new System.Windows.Forms.RadioButton();
			this.rbtnExportNone = new System.Windows.Forms.RadioButton();
			this.prgsExport = new System.Windows.Forms.ProgressBar();
			this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Location = new System.Drawing.Point(12, 9);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(109, 13);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "Please choose action";
			// 
			// btnAction
			// 
			this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAction.Location = new System.Drawing.Point(108, 147);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(75, 23);
			this.btnAction.TabIndex = 4;
			this.btnAction.Text = "Start";
			this.btnAction.UseVisualStyleBackColor = true;
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// bevel
			// 
			this.bevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.bevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.bevel.Location = new System.Drawing.Point(15, 136);
			this.bevel.Name = "bevel";
			this.bevel.Size = new System.Drawing.Size(259, 2);
			this.bevel.TabIndex = 5;
			// 
			// rbtnExportPDF
			// 
			this.rbtnExportPDF.AutoSize = true;
			this.rbtnExportPDF.Checked = true;
			this.rbtnExportPDF.Location = new System.Drawing.Point(15, 32);
			this.rbtnExportPDF.Name = "rbtnExportPDF";
			this.rbtnExportPDF.Size = new System.Drawing.Size(95, 17);
			this.rbtnExportPDF.TabIndex = 6;
			this.rbtnExportPDF.TabStop = true;
			this.rbtnExportPDF.Text = "Export To PDF";
			this.rbtnExportPDF.UseVisualStyleBackColor = true;
			this.rbtnExportPDF.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// rbtnExportExcel
			// 
			this.rbtnExportExcel.AutoSize = true;
			this.rbtnExportExcel.Location = new System.Drawing.Point(15, 56);
			this.rbtnExportExcel.Name = "rbtnExportExcel";
			this.rbtnExportExcel.Size = new System.Drawing.Size(100, 17);
			this.rbtnExportExcel.TabIndex = 7;
			this.rbtnExportExcel.Text = "Export To Excel";
			this.rbtnExportExcel.UseVisualStyleBackColor = true;
			this.rbtnExportExcel.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// rbtnExportNone
			// 
			this.rbtnExportNone.AutoSize = true;
			this.rbtnExportNone.Location = new System.Drawing.Point(15, 80);
			this.rbtnExportNone.Name = "rbtnExportNone";
			this.rbtnExportNone.Size = new System.Drawing.Size(51, 17);
			this.rbtnExportNone.TabIndex = 8;
			this.rbtnExportNone.Text = "None";
			this.rbtnExportNone.UseVisualStyleBackColor = true;
			this.rbtnExportNone.CheckedChanged += new System.EventHandler(this.ChangeAction);
			// 
			// prgsExport
			// 
			this.prgsExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.prgsExport.Location = new System.Drawing.Point(15, 114);
			this.prgsExport.Name = "prgsExport";
			this.prgsExport.Size = new System.Drawing.Size(259, 16);
			this.prgsExport.TabIndex = 9;
			this.prgsExport.Visible = false;
			// 
			// ExportQuestionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(291, 179);
			this.Controls.Add(this.prgsExport);
			this.Controls.Add(this.rbtnExportNone);
			this.Controls.Add(this.rbtnExportExcel);
			this.Controls.Add(this.rbtnExportPDF);
			this.Controls.Add(this.bevel);
			this.Controls.Add(this.btnAction);
			this.Controls.Add(this.lblCaption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportQuestionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export To";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Button btnAction;
		private System.Windows.Forms.Label bevel;
		private System.Windows.Forms.RadioButton rbtnExportPDF;
		private System.Windows.Forms.RadioButton rbtnExportExcel;
		private System.Windows.Forms.RadioButton rbtnExportNone;
		private System.Windows.Forms.ProgressBar prgsExport;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
	}
}
