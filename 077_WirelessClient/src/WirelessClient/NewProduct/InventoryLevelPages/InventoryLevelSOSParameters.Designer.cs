namespace WirelessClient.NewProduct.InventoryLevelPages
{
    partial class InventoryLevelSOSParameters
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.rbManually = new System.Windows.Forms.RadioButton();
            this.rbCalculated = new System.Windows.Forms.RadioButton();
            this.panelManually = new System.Windows.Forms.Panel();
            this.txtProductReorderPoint = new System.Windows.Forms.TextBox();
            this.txtProductRestockLevel = new System.Windows.Forms.TextBox();
            this.lblReorderPoint = new System.Windows.Forms.Label();
            this.lblRestockLevel = new System.Windows.Forms.Label();
            this.panelCalculated = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDays1 = new Infragistics.Win.Misc.UltraLabel();
            this.valueCalcRestockLevel = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalcRestockLevel = new Infragistics.Win.Misc.UltraLabel();
            this.valueCalcReorderPoint = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalcReorderPoint = new Infragistics.Win.Misc.UltraLabel();
            this.valueSalesTrendPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.lblSalesTrendDaily = new Infragistics.Win.Misc.UltraLabel();
            this.txtRestockLevelCalc = new System.Windows.Forms.TextBox();
            this.lblSalesRestockLevel = new System.Windows.Forms.Label();
            this.txtReorderPointCalc = new System.Windows.Forms.TextBox();
            this.txtSalesTrendPeriod = new System.Windows.Forms.TextBox();
            this.txtSalesReorderPoint = new System.Windows.Forms.Label();
            this.lblSalesTrendPeriod = new System.Windows.Forms.Label();
            this.toolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.panelManually.SuspendLayout();
            this.panelCalculated.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbManually
            // 
            this.rbManually.AutoSize = true;
            this.rbManually.Checked = true;
            this.rbManually.Location = new System.Drawing.Point(3, 3);
            this.rbManually.Name = "rbManually";
            this.rbManually.Size = new System.Drawing.Size(182, 17);
            this.rbManually.TabIndex = 0;
            this.rbManually.TabStop = true;
            this.rbManually.Text = "Use manually entered parameters";
            this.rbManually.UseVisualStyleBackColor = true;
            this.rbManually.CheckedChanged += new System.EventHandler(this.rbManually_CheckedChanged);
            // 
            // rbCalculated
            // 
            this.rbCalculated.AutoSize = true;
            this.rbCalculated.Location = new System.Drawing.Point(3, 80);
            this.rbCalculated.Name = "rbCalculated";
            this.rbCalculated.Size = new System.Drawing.Size(200, 17);
            this.rbCalculated.TabIndex = 1;
            this.rbCalculated.Text = "Use parameters based on sales trend";
            this.rbCalculated.UseVisualStyleBackColor = true;
            this.rbCalculated.CheckedChanged += new System.EventHandler(this.rbManually_CheckedChanged);
            // 
            // panelManually
            // 
            this.panelManually.Controls.Add(this.txtProductReorderPoint);
            this.panelManually.Controls.Add(this.txtProductRestockLevel);
            this.panelManually.Controls.Add(this.lblReorderPoint);
            this.panelManually.Controls.Add(this.lblRestockLevel);
            this.panelManually.Location = new System.Drawing.Point(3, 21);
            this.panelManually.Name = "panelManually";
            this.panelManually.Size = new System.Drawing.Size(379, 57);
            this.panelManually.TabIndex = 2;
            // 
            // txtProductReorderPoint
            // 
            this.txtProductReorderPoint.Location = new System.Drawing.Point(198, 6);
            this.txtProductReorderPoint.Name = "txtProductReorderPoint";
            this.txtProductReorderPoint.Size = new System.Drawing.Size(80, 20);
            this.txtProductReorderPoint.TabIndex = 9;
            this.txtProductReorderPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProductReorderPoint.TextChanged += new System.EventHandler(this.txtProductRestockLevel_TextChanged);
            // 
            // txtProductRestockLevel
            // 
            this.txtProductRestockLevel.Location = new System.Drawing.Point(198, 32);
            this.txtProductRestockLevel.Name = "txtProductRestockLevel";
            this.txtProductRestockLevel.Size = new System.Drawing.Size(80, 20);
            this.txtProductRestockLevel.TabIndex = 8;
            this.txtProductRestockLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProductRestockLevel.TextChanged += new System.EventHandler(this.txtProductRestockLevel_TextChanged);
            // 
            // lblReorderPoint
            // 
            this.lblReorderPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblReorderPoint.Location = new System.Drawing.Point(1, 9);
            this.lblReorderPoint.Name = "lblReorderPoint";
            this.lblReorderPoint.Size = new System.Drawing.Size(191, 13);
            this.lblReorderPoint.TabIndex = 7;
            this.lblReorderPoint.Text = "Reorder Point:";
            this.lblReorderPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRestockLevel
            // 
            this.lblRestockLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRestockLevel.Location = new System.Drawing.Point(1, 35);
            this.lblRestockLevel.Name = "lblRestockLevel";
            this.lblRestockLevel.Size = new System.Drawing.Size(191, 13);
            this.lblRestockLevel.TabIndex = 6;
            this.lblRestockLevel.Text = "Restock Level:";
            this.lblRestockLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelCalculated
            // 
            this.panelCalculated.Controls.Add(this.ultraLabel2);
            this.panelCalculated.Controls.Add(this.ultraLabel1);
            this.panelCalculated.Controls.Add(this.lblDays1);
            this.panelCalculated.Controls.Add(this.valueCalcRestockLevel);
            this.panelCalculated.Controls.Add(this.lblCalcRestockLevel);
            this.panelCalculated.Controls.Add(this.valueCalcReorderPoint);
            this.panelCalculated.Controls.Add(this.lblCalcReorderPoint);
            this.panelCalculated.Controls.Add(this.valueSalesTrendPeriod);
            this.panelCalculated.Controls.Add(this.lblSalesTrendDaily);
            this.panelCalculated.Controls.Add(this.txtRestockLevelCalc);
            this.panelCalculated.Controls.Add(this.lblSalesRestockLevel);
            this.panelCalculated.Controls.Add(this.txtReorderPointCalc);
            this.panelCalculated.Controls.Add(this.txtSalesTrendPeriod);
            this.panelCalculated.Controls.Add(this.txtSalesReorderPoint);
            this.panelCalculated.Controls.Add(this.lblSalesTrendPeriod);
            this.panelCalculated.Location = new System.Drawing.Point(3, 99);
            this.panelCalculated.Name = "panelCalculated";
            this.panelCalculated.Size = new System.Drawing.Size(379, 158);
            this.panelCalculated.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(284, 75);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(92, 16);
            this.ultraLabel2.TabIndex = 20;
            this.ultraLabel2.Text = "days of supplies";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(284, 42);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(92, 16);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "days of supplies";
            // 
            // lblDays1
            // 
            this.lblDays1.Location = new System.Drawing.Point(284, 10);
            this.lblDays1.Name = "lblDays1";
            this.lblDays1.Size = new System.Drawing.Size(32, 16);
            this.lblDays1.TabIndex = 18;
            this.lblDays1.Text = "days";
            // 
            // valueCalcRestockLevel
            // 
            this.valueCalcRestockLevel.Location = new System.Drawing.Point(198, 137);
            this.valueCalcRestockLevel.Name = "valueCalcRestockLevel";
            this.valueCalcRestockLevel.Size = new System.Drawing.Size(150, 13);
            this.valueCalcRestockLevel.TabIndex = 17;
            this.valueCalcRestockLevel.Tag = "{0} units";
            this.valueCalcRestockLevel.Text = "{0} units";
            // 
            // lblCalcRestockLevel
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblCalcRestockLevel.Appearance = appearance1;
            this.lblCalcRestockLevel.Location = new System.Drawing.Point(4, 137);
            this.lblCalcRestockLevel.Name = "lblCalcRestockLevel";
            this.lblCalcRestockLevel.Size = new System.Drawing.Size(188, 13);
            this.lblCalcRestockLevel.TabIndex = 16;
            this.lblCalcRestockLevel.Text = "Restock Level:";
            // 
            // valueCalcReorderPoint
            // 
            this.valueCalcReorderPoint.Location = new System.Drawing.Point(198, 118);
            this.valueCalcReorderPoint.Name = "valueCalcReorderPoint";
            this.valueCalcReorderPoint.Size = new System.Drawing.Size(150, 13);
            this.valueCalcReorderPoint.TabIndex = 15;
            this.valueCalcReorderPoint.Tag = "{0} units";
            this.valueCalcReorderPoint.Text = "{0} units";
            // 
            // lblCalcReorderPoint
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblCalcReorderPoint.Appearance = appearance2;
            this.lblCalcReorderPoint.Location = new System.Drawing.Point(4, 118);
            this.lblCalcReorderPoint.Name = "lblCalcReorderPoint";
            this.lblCalcReorderPoint.Size = new System.Drawing.Size(188, 13);
            this.lblCalcReorderPoint.TabIndex = 14;
            this.lblCalcReorderPoint.Text = "Reorder Point: ";
            // 
            // valueSalesTrendPeriod
            // 
            this.valueSalesTrendPeriod.Location = new System.Drawing.Point(198, 99);
            this.valueSalesTrendPeriod.Name = "valueSalesTrendPeriod";
            this.valueSalesTrendPeriod.Size = new System.Drawing.Size(150, 13);
            this.valueSalesTrendPeriod.TabIndex = 13;
            this.valueSalesTrendPeriod.Tag = "{0} units a day";
            this.valueSalesTrendPeriod.Text = "{0} units a day";
            // 
            // lblSalesTrendDaily
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblSalesTrendDaily.Appearance = appearance3;
            this.lblSalesTrendDaily.Location = new System.Drawing.Point(4, 99);
            this.lblSalesTrendDaily.Name = "lblSalesTrendDaily";
            this.lblSalesTrendDaily.Size = new System.Drawing.Size(188, 13);
            this.lblSalesTrendDaily.TabIndex = 12;
            this.lblSalesTrendDaily.Text = "Sales Trend Daily Avg.:";
            // 
            // txtRestockLevelCalc
            // 
            this.txtRestockLevelCalc.Location = new System.Drawing.Point(198, 72);
            this.txtRestockLevelCalc.Name = "txtRestockLevelCalc";
            this.txtRestockLevelCalc.Size = new System.Drawing.Size(80, 20);
            this.txtRestockLevelCalc.TabIndex = 11;
            this.txtRestockLevelCalc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSalesRestockLevel
            // 
            this.lblSalesRestockLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSalesRestockLevel.Location = new System.Drawing.Point(1, 75);
            this.lblSalesRestockLevel.Name = "lblSalesRestockLevel";
            this.lblSalesRestockLevel.Size = new System.Drawing.Size(191, 13);
            this.lblSalesRestockLevel.TabIndex = 10;
            this.lblSalesRestockLevel.Text = "Restock to:";
            this.lblSalesRestockLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtReorderPointCalc
            // 
            this.txtReorderPointCalc.Location = new System.Drawing.Point(198, 39);
            this.txtReorderPointCalc.Name = "txtReorderPointCalc";
            this.txtReorderPointCalc.Size = new System.Drawing.Size(80, 20);
            this.txtReorderPointCalc.TabIndex = 9;
            this.txtReorderPointCalc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSalesTrendPeriod
            // 
            this.txtSalesTrendPeriod.Location = new System.Drawing.Point(198, 7);
            this.txtSalesTrendPeriod.Name = "txtSalesTrendPeriod";
            this.txtSalesTrendPeriod.Size = new System.Drawing.Size(81, 20);
            this.txtSalesTrendPeriod.TabIndex = 8;
            this.txtSalesTrendPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSalesReorderPoint
            // 
            this.txtSalesReorderPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSalesReorderPoint.Location = new System.Drawing.Point(1, 42);
            this.txtSalesReorderPoint.Name = "txtSalesReorderPoint";
            this.txtSalesReorderPoint.Size = new System.Drawing.Size(191, 13);
            this.txtSalesReorderPoint.TabIndex = 7;
            this.txtSalesReorderPoint.Text = "Reorder when falling:";
            this.txtSalesReorderPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSalesTrendPeriod
            // 
            this.lblSalesTrendPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSalesTrendPeriod.Location = new System.Drawing.Point(1, 11);
            this.lblSalesTrendPeriod.Name = "lblSalesTrendPeriod";
            this.lblSalesTrendPeriod.Size = new System.Drawing.Size(191, 13);
            this.lblSalesTrendPeriod.TabIndex = 6;
            this.lblSalesTrendPeriod.Text = "Sales Trend Period:";
            this.lblSalesTrendPeriod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolTip
            // 
            this.toolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
            // 
            // InventoryLevelSOSParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCalculated);
            this.Controls.Add(this.panelManually);
            this.Controls.Add(this.rbCalculated);
            this.Controls.Add(this.rbManually);
            this.Name = "InventoryLevelSOSParameters";
            this.Size = new System.Drawing.Size(385, 257);
            this.panelManually.ResumeLayout(false);
            this.panelManually.PerformLayout();
            this.panelCalculated.ResumeLayout(false);
            this.panelCalculated.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbManually;
        private System.Windows.Forms.RadioButton rbCalculated;
        private System.Windows.Forms.Panel panelManually;
        private System.Windows.Forms.TextBox txtProductReorderPoint;
        private System.Windows.Forms.TextBox txtProductRestockLevel;
        private System.Windows.Forms.Label lblReorderPoint;
        private System.Windows.Forms.Label lblRestockLevel;
        private System.Windows.Forms.Panel panelCalculated;
        private System.Windows.Forms.TextBox txtRestockLevelCalc;
        private System.Windows.Forms.Label lblSalesRestockLevel;
        private System.Windows.Forms.TextBox txtReorderPointCalc;
        private System.Windows.Forms.TextBox txtSalesTrendPeriod;
        private System.Windows.Forms.Label txtSalesReorderPoint;
        private System.Windows.Forms.Label lblSalesTrendPeriod;
        private Infragistics.Win.Misc.UltraLabel lblSalesTrendDaily;
        private Infragistics.Win.Misc.UltraLabel valueSalesTrendPeriod;
        private Infragistics.Win.Misc.UltraLabel valueCalcRestockLevel;
        private Infragistics.Win.Misc.UltraLabel lblCalcRestockLevel;
        private Infragistics.Win.Misc.UltraLabel valueCalcReorderPoint;
        private Infragistics.Win.Misc.UltraLabel lblCalcReorderPoint;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblDays1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTip;

    } // class
} // namespace
