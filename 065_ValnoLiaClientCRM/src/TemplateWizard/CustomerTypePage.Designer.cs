namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class CustomerTypePage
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerTypePage));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panelContent = new System.Windows.Forms.Panel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.labelAllCustomers = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.optionSetCustomerType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.tableLayoutPanel.SuspendLayout();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionSetCustomerType)).BeginInit();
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
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 275F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(610, 307);
			this.tableLayoutPanel.TabIndex = 1;
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.ultraLabel6);
			this.panelContent.Controls.Add(this.labelAllCustomers);
			this.panelContent.Controls.Add(this.ultraLabel5);
			this.panelContent.Controls.Add(this.ultraLabel4);
			this.panelContent.Controls.Add(this.ultraLabel3);
			this.panelContent.Controls.Add(this.ultraLabel2);
			this.panelContent.Controls.Add(this.optionSetCustomerType);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(55, 19);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(500, 269);
			this.panelContent.TabIndex = 0;
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel6.Location = new System.Drawing.Point(7, 82);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(483, 2);
			this.ultraLabel6.TabIndex = 16;
			// 
			// labelAllCustomers
			// 
			this.labelAllCustomers.Location = new System.Drawing.Point(189, 36);
			this.labelAllCustomers.Name = "labelAllCustomers";
			this.labelAllCustomers.Size = new System.Drawing.Size(299, 43);
			this.labelAllCustomers.TabIndex = 15;
			this.labelAllCustomers.Text = "All customers will be filtered, including activated , non–activated and prospect customers.";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(189, 221);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(295, 44);
			this.ultraLabel5.TabIndex = 14;
			this.ultraLabel5.Text = "The customers who haven't bought anything, but provided some information like carriers, model phone etc.";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(189, 161);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(308, 48);
			this.ultraLabel4.TabIndex = 13;
			this.ultraLabel4.Text = "The customers who haven't bought activations but bought any goods will be selected.";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(189, 97);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(308, 53);
			this.ultraLabel3.TabIndex = 12;
			this.ultraLabel3.Text = "Only activated customer will be selected, i.e. tha customers which have have bought the activations, not depend on the current status fo the activations (expired and cancelled are included).";
			// 
			// ultraLabel2
			// 
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Tahoma";
			this.ultraLabel2.Appearance = appearance1;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(484, 15);
			this.ultraLabel2.TabIndex = 10;
			this.ultraLabel2.Text = "Which customer &type would you like send messages to:";
			// 
			// optionSetCustomerType
			// 
			this.optionSetCustomerType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optionSetCustomerType.CheckedIndex = 1;
			this.optionSetCustomerType.ItemAppearance = appearance2;
			valueListItem1.DataValue = resources.GetObject("valueListItem1.DataValue");
			valueListItem1.DisplayText = "All Customers";
			valueListItem2.DataValue = 0;
			valueListItem2.DisplayText = "Activated Customers";
			valueListItem3.DataValue = 1;
			valueListItem3.DisplayText = "Non‒Activated Customers";
			valueListItem4.DataValue = 2;
			valueListItem4.DisplayText = "Prospects";
			this.optionSetCustomerType.Items.Add(valueListItem1);
			this.optionSetCustomerType.Items.Add(valueListItem2);
			this.optionSetCustomerType.Items.Add(valueListItem3);
			this.optionSetCustomerType.Items.Add(valueListItem4);
			this.optionSetCustomerType.ItemSpacingVertical = 48;
			this.optionSetCustomerType.Location = new System.Drawing.Point(7, 15);
			this.optionSetCustomerType.Name = "optionSetCustomerType";
			this.optionSetCustomerType.Size = new System.Drawing.Size(180, 222);
			this.optionSetCustomerType.TabIndex = 11;
			this.optionSetCustomerType.Text = "All Customers";
			// 
			// CustomerTypePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Key = "CustomerType";
			this.Name = "CustomerTypePage";
			this.Size = new System.Drawing.Size(610, 307);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optionSetCustomerType)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panelContent;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetCustomerType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel labelAllCustomers;
	}
}
