/*
 * Shows product and document preferences as a configuration property page. Init binds each
 * checkbox and text box to a configuration key through ConfigurationContext, refreshes the
 * context, then fills empty product labels with a default. Three checkboxes bind through the Y/N
 * CheckStateText property and two through Checked. The Initialization flag stays true until Init
 * finishes, so CanBeSave rejects empty labels only after the page is initialized.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using cfg.uip.common;
using MelreVex.Wireless.Client;


namespace wireless.configuration.uip.Product
{
	/// <summary>
	/// Summary description for POPreferencePage.
	/// </summary>
	public class POPreferencePage : ConfigurationPropertyPage
	{
        /// <summary>
        /// Bound through CheckStateText, which reads "Y" when checked and "N" otherwise; the
        /// designer hides both duplicate-UPC boxes, but Init still binds them.
        /// </summary>
        private CheckBoxTextStatus chbUpdatePrice;
        private CheckBoxTextStatus chbAllowDuplicateAliases;
        private CheckBoxTextStatus chbAllowDuplicateProductUPC;
		private System.Windows.Forms.CheckBox checkBoxFullDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProductLabel;
        private System.Windows.Forms.TextBox txtProductForeignLabel;
        private Label label2;
        private CheckBox checkBoxDublSerials;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// True from construction until the last step of Init; while true, CanBeSave skips the
        /// empty-label check.
        /// </summary>
        private bool Initialization = true;

		public POPreferencePage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            Initialization = true;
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
            this.checkBoxFullDescription = new System.Windows.Forms.CheckBox();
            this.chbAllowDuplicateProductUPC = new Product.CheckBoxTextStatus();
            this.chbAllowDuplicateAliases = new Product.CheckBoxTextStatus();
            this.chbUpdatePrice = new Product.CheckBoxTextStatus();
            this.label1 = new System.Windows.Forms.Label();
            this.txtProductLabel = new System.Windows.Forms.TextBox();
            this.txtProductForeignLabel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxDublSerials = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxFullDescription
            // 
            this.checkBoxFullDescription.AutoSize = true;
            this.checkBoxFullDescription.Location = new System.Drawing.Point(8, 39);
            this.checkBoxFullDescription.Name = "checkBoxFullDescription";
            this.checkBoxFullDescription.Size = new System.Drawing.Size(220, 17);
            this.checkBoxFullDescription.TabIndex = 0;
            this.checkBoxFullDescription.Text = "Use full product description in documents";
            this.checkBoxFullDescription.UseVisualStyleBackColor = true;
            // 
            // chbAllowDuplicateProductUPC
            // 
            this.chbAllowDuplicateProductUPC.CheckStateText = "N";
            this.chbAllowDuplicateProductUPC.Location = new System.Drawing.Point(8, 116);
            this.chbAllowDuplicateProductUPC.Name = "chbAllowDuplicateProductUPC";
            this.chbAllowDuplicateProductUPC.Size = new System.Drawing.Size(280, 24);
            this.chbAllowDuplicateProductUPC.TabIndex = 1;
            this.chbAllowDuplicateProductUPC.Text = "Allow duplicate UPC in different products ";
            this.chbAllowDuplicateProductUPC.Visible = false;
            // 
            // chbAllowDuplicateAliases
            // 
            this.chbAllowDuplicateAliases.CheckStateText = "N";
            this.chbAllowDuplicateAliases.Location = new System.Drawing.Point(8, 144);
            this.chbAllowDuplicateAliases.Name = "chbAllowDuplicateAliases";
            this.chbAllowDuplicateAliases.Size = new System.Drawing.Size(280, 24);
            this.chbAllowDuplicateAliases.TabIndex = 2;
            this.chbAllowDuplicateAliases.Text = "Allow duplicate UPC Aliases in different products ";
            this.chbAllowDuplicateAliases.Visible = false;
            // 
            // chbUpdatePrice
            // 
            this.chbUpdatePrice.CheckStateText = "N";
            this.chbUpdatePrice.Location = new System.Drawing.Point(8, 8);
            this.chbUpdatePrice.Name = "chbUpdatePrice";
            this.chbUpdatePrice.Size = new System.Drawing.Size(320, 24);
            this.chbUpdatePrice.TabIndex = 0;
            this.chbUpdatePrice.Text = "Automatically update vendor pricing from last PO receiving ";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Product ID label:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProductLabel
            // 
            this.txtProductLabel.Location = new System.Drawing.Point(127, 66);
            this.txtProductLabel.Name = "txtProductLabel";
            this.txtProductLabel.Size = new System.Drawing.Size(100, 20);
            this.txtProductLabel.TabIndex = 4;
            // 
            // txtProductForeignLabel
            // 
            this.txtProductForeignLabel.Location = new System.Drawing.Point(463, 66);
            this.txtProductForeignLabel.Name = "txtProductForeignLabel";
            this.txtProductForeignLabel.Size = new System.Drawing.Size(100, 20);
            this.txtProductForeignLabel.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(242, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Product ID label (secondary language):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxDublSerials
            // 
            this.checkBoxDublSerials.AutoSize = true;
            this.checkBoxDublSerials.Location = new System.Drawing.Point(8, 93);
            this.checkBoxDublSerials.Name = "checkBoxDublSerials";
            this.checkBoxDublSerials.Size = new System.Drawing.Size(229, 17);
            this.checkBoxDublSerials.TabIndex = 7;
            this.checkBoxDublSerials.Text = "Allow duplicate serials for different products";
            this.checkBoxDublSerials.UseVisualStyleBackColor = true;
            this.checkBoxDublSerials.Visible = false;
            // 
            // POPreferencePage
            // 
            this.Controls.Add(this.checkBoxDublSerials);
            this.Controls.Add(this.txtProductForeignLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProductLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxFullDescription);
            this.Controls.Add(this.chbAllowDuplicateProductUPC);
            this.Controls.Add(this.chbAllowDuplicateAliases);
            this.Controls.Add(this.chbUpdatePrice);
            this.Name = "POPreferencePage";
            this.Size = new System.Drawing.Size(627, 312);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
		{
			base.Init(environment);

			this.ConfigurationContext.AddBinding(this.chbUpdatePrice, "CheckStateText", "Product.UpdateVendorPrice");
			this.ConfigurationContext.AddBinding(this.chbAllowDuplicateAliases, "CheckStateText", "Product.AllowDuplicateAliases");
			this.ConfigurationContext.AddBinding(this.chbAllowDuplicateProductUPC, "CheckStateText", "Product.AllowDuplicateProductUPC");

            this.ConfigurationContext.AddBinding(this.checkBoxFullDescription, "Checked", "Documents.FullDescription");
            this.ConfigurationContext.AddBinding(this.checkBoxDublSerials, "Checked", "Documents.DublSerials");

            // The secondary-language box and its caption are hidden only when the database
            // language code equals "en-US" exactly; for any other code both are shown.
            this.txtProductForeignLabel.Visible = label2.Visible = !("en-US" == WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.Code);
            this.ConfigurationContext.AddBinding(this.txtProductLabel, "Text", "Product.ProductLabel");
            this.ConfigurationContext.AddBinding(this.txtProductForeignLabel, "Text", "Product.ProductForeignLabel");

			this.ConfigurationContext.Refresh();


            // Runs after Refresh, so the default fills only labels that are still empty; it also
            // keeps a hidden foreign label non-empty, which CanBeSave requires.
            if (string.IsNullOrEmpty(this.txtProductLabel.Text)) this.txtProductLabel.Text = "Product ID";
            if (string.IsNullOrEmpty(this.txtProductForeignLabel.Text)) this.txtProductForeignLabel.Text = "Product ID";

            this.Initialization = false;
        }

        public override AllowSaveStatus CanBeSave()
        {
            if (!this.Initialization)
            {
                // Both labels are checked even when the foreign box is hidden. For example, if the
                // product label is cleared, the message appears and a false status with the same
                // text is returned without calling the base check.
                if (string.IsNullOrEmpty(this.txtProductLabel.Text) || string.IsNullOrEmpty(this.txtProductForeignLabel.Text))
                {
                    MessageBox.Show(this.GetLocalizedString("ProductLabelCannotBeEmpty"), ResManager.DefaultMessageCaption, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return new AllowSaveStatus(false, this.GetLocalizedString("ProductLabelCannotBeEmpty"));
                }
            }

            return base.CanBeSave();
        }

    }
}
