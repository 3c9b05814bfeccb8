namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class TemplateTypePage
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateTypePage));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelContent = new System.Windows.Forms.Panel();
			this.labelMailMerge = new Infragistics.Win.Misc.UltraLabel();
			this.labelSMS = new Infragistics.Win.Misc.UltraLabel();
			this.labelEMail = new Infragistics.Win.Misc.UltraLabel();
			this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
			this.optionSetType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.tableLayoutPanel.SuspendLayout();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionSetType)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 506F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.panelContent, 1, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 261F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(610, 335);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.labelMailMerge);
			this.panelContent.Controls.Add(this.labelSMS);
			this.panelContent.Controls.Add(this.labelEMail);
			this.panelContent.Controls.Add(this.labelTitle);
			this.panelContent.Controls.Add(this.optionSetType);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(55, 40);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(500, 255);
			this.panelContent.TabIndex = 0;
			// 
			// labelMailMerge
			// 
			this.labelMailMerge.Location = new System.Drawing.Point(146, 213);
			this.labelMailMerge.Name = "labelMailMerge";
			this.labelMailMerge.Size = new System.Drawing.Size(344, 40);
			this.labelMailMerge.TabIndex = 11;
			this.labelMailMerge.Text = "Choose this option to assign mail merge template. You need to create a template using Microsft Word and then select the file to store it in the out database.";
			// 
			// labelSMS
			// 
			this.labelSMS.Location = new System.Drawing.Point(146, 129);
			this.labelSMS.Name = "labelSMS";
			this.labelSMS.Size = new System.Drawing.Size(344, 76);
			this.labelSMS.TabIndex = 10;
			this.labelSMS.Text = resources.GetString("labelSMS.Text");
			// 
			// labelEMail
			// 
			this.labelEMail.Location = new System.Drawing.Point(146, 45);
			this.labelEMail.Name = "labelEMail";
			this.labelEMail.Size = new System.Drawing.Size(344, 69);
			this.labelEMail.TabIndex = 9;
			this.labelEMail.Text = "Choose this option if you need to create an e-mail template. You wiil be able to choose rich HTML template or plain text texmplate depend on your requirements.";
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(241, 15);
			this.labelTitle.TabIndex = 8;
			this.labelTitle.Text = "Which template would you like to create?";
			// 
			// optionSetType
			// 
			this.optionSetType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optionSetType.CheckedIndex = 0;
			this.optionSetType.ItemAppearance = appearance1;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "eMail Template";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "SMS Template";
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = "Mail Merge";
			this.optionSetType.Items.Add(valueListItem1);
			this.optionSetType.Items.Add(valueListItem2);
			this.optionSetType.Items.Add(valueListItem3);
			this.optionSetType.ItemSpacingVertical = 70;
			this.optionSetType.Location = new System.Drawing.Point(7, 12);
			this.optionSetType.Name = "optionSetType";
			this.optionSetType.Size = new System.Drawing.Size(118, 240);
			this.optionSetType.TabIndex = 7;
			this.optionSetType.Text = "eMail Template";
			this.optionSetType.ValueMember = global::ValnoLia.Client.CRM.Properties.Resources.MainWizardCampaignNoTemplatesFiltersFoundSubtitle;
			// 
			// TemplateTypePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Key = "TemplateType";
			this.Name = "TemplateTypePage";
			this.Size = new System.Drawing.Size(610, 335);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optionSetType)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panelContent;
		private Infragistics.Win.Misc.UltraLabel labelMailMerge;
		private Infragistics.Win.Misc.UltraLabel labelSMS;
		private Infragistics.Win.Misc.UltraLabel labelEMail;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetType;
	}
}
