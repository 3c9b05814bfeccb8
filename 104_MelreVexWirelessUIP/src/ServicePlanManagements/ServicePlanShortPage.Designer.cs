namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    partial class ServicePlanShortPage
    {
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewServicePlanInformation;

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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.viewServicePlanInformation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(131, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Service Plan Information:";
            // 
            // viewServicePlanInformation
            // 
            this.viewServicePlanInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Top;
            this.viewServicePlanInformation.Appearance = appearance2;
            this.viewServicePlanInformation.AutoSize = false;
            this.viewServicePlanInformation.Location = new System.Drawing.Point(144, 4);
            this.viewServicePlanInformation.Multiline = true;
            this.viewServicePlanInformation.Name = "viewServicePlanInformation";
            this.viewServicePlanInformation.ReadOnly = true;
            this.viewServicePlanInformation.Size = new System.Drawing.Size(338, 34);
            this.viewServicePlanInformation.TabIndex = 1;
            this.viewServicePlanInformation.Text = "Carrier \\ Service Plan Group \\ Service Plan Name";
            // 
            // ServicePlanShortPage
            // 
            this.Controls.Add(this.viewServicePlanInformation);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "ServicePlanShortPage";
            this.Size = new System.Drawing.Size(488, 44);
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanInformation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
