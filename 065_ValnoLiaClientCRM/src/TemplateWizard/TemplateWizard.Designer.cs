namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class TemplateWizard
	{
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
			this.SuspendLayout();
			// 
			// TemplateWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 350);
			this.MinimumSize = new System.Drawing.Size(550, 350);
			this.Name = "TemplateWizard";
			this.Text = "TemplateWizard";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemplateWizard_FormClosing);
			this.Load += new System.EventHandler(this.TemplateWizard_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
