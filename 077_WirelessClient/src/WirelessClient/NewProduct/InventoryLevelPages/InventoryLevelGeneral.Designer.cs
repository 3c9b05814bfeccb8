namespace WirelessClient.NewProduct.InventoryLevelPages
{
    partial class InventoryLevelGeneral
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.lblMinQuantity = new System.Windows.Forms.Label();
            this.txtMinQuantity = new System.Windows.Forms.TextBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.uceSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblOnHandCaption = new System.Windows.Forms.Label();
            this.lblOnHand = new System.Windows.Forms.Label();
            this.lblOnOrderCaption = new System.Windows.Forms.Label();
            this.lblOnOrder = new System.Windows.Forms.Label();
            this.lblInTransitCaption = new System.Windows.Forms.Label();
            this.lblInTransit = new System.Windows.Forms.Label();
            this.lblInTransitInCaption = new System.Windows.Forms.Label();
            this.lblInTransitIn = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uceSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMinQuantity
            // 
            this.lblMinQuantity.Location = new System.Drawing.Point(3, 6);
            this.lblMinQuantity.Name = "lblMinQuantity";
            this.lblMinQuantity.Size = new System.Drawing.Size(154, 18);
            this.lblMinQuantity.TabIndex = 0;
            this.lblMinQuantity.Text = "Minimum quantity:";
            this.lblMinQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMinQuantity
            // 
            this.txtMinQuantity.Location = new System.Drawing.Point(163, 5);
            this.txtMinQuantity.Name = "txtMinQuantity";
            this.txtMinQuantity.Size = new System.Drawing.Size(158, 20);
            this.txtMinQuantity.TabIndex = 1;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(3, 32);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(154, 18);
            this.lblSupplier.TabIndex = 2;
            this.lblSupplier.Text = "Supplier:";
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uceSupplier
            // 
            this.uceSupplier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DisplayText = "<Not defined>";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Vendor";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Warehouse";
            this.uceSupplier.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceSupplier.Location = new System.Drawing.Point(163, 31);
            this.uceSupplier.Name = "uceSupplier";
            this.uceSupplier.Size = new System.Drawing.Size(158, 21);
            this.uceSupplier.TabIndex = 3;
            // 
            // lblOnHandCaption
            // 
            this.lblOnHandCaption.Location = new System.Drawing.Point(3, 60);
            this.lblOnHandCaption.Name = "lblOnHandCaption";
            this.lblOnHandCaption.Size = new System.Drawing.Size(154, 18);
            this.lblOnHandCaption.TabIndex = 4;
            this.lblOnHandCaption.Text = "On hand:";
            this.lblOnHandCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOnHand
            // 
            this.lblOnHand.Location = new System.Drawing.Point(163, 60);
            this.lblOnHand.Name = "lblOnHand";
            this.lblOnHand.Size = new System.Drawing.Size(80, 18);
            this.lblOnHand.TabIndex = 5;
            this.lblOnHand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnOrderCaption
            // 
            this.lblOnOrderCaption.Location = new System.Drawing.Point(3, 80);
            this.lblOnOrderCaption.Name = "lblOnOrderCaption";
            this.lblOnOrderCaption.Size = new System.Drawing.Size(154, 18);
            this.lblOnOrderCaption.TabIndex = 6;
            this.lblOnOrderCaption.Text = "On order:";
            this.lblOnOrderCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOnOrder
            // 
            this.lblOnOrder.Location = new System.Drawing.Point(163, 80);
            this.lblOnOrder.Name = "lblOnOrder";
            this.lblOnOrder.Size = new System.Drawing.Size(80, 18);
            this.lblOnOrder.TabIndex = 7;
            this.lblOnOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInTransitCaption
            // 
            this.lblInTransitCaption.Location = new System.Drawing.Point(3, 100);
            this.lblInTransitCaption.Name = "lblInTransitCaption";
            this.lblInTransitCaption.Size = new System.Drawing.Size(154, 18);
            this.lblInTransitCaption.TabIndex = 8;
            this.lblInTransitCaption.Text = "In transit:";
            this.lblInTransitCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInTransit
            // 
            this.lblInTransit.Location = new System.Drawing.Point(163, 100);
            this.lblInTransit.Name = "lblInTransit";
            this.lblInTransit.Size = new System.Drawing.Size(80, 18);
            this.lblInTransit.TabIndex = 9;
            this.lblInTransit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInTransitInCaption
            // 
            this.lblInTransitInCaption.Location = new System.Drawing.Point(3, 120);
            this.lblInTransitInCaption.Name = "lblInTransitInCaption";
            this.lblInTransitInCaption.Size = new System.Drawing.Size(154, 18);
            this.lblInTransitInCaption.TabIndex = 10;
            this.lblInTransitInCaption.Text = "In transit in:";
            this.lblInTransitInCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInTransitIn
            // 
            this.lblInTransitIn.Location = new System.Drawing.Point(163, 120);
            this.lblInTransitIn.Name = "lblInTransitIn";
            this.lblInTransitIn.Size = new System.Drawing.Size(80, 18);
            this.lblInTransitIn.TabIndex = 11;
            this.lblInTransitIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InventoryLevelGeneral
            // 
            this.Controls.Add(this.lblMinQuantity);
            this.Controls.Add(this.txtMinQuantity);
            this.Controls.Add(this.lblSupplier);
            this.Controls.Add(this.uceSupplier);
            this.Controls.Add(this.lblOnHandCaption);
            this.Controls.Add(this.lblOnHand);
            this.Controls.Add(this.lblOnOrderCaption);
            this.Controls.Add(this.lblOnOrder);
            this.Controls.Add(this.lblInTransitCaption);
            this.Controls.Add(this.lblInTransit);
            this.Controls.Add(this.lblInTransitInCaption);
            this.Controls.Add(this.lblInTransitIn);
            this.Name = "InventoryLevelGeneral";
            this.Size = new System.Drawing.Size(330, 145);
            ((System.ComponentModel.ISupportInitialize)(this.uceSupplier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMinQuantity;
        internal System.Windows.Forms.TextBox txtMinQuantity;
        private System.Windows.Forms.Label lblSupplier;
        internal Infragistics.Win.UltraWinEditors.UltraComboEditor uceSupplier;
        private System.Windows.Forms.Label lblOnHandCaption;
        internal System.Windows.Forms.Label lblOnHand;
        private System.Windows.Forms.Label lblOnOrderCaption;
        internal System.Windows.Forms.Label lblOnOrder;
        private System.Windows.Forms.Label lblInTransitCaption;
        internal System.Windows.Forms.Label lblInTransit;
        private System.Windows.Forms.Label lblInTransitInCaption;
        internal System.Windows.Forms.Label lblInTransitIn;
    }
}
