namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class ActivatedPhonePage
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelRepresentative = new System.Windows.Forms.Panel();
            this.multiSelectSalesPeople = new ValnoLia.Client.CRM.FilterScreen.MultiSelectSalesPeopleLocationsControl();
            this.labelSalesPeopleActivations = new Infragistics.Win.Misc.UltraLabel();
            this.panelActivationSalesReps = new System.Windows.Forms.Panel();
            this.multiSelectActivationSalesPeoples = new ValnoLia.Client.CRM.FilterScreen.MultiSelectSalesPeopleLocationsControl();
            this.labelActivastionSalesPeople = new Infragistics.Win.Misc.UltraLabel();
            this.panelProductFeatures = new System.Windows.Forms.Panel();
            this.multiSelectProductFeatures = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowProductFeaturesControl();
            this.labelProductFeatures = new Infragistics.Win.Misc.UltraLabel();
            this.multiSelectMobilePhones = new ValnoLia.Client.CRM.FilterScreen.MultiSelectFlowCheckControl();
            this.panelModalPhones = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelRepresentative.SuspendLayout();
            this.panelActivationSalesReps.SuspendLayout();
            this.panelProductFeatures.SuspendLayout();
            this.panelModalPhones.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel.Controls.Add(this.panelRepresentative, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.panelActivationSalesReps, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.panelProductFeatures, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelModalPhones, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(695, 346);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelRepresentative
            // 
            this.panelRepresentative.Controls.Add(this.multiSelectSalesPeople);
            this.panelRepresentative.Controls.Add(this.labelSalesPeopleActivations);
            this.panelRepresentative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRepresentative.Location = new System.Drawing.Point(522, 3);
            this.panelRepresentative.Name = "panelRepresentative";
            this.panelRepresentative.Size = new System.Drawing.Size(170, 340);
            this.panelRepresentative.TabIndex = 21;
            // 
            // multiSelectSalesPeople
            // 
            this.multiSelectSalesPeople.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectSalesPeople.Location = new System.Drawing.Point(0, 14);
            this.multiSelectSalesPeople.Name = "multiSelectSalesPeople";
            this.multiSelectSalesPeople.Size = new System.Drawing.Size(170, 326);
            this.multiSelectSalesPeople.TabIndex = 14;
            // 
            // labelSalesPeopleActivations
            // 
            this.labelSalesPeopleActivations.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSalesPeopleActivations.Location = new System.Drawing.Point(0, 0);
            this.labelSalesPeopleActivations.Name = "labelSalesPeopleActivations";
            this.labelSalesPeopleActivations.Size = new System.Drawing.Size(170, 14);
            this.labelSalesPeopleActivations.TabIndex = 15;
            this.labelSalesPeopleActivations.Text = "Sales &Representatives:";
            // 
            // panelActivationSalesReps
            // 
            this.panelActivationSalesReps.Controls.Add(this.multiSelectActivationSalesPeoples);
            this.panelActivationSalesReps.Controls.Add(this.labelActivastionSalesPeople);
            this.panelActivationSalesReps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActivationSalesReps.Location = new System.Drawing.Point(349, 3);
            this.panelActivationSalesReps.Name = "panelActivationSalesReps";
            this.panelActivationSalesReps.Size = new System.Drawing.Size(167, 340);
            this.panelActivationSalesReps.TabIndex = 22;
            // 
            // multiSelectActivationSalesPeoples
            // 
            this.multiSelectActivationSalesPeoples.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectActivationSalesPeoples.Location = new System.Drawing.Point(0, 14);
            this.multiSelectActivationSalesPeoples.Name = "multiSelectActivationSalesPeoples";
            this.multiSelectActivationSalesPeoples.Size = new System.Drawing.Size(167, 326);
            this.multiSelectActivationSalesPeoples.TabIndex = 14;
            // 
            // labelActivastionSalesPeople
            // 
            this.labelActivastionSalesPeople.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelActivastionSalesPeople.Location = new System.Drawing.Point(0, 0);
            this.labelActivastionSalesPeople.Name = "labelActivastionSalesPeople";
            this.labelActivastionSalesPeople.Size = new System.Drawing.Size(167, 14);
            this.labelActivastionSalesPeople.TabIndex = 15;
            this.labelActivastionSalesPeople.Text = "&Activation Sales Representatives:";
            // 
            // panelProductFeatures
            // 
            this.panelProductFeatures.Controls.Add(this.multiSelectProductFeatures);
            this.panelProductFeatures.Controls.Add(this.labelProductFeatures);
            this.panelProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProductFeatures.Location = new System.Drawing.Point(3, 3);
            this.panelProductFeatures.Name = "panelProductFeatures";
            this.panelProductFeatures.Size = new System.Drawing.Size(167, 340);
            this.panelProductFeatures.TabIndex = 18;
            // 
            // multiSelectProductFeatures
            // 
            this.multiSelectProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectProductFeatures.Location = new System.Drawing.Point(0, 14);
            this.multiSelectProductFeatures.Name = "multiSelectProductFeatures";
            this.multiSelectProductFeatures.Size = new System.Drawing.Size(167, 326);
            this.multiSelectProductFeatures.TabIndex = 14;
            // 
            // labelProductFeatures
            // 
            this.labelProductFeatures.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProductFeatures.Location = new System.Drawing.Point(0, 0);
            this.labelProductFeatures.Name = "labelProductFeatures";
            this.labelProductFeatures.Size = new System.Drawing.Size(167, 14);
            this.labelProductFeatures.TabIndex = 15;
            this.labelProductFeatures.Text = "Product Features:";
            // 
            // multiSelectMobilePhones
            // 
            this.multiSelectMobilePhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiSelectMobilePhones.Location = new System.Drawing.Point(0, 14);
            this.multiSelectMobilePhones.Name = "multiSelectMobilePhones";
            this.multiSelectMobilePhones.Size = new System.Drawing.Size(167, 326);
            this.multiSelectMobilePhones.TabIndex = 20;
            // 
            // panelModalPhones
            // 
            this.panelModalPhones.Controls.Add(this.multiSelectMobilePhones);
            this.panelModalPhones.Controls.Add(this.ultraLabel1);
            this.panelModalPhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModalPhones.Location = new System.Drawing.Point(176, 3);
            this.panelModalPhones.Name = "panelModalPhones";
            this.panelModalPhones.Size = new System.Drawing.Size(167, 340);
            this.panelModalPhones.TabIndex = 23;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(167, 14);
            this.ultraLabel1.TabIndex = 16;
            this.ultraLabel1.Text = "Mobile Phones:";
            // 
            // ActivatedPhonePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Key = "ActivatedPhone";
            this.Name = "ActivatedPhonePage";
            this.Size = new System.Drawing.Size(695, 346);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelRepresentative.ResumeLayout(false);
            this.panelActivationSalesReps.ResumeLayout(false);
            this.panelProductFeatures.ResumeLayout(false);
            this.panelModalPhones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelProductFeatures;
        private MultiSelectFlowProductFeaturesControl multiSelectProductFeatures;
        private MultiSelectFlowCheckControl multiSelectMobilePhones;
        private System.Windows.Forms.Panel panelRepresentative;
        private MultiSelectSalesPeopleLocationsControl multiSelectSalesPeople;
        private Infragistics.Win.Misc.UltraLabel labelSalesPeopleActivations;
        private System.Windows.Forms.Panel panelActivationSalesReps;
        private MultiSelectSalesPeopleLocationsControl multiSelectActivationSalesPeoples;
        private Infragistics.Win.Misc.UltraLabel labelActivastionSalesPeople;
        private Infragistics.Win.Misc.UltraLabel labelProductFeatures;
        private System.Windows.Forms.Panel panelModalPhones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
