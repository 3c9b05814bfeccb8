/*
 * Lets the user choose which phones and which accessories the product chooser offers, from three
 * choices each. Init fills each drop-down list with localized items, binds its SelectedIndex to a
 * configuration key and refreshes the context, so the bound value is the item's position rather
 * than its key.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using cfg.uip.common;

namespace wireless.configuration.uip.Product
{
	/// <summary>
	/// Summary description for PhoneChooserPage.
	/// </summary>
	public class PhoneChooserPage : ConfigurationPropertyPage
	{
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox cmbAccessories;
		private System.Windows.Forms.ComboBox cmbPhones;

		public PhoneChooserPage()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public override void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
		{
			base.Init(environment);			

			ArrayList keyvalues;
			keyvalues = new ArrayList();
			// Item order fixes the bound index: 0 is all catalog phones, 1 is location stock and 2
			// is company stock. Reordering these items changes what saved settings mean.
			keyvalues.AddRange(new MelreVex.Wireless.Windows.Controls.ComboItem[] {
				new MelreVex.Wireless.Windows.Controls.ComboItem("All product catalog phones", GetLocalizedString("AllProductPhone")),
				new MelreVex.Wireless.Windows.Controls.ComboItem("Phones from location stock", GetLocalizedString("FromLocationPhone")),
				new MelreVex.Wireless.Windows.Controls.ComboItem("Phones from company stock", GetLocalizedString("FromCompanyPhone"))});
			cmbPhones.DataSource = keyvalues;
			cmbPhones.DisplayMember = "Value";
			cmbPhones.ValueMember = "Key";

			// A new list rather than the same one, so the two combo boxes do not share one
			// currency position through a common data source.
			keyvalues = new ArrayList();
			keyvalues.AddRange(new MelreVex.Wireless.Windows.Controls.ComboItem[] {
				new MelreVex.Wireless.Windows.Controls.ComboItem("All suggested accessories", GetLocalizedString("AllAccessories")),
				new MelreVex.Wireless.Windows.Controls.ComboItem("Accessories from location stock", GetLocalizedString("FromLocationAccessories")),
				new MelreVex.Wireless.Windows.Controls.ComboItem("Accessories from company stock", GetLocalizedString("FromCompanyAccessories")) });
			cmbAccessories.DataSource = keyvalues;
			cmbAccessories.DisplayMember = "Value";
			cmbAccessories.ValueMember = "Key";
			// The bindings come after DataSource is set, because setting SelectedIndex to 1 or 2
			// on an empty list would be out of range.
			this.ConfigurationContext.AddBinding(cmbPhones, "SelectedIndex", "Product.Phone_PhoneChooser");
			this.ConfigurationContext.AddBinding(cmbAccessories, "SelectedIndex", "Product.Accessories_PhoneChooser");

			this.ConfigurationContext.Refresh();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbPhones = new System.Windows.Forms.ComboBox();
			this.cmbAccessories = new System.Windows.Forms.ComboBox();
			Infragistics.Win.Misc.UltraLabel ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			Infragistics.Win.Misc.UltraLabel ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.cmbAccessories);
			this.ultraGroupBox1.Controls.Add(this.cmbPhones);
			this.ultraGroupBox1.Controls.Add(ultraLabel2);
			this.ultraGroupBox1.Controls.Add(ultraLabel1);
			this.ultraGroupBox1.Location = new System.Drawing.Point(20, 23);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(364, 110);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "Products available in the chooser";
			// 
			// ultraLabel1
			// 
			ultraLabel1.AutoSize = true;
			ultraLabel1.Location = new System.Drawing.Point(16, 31);
			ultraLabel1.Name = "ultraLabel1";
			ultraLabel1.Size = new System.Drawing.Size(43, 14);
			ultraLabel1.TabIndex = 0;
			ultraLabel1.Text = "Phones";
			// 
			// ultraLabel2
			// 
			ultraLabel2.AutoSize = true;
			ultraLabel2.Location = new System.Drawing.Point(16, 71);
			ultraLabel2.Name = "ultraLabel2";
			ultraLabel2.Size = new System.Drawing.Size(65, 14);
			ultraLabel2.TabIndex = 1;
			ultraLabel2.Text = "Accessories";
			// 
			// cmbPhones
			// 
			this.cmbPhones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPhones.FormattingEnabled = true;
			this.cmbPhones.Location = new System.Drawing.Point(103, 26);
			this.cmbPhones.Name = "cmbPhones";
			this.cmbPhones.Size = new System.Drawing.Size(218, 21);
			this.cmbPhones.TabIndex = 2;
			//
			// cmbAccessories
			//
			this.cmbAccessories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAccessories.FormattingEnabled = true;
			this.cmbAccessories.Location = new System.Drawing.Point(103, 66);
			this.cmbAccessories.Name = "cmbAccessories";
			this.cmbAccessories.Size = new System.Drawing.Size(218, 21);
			this.cmbAccessories.TabIndex = 3;
			// 
			// PhoneChooserPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "PhoneChooserPage";
			this.Size = new System.Drawing.Size(549, 321);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
