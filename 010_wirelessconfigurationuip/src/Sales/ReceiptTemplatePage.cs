/*
 * Edits a configuration's sales receipt settings: which of two receipt templates is used, the
 * store header and footer text, whether a coupon or discount is shown inside the retail price
 * column, and which receipt kinds print a logo. Init ties each control to a configuration key
 * through the configuration context and then refreshes that context. The store info group is
 * enabled only while the second template option is chosen, through the option set's change
 * handler. The logo button passes the active context identity to a delegate kept on another page.
 */
using cfg.uip.common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wireless.exchange.Configuration;

namespace wireless.configuration.uip.Sales
{
    /// <summary>
    /// Init must run after construction, because the controls it binds are only created when the
    /// constructor calls InitializeComponent.
    /// </summary>
    public class ReceiptTemplatePage : ConfigurationPropertyPage
    {
        #region Members

        private IContainer components = null;
        private GroupBox groupBox4;
        /// <summary>
        /// Its items carry the data values "0" and "1", and Init binds its "Value" property to
        /// Sales.SalesReceiptTemplate.
        /// </summary>
        private UltraOptionSet upsSalesReceipt;
        private GroupBox gbxStoreInfo;
        private Button btnLogo;
        private UltraTextEditor uteFooter;
        private UltraLabel ultraLabel6;
        private UltraTextEditor uteLine5;
        private UltraLabel ultraLabel7;
        private UltraTextEditor uteLine4;
        private UltraLabel ultraLabel5;
        private UltraTextEditor uteLine3;
        private UltraLabel ultraLabel4;
        private UltraTextEditor uteLine2;
        private UltraLabel ultraLabel3;
        private UltraTextEditor uteLine1;
        private UltraLabel ultraLabel2;
        private UltraTextEditor uteCompanyName;
        private UltraLabel ultraLabel1;
        private CheckBox chkDiscountIsIncluded;
        private GroupBox groupBoxLogoOnReceipts;
        private CheckBox chkLogoKioskReceipts;
        private CheckBox chkLogoA4Receipts;
        private CheckBox chkLogoPosReceipts;

        #endregion

        #region Methods

        public ReceiptTemplatePage()
        {
            this.InitializeComponent();
        }

        #region Implementation of ConfigurationPage

        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);

