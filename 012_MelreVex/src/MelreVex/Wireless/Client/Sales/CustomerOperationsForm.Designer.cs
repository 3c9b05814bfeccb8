namespace MelreVex.Wireless.Client.Sales
{
    public partial class CustomerOperationsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerOperationsForm));
            this.panelBack = new Infragistics.Win.Misc.UltraPanel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.buttonRemoveCustomer = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonExistingCustomer = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonAddCustomer = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.panelBack.ClientArea.SuspendLayout();
            this.panelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRemoveCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonExistingCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddCustomer)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(107)))), ((int)(((byte)(149)))));
            this.panelBack.Appearance = appearance22;
            this.panelBack.AutoSize = true;
            // 
            // panelBack.ClientArea
            // 
            this.panelBack.ClientArea.Controls.Add(this.labelLine);
            this.panelBack.ClientArea.Controls.Add(this.labelCaption);
            this.panelBack.ClientArea.Controls.Add(this.buttonRemoveCustomer);
            this.panelBack.ClientArea.Controls.Add(this.buttonExistingCustomer);
            this.panelBack.ClientArea.Controls.Add(this.buttonAddCustomer);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Margin = new System.Windows.Forms.Padding(0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(337, 248);
            this.panelBack.TabIndex = 22;
            // 
            // labelLine
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.labelLine.Appearance = appearance23;
            this.labelLine.Location = new System.Drawing.Point(181, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(89, 1);
            this.labelLine.TabIndex = 20;
            // 
            // labelCaption
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.FontData.BoldAsString = "True";
            appearance24.FontData.Name = "Arial";
            appearance24.FontData.SizeInPoints = 9.5F;
            appearance24.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Appearance = appearance24;
            this.labelCaption.Location = new System.Drawing.Point(70, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(114, 23);
            this.labelCaption.TabIndex = 19;
            this.labelCaption.Text = "Customer Action";
            // 
            // buttonRemoveCustomer
            // 
            this.buttonRemoveCustomer.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemoveCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonRemoveCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveCustomer.DownImage")));
            this.buttonRemoveCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveCustomer.HoverImage")));
            this.buttonRemoveCustomer.Location = new System.Drawing.Point(70, 149);
            this.buttonRemoveCustomer.Name = "buttonRemoveCustomer";
            this.buttonRemoveCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveCustomer.NormalImage")));
            this.buttonRemoveCustomer.Size = new System.Drawing.Size(200, 48);
            this.buttonRemoveCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonRemoveCustomer.TabIndex = 18;
            this.buttonRemoveCustomer.TabStop = false;
            this.buttonRemoveCustomer.Click += new System.EventHandler(this.buttonRemoveCustomer_Click);
            // 
            // buttonExistingCustomer
            // 
            this.buttonExistingCustomer.BackColor = System.Drawing.Color.Transparent;
            this.buttonExistingCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonExistingCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonExistingCustomer.DownImage")));
            this.buttonExistingCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonExistingCustomer.HoverImage")));
            this.buttonExistingCustomer.Location = new System.Drawing.Point(70, 95);
            this.buttonExistingCustomer.Name = "buttonExistingCustomer";
            this.buttonExistingCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonExistingCustomer.NormalImage")));
            this.buttonExistingCustomer.Size = new System.Drawing.Size(200, 48);
            this.buttonExistingCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonExistingCustomer.TabIndex = 17;
            this.buttonExistingCustomer.TabStop = false;
            this.buttonExistingCustomer.Click += new System.EventHandler(this.buttonExistingCustomer_Click);
            // 
            // buttonAddCustomer
            // 
            this.buttonAddCustomer.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonAddCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.DownImage")));
            this.buttonAddCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.HoverImage")));
            this.buttonAddCustomer.Location = new System.Drawing.Point(70, 41);
            this.buttonAddCustomer.Name = "buttonAddCustomer";
            this.buttonAddCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.NormalImage")));
            this.buttonAddCustomer.Size = new System.Drawing.Size(200, 48);
            this.buttonAddCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonAddCustomer.TabIndex = 16;
            this.buttonAddCustomer.TabStop = false;
            this.buttonAddCustomer.Click += new System.EventHandler(this.buttonAddCustomer_Click);
            // 
            // CustomerOperationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 248);
            this.Controls.Add(this.panelBack);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(345, 275);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(345, 275);
            this.Name = "CustomerOperationsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Action";
            this.panelBack.ClientArea.ResumeLayout(false);
            this.panelBack.ClientArea.PerformLayout();
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRemoveCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonExistingCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddCustomer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel panelBack;
        private ImageButton buttonRemoveCustomer;
        private ImageButton buttonExistingCustomer;
        private ImageButton buttonAddCustomer;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
    }
}
