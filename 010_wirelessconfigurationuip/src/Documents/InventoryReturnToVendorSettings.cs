/*
 * A settings page for returns to vendor. InitializeComponent builds a checkbox and two radio
 * buttons in a group box, and Init binds the checkbox and one radio button to configuration keys
 * through the page's ConfigurationContext.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using cfg.uip.common;
using wireless.exchange.Configuration;
using wireless.configuration;

namespace wireless.configuration.uip.Documents
{
    public class InventoryReturnToVendorSettings : ConfigurationPropertyPage
    {
        private IContainer components;
        private GroupBox groupBox1;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel1;
        private RadioButton rbScanEveryProduct;
        private RadioButton rbScanEnterQty;
        private CheckBox checkBoxShipToAnotherVendor;

        public InventoryReturnToVendorSettings()
        {
            InitializeComponent();
        }

        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);
            this.ConfigurationContext.AddBinding(checkBoxShipToAnotherVendor, "Checked", "Documents.AllowShipToAnotherVendor");
            // Only rbScanEnterQty is bound. The two radio buttons share groupBox1, so a false
            // value for this key stands for scanning every product.
            this.ConfigurationContext.AddBinding(rbScanEnterQty, "Checked", "ReturnToVendor.ScanEnterQty");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxShipToAnotherVendor = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.rbScanEveryProduct = new System.Windows.Forms.RadioButton();
            this.rbScanEnterQty = new System.Windows.Forms.RadioButton();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxShipToAnotherVendor
            // 
            this.checkBoxShipToAnotherVendor.AutoSize = true;
            this.checkBoxShipToAnotherVendor.Location = new System.Drawing.Point(3, 3);
            this.checkBoxShipToAnotherVendor.Name = "checkBoxShipToAnotherVendor";
            this.checkBoxShipToAnotherVendor.Size = new System.Drawing.Size(168, 17);
            this.checkBoxShipToAnotherVendor.TabIndex = 2;
            this.checkBoxShipToAnotherVendor.Text = "Allow Ship To Another Vendor";
            this.checkBoxShipToAnotherVendor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.rbScanEveryProduct);
            this.groupBox1.Controls.Add(this.rbScanEnterQty);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Location = new System.Drawing.Point(3, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(528, 151);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RMA Request/RMA Shipment";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Beige;
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraLabel1.Location = new System.Drawing.Point(45, 107);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(477, 36);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "Use this option if when you are shipping accessories, you want to scan each acces" +
    "sory shipped";
            // 
            // rbScanEveryProduct
            // 
            this.rbScanEveryProduct.AutoSize = true;
            this.rbScanEveryProduct.Location = new System.Drawing.Point(23, 84);
            this.rbScanEveryProduct.Name = "rbScanEveryProduct";
            this.rbScanEveryProduct.Size = new System.Drawing.Size(118, 17);
            this.rbScanEveryProduct.TabIndex = 18;
            this.rbScanEveryProduct.Text = "Scan every product";
            this.rbScanEveryProduct.UseVisualStyleBackColor = true;
            // 
            // rbScanEnterQty
            // 
            this.rbScanEnterQty.AutoSize = true;
            this.rbScanEnterQty.Checked = true;
            this.rbScanEnterQty.Location = new System.Drawing.Point(23, 19);
            this.rbScanEnterQty.Name = "rbScanEnterQty";
            this.rbScanEnterQty.Size = new System.Drawing.Size(180, 17);
            this.rbScanEnterQty.TabIndex = 17;
            this.rbScanEnterQty.TabStop = true;
            this.rbScanEnterQty.Text = "Scan product then enter quantity";
            this.rbScanEnterQty.UseVisualStyleBackColor = true;
            this.rbScanEnterQty.CheckedChanged += new System.EventHandler(this.rbScanEnterQty_CheckedChanged);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Beige;
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraLabel8.Location = new System.Drawing.Point(45, 42);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(477, 36);
            this.ultraLabel8.TabIndex = 16;
            this.ultraLabel8.Text = "Use this option if when you are shipping accessories, you want to select the prod" +
    "uct and then enter quantity shipped";
            // 
            // InventoryReturnToVendorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxShipToAnotherVendor);
            this.Controls.Add(this.groupBox1);
            this.Name = "InventoryReturnToVendorSettings";
            this.Size = new System.Drawing.Size(531, 312);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void rbScanEnterQty_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to false in code, for example from a stored false value, does not
            // check a sibling radio button. Checking rbScanEveryProduct here keeps the pair from
            // showing neither option selected.
            if (!rbScanEnterQty.Checked)
            {
                rbScanEveryProduct.Checked = true;
            }
        }
    }

}