            // A failing binding is logged and the bindings after it in this list are never added,
            // so the page is disabled rather than showing controls whose edits would not be saved.
            try
            {
                this.ConfigurationContext.AddBinding(this.upsSalesReceipt, "Value", "Sales.SalesReceiptTemplate");
                this.ConfigurationContext.AddBinding(this.uteCompanyName, "Text", "Sales.COMPANYNAME");
                this.ConfigurationContext.AddBinding(this.uteLine1, "Text", "Sales.LINE1");
                this.ConfigurationContext.AddBinding(this.uteLine2, "Text", "Sales.LINE2");
                this.ConfigurationContext.AddBinding(this.uteLine3, "Text", "Sales.LINE3");
                this.ConfigurationContext.AddBinding(this.uteLine4, "Text", "Sales.LINE4");
                this.ConfigurationContext.AddBinding(this.uteLine5, "Text", "Sales.LINE5");
                this.ConfigurationContext.AddBinding(this.uteFooter, "Text", "Sales.FOOTER");
                this.ConfigurationContext.AddBinding(this.chkDiscountIsIncluded, "Checked", "Sales.DiscountIsIncluded");
                this.ConfigurationContext.AddBinding(this.chkLogoA4Receipts, "Checked", "Sales.ReceiptTemplate.LogoPOSA4");
                this.ConfigurationContext.AddBinding(this.chkLogoPosReceipts, "Checked", "Sales.ReceiptTemplate.LogoPOSSmall");
                this.ConfigurationContext.AddBinding(this.chkLogoKioskReceipts, "Checked", "Sales.ReceiptTemplate.LogoKiosk");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
            }
            // Refresh sits outside the try block, so it runs whether every binding was added or
            // only those before a failure.
            this.ConfigurationContext.Refresh();
        }

        #endregion
        #endregion

        #region Events

        private void upsSalesReceipt_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 is the item with data value "1"; choosing index 0 disables the whole store
            // info group, including the logo button.
            gbxStoreInfo.Enabled = upsSalesReceipt.CheckedIndex == 1;
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            // The pattern copies the static delegate into a local, so a null delegate makes the
            // click do nothing, and the value that was checked is the one invoked.
            if (SalePreferencesPage._showLocationLogo is {} action)
            {
                action(this.Environment.ActiveContext.ContextIdentity);    
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call; the base class
        /// disposes the child controls.
        /// </summary>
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
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            this.groupBox4 = new GroupBox();
            this.upsSalesReceipt = new UltraOptionSet();
            this.gbxStoreInfo = new GroupBox();
            this.btnLogo = new Button();
            this.uteFooter = new UltraTextEditor();
            this.ultraLabel6 = new UltraLabel();
            this.uteLine5 = new UltraTextEditor();
            this.ultraLabel7 = new UltraLabel();
            this.uteLine4 = new UltraTextEditor();
            this.ultraLabel5 = new UltraLabel();
            this.uteLine3 = new UltraTextEditor();
            this.ultraLabel4 = new UltraLabel();
            this.uteLine2 = new UltraTextEditor();
            this.ultraLabel3 = new UltraLabel();
            this.uteLine1 = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.uteCompanyName = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.chkDiscountIsIncluded = new CheckBox();
            this.groupBoxLogoOnReceipts = new GroupBox();
            this.chkLogoPosReceipts = new CheckBox();
            this.chkLogoA4Receipts = new CheckBox();
            this.chkLogoKioskReceipts = new CheckBox();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.upsSalesReceipt)).BeginInit();
            this.gbxStoreInfo.SuspendLayout();
            ((ISupportInitialize)(this.uteFooter)).BeginInit();
            ((ISupportInitialize)(this.uteLine5)).BeginInit();
            ((ISupportInitialize)(this.uteLine4)).BeginInit();
            ((ISupportInitialize)(this.uteLine3)).BeginInit();
            ((ISupportInitialize)(this.uteLine2)).BeginInit();
            ((ISupportInitialize)(this.uteLine1)).BeginInit();
            ((ISupportInitialize)(this.uteCompanyName)).BeginInit();
            this.groupBoxLogoOnReceipts.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.upsSalesReceipt);
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Location = new Point(6, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(216, 53);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sales Receipt Template";
            // 
            // upsSalesReceipt
            // 
            this.upsSalesReceipt.BorderStyle = UIElementBorderStyle.Solid;
            this.upsSalesReceipt.CheckedIndex = 0;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Old template";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "New template";
            this.upsSalesReceipt.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.upsSalesReceipt.Location = new Point(10, 25);
            this.upsSalesReceipt.Name = "upsSalesReceipt";
            this.upsSalesReceipt.Size = new Size(200, 16);
            this.upsSalesReceipt.TabIndex = 0;
            this.upsSalesReceipt.Text = "Old template";
            this.upsSalesReceipt.ValueChanged += new EventHandler(this.upsSalesReceipt_ValueChanged);
            // 
            // gbxStoreInfo
            // 
            this.gbxStoreInfo.Controls.Add(this.btnLogo);
            this.gbxStoreInfo.Controls.Add(this.uteFooter);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel6);
            this.gbxStoreInfo.Controls.Add(this.uteLine5);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel7);
            this.gbxStoreInfo.Controls.Add(this.uteLine4);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel5);
            this.gbxStoreInfo.Controls.Add(this.uteLine3);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel4);
            this.gbxStoreInfo.Controls.Add(this.uteLine2);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel3);
            this.gbxStoreInfo.Controls.Add(this.uteLine1);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel2);
            this.gbxStoreInfo.Controls.Add(this.uteCompanyName);
            this.gbxStoreInfo.Controls.Add(this.ultraLabel1);
            this.gbxStoreInfo.Enabled = false;
            this.gbxStoreInfo.FlatStyle = FlatStyle.System;
            this.gbxStoreInfo.Location = new Point(6, 62);
            this.gbxStoreInfo.Name = "gbxStoreInfo";
            this.gbxStoreInfo.Size = new Size(508, 216);
            this.gbxStoreInfo.TabIndex = 10;
            this.gbxStoreInfo.TabStop = false;
            this.gbxStoreInfo.Text = "Overwrite Store Info";
            // 
            // btnLogo
            // 
            this.btnLogo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnLogo.FlatStyle = FlatStyle.System;
            this.btnLogo.Location = new Point(387, 20);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new Size(75, 25);
            this.btnLogo.TabIndex = 2;
            this.btnLogo.Text = "Logo ...";
            this.btnLogo.Click += new EventHandler(this.btnLogo_Click);
            // 
            // uteFooter
            // 
            this.uteFooter.Location = new Point(114, 187);
            this.uteFooter.MaxLength = 55;
            this.uteFooter.Name = "uteFooter";
            this.uteFooter.Size = new Size(348, 21);
            this.uteFooter.TabIndex = 8;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new Point(14, 190);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new Size(55, 14);
            this.ultraLabel6.TabIndex = 23;
            this.ultraLabel6.Text = "FOOTER:";
            // 
            // uteLine5
            // 
            this.uteLine5.Location = new Point(114, 160);
            this.uteLine5.MaxLength = 254;
            this.uteLine5.Name = "uteLine5";
            this.uteLine5.Size = new Size(348, 21);
            this.uteLine5.TabIndex = 7;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new Point(14, 163);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new Size(42, 14);
            this.ultraLabel7.TabIndex = 21;
            this.ultraLabel7.Text = "LINE 5:";
            // 
            // uteLine4
            // 
            this.uteLine4.Location = new Point(114, 133);
            this.uteLine4.MaxLength = 254;
            this.uteLine4.Name = "uteLine4";
            this.uteLine4.Size = new Size(348, 21);
            this.uteLine4.TabIndex = 6;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new Point(14, 136);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(42, 14);
            this.ultraLabel5.TabIndex = 19;
            this.ultraLabel5.Text = "LINE 4:";
            // 
            // uteLine3
            // 
            this.uteLine3.Location = new Point(114, 106);
            this.uteLine3.MaxLength = 254;
            this.uteLine3.Name = "uteLine3";
            this.uteLine3.Size = new Size(348, 21);
            this.uteLine3.TabIndex = 5;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new Point(14, 109);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(42, 14);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "LINE 3:";
            // 
            // uteLine2
            // 
            this.uteLine2.Location = new Point(114, 79);
            this.uteLine2.MaxLength = 254;
            this.uteLine2.Name = "uteLine2";
            this.uteLine2.Size = new Size(348, 21);
            this.uteLine2.TabIndex = 4;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new Point(14, 82);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(42, 14);
            this.ultraLabel3.TabIndex = 15;
            this.ultraLabel3.Text = "LINE 2:";
            // 
            // uteLine1
            // 
            this.uteLine1.Location = new Point(114, 52);
            this.uteLine1.MaxLength = 254;
            this.uteLine1.Name = "uteLine1";
            this.uteLine1.Size = new Size(348, 21);
            this.uteLine1.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new Point(14, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(42, 14);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "LINE 1:";
            // 
            // uteCompanyName
            // 
            this.uteCompanyName.Location = new Point(114, 26);
            this.uteCompanyName.MaxLength = 254;
            this.uteCompanyName.Name = "uteCompanyName";
            this.uteCompanyName.Size = new Size(266, 21);
            this.uteCompanyName.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new Point(14, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(100, 14);
            this.ultraLabel1.TabIndex = 11;
            this.ultraLabel1.Text = "COMPANY NAME:";
            // 
            // chkDiscountIsIncluded
            // 
            this.chkDiscountIsIncluded.AutoSize = true;
            this.chkDiscountIsIncluded.Location = new Point(16, 287);
            this.chkDiscountIsIncluded.Name = "chkDiscountIsIncluded";
            this.chkDiscountIsIncluded.Size = new Size(307, 17);
            this.chkDiscountIsIncluded.TabIndex = 11;
            this.chkDiscountIsIncluded.Text = "Coupon/Discount amount is included to Retail Price column";
            this.chkDiscountIsIncluded.UseVisualStyleBackColor = true;
            // 
            // groupBoxLogoOnReceipts
            // 
            this.groupBoxLogoOnReceipts.Controls.Add(this.chkLogoKioskReceipts);
            this.groupBoxLogoOnReceipts.Controls.Add(this.chkLogoA4Receipts);
            this.groupBoxLogoOnReceipts.Controls.Add(this.chkLogoPosReceipts);
            this.groupBoxLogoOnReceipts.FlatStyle = FlatStyle.System;
            this.groupBoxLogoOnReceipts.Location = new Point(6, 310);
            this.groupBoxLogoOnReceipts.Name = "groupBoxLogoOnReceipts";
            this.groupBoxLogoOnReceipts.Size = new Size(462, 45);
            this.groupBoxLogoOnReceipts.TabIndex = 12;
            this.groupBoxLogoOnReceipts.TabStop = false;
            this.groupBoxLogoOnReceipts.Text = "Please select receipts to print your logo";
            // 
            // chkLogoPosReceipts
            // 
            this.chkLogoPosReceipts.AutoSize = true;
            this.chkLogoPosReceipts.Location = new Point(10, 19);
            this.chkLogoPosReceipts.Name = "chkLogoPosReceipts";
            this.chkLogoPosReceipts.Size = new Size(93, 17);
            this.chkLogoPosReceipts.TabIndex = 12;
            this.chkLogoPosReceipts.Text = "POS Receipts";
            this.chkLogoPosReceipts.UseVisualStyleBackColor = true;
            // 
            // chkLogoA4Receipts
            // 
            this.chkLogoA4Receipts.AutoSize = true;
            this.chkLogoA4Receipts.Location = new Point(132, 19);
            this.chkLogoA4Receipts.Name = "chkLogoA4Receipts";
            this.chkLogoA4Receipts.Size = new Size(84, 17);
            this.chkLogoA4Receipts.TabIndex = 13;
            this.chkLogoA4Receipts.Text = "A4 Receipts";
            this.chkLogoA4Receipts.UseVisualStyleBackColor = true;
            // 
            // chkLogoKioskReceipts
            // 
            this.chkLogoKioskReceipts.AutoSize = true;
            this.chkLogoKioskReceipts.Location = new Point(237, 19);
            this.chkLogoKioskReceipts.Name = "chkLogoKioskReceipts";
            this.chkLogoKioskReceipts.Size = new Size(97, 17);
            this.chkLogoKioskReceipts.TabIndex = 14;
            this.chkLogoKioskReceipts.Text = "Kiosk Receipts";
            this.chkLogoKioskReceipts.UseVisualStyleBackColor = true;
            // 
            // ReceiptTemplatePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLogoOnReceipts);
            this.Controls.Add(this.chkDiscountIsIncluded);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbxStoreInfo);
            this.Name = "ReceiptTemplatePage";
            this.Size = new Size(500, 559);
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.upsSalesReceipt)).EndInit();
            this.gbxStoreInfo.ResumeLayout(false);
            this.gbxStoreInfo.PerformLayout();
            ((ISupportInitialize)(this.uteFooter)).EndInit();
            ((ISupportInitialize)(this.uteLine5)).EndInit();
            ((ISupportInitialize)(this.uteLine4)).EndInit();
            ((ISupportInitialize)(this.uteLine3)).EndInit();
            ((ISupportInitialize)(this.uteLine2)).EndInit();
            ((ISupportInitialize)(this.uteLine1)).EndInit();
            ((ISupportInitialize)(this.uteCompanyName)).EndInit();
            this.groupBoxLogoOnReceipts.ResumeLayout(false);
            this.groupBoxLogoOnReceipts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
