using ValnoLia.Client.Branding;

namespace MelreVex.Wireless.Client.Sales
{
    partial class ChangePhoneNumberForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblText = new System.Windows.Forms.Label();
            this.panelOkCancel = new Infragistics.Win.Misc.UltraPanel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.tbPhoneNumber = new System.Windows.Forms.MaskedTextBox();
            this.panelOkCancel.ClientArea.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 9);
            this.lblText.Name = "lblText";
            this.lblText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblText.Size = new System.Drawing.Size(161, 26);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Please enter a phone number for\n{0} ({1}):";
            // 
            // panelOkCancel
            // 
            // 
            // panelOkCancel.ClientArea
            // 
            this.panelOkCancel.ClientArea.Controls.Add(this.labelLine);
            this.panelOkCancel.ClientArea.Controls.Add(this.btnCancel);
            this.panelOkCancel.ClientArea.Controls.Add(this.btnSave);
            this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOkCancel.Location = new System.Drawing.Point(0, 87);
            this.panelOkCancel.Margin = new System.Windows.Forms.Padding(0);
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new System.Drawing.Size(356, 42);
            this.panelOkCancel.TabIndex = 66;
            // 
            // labelLine
            // 
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.AppWorkspace;
            this.labelLine.Appearance = appearance1;
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(356, 1);
            this.labelLine.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(274, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(189, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "&OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbPhoneNumber
            // 
            this.tbPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPhoneNumber.Location = new System.Drawing.Point(12, 51);
            this.tbPhoneNumber.Mask = "\\9\\0\\70000000";
            this.tbPhoneNumber.Name = "tbPhoneNumber";
            this.tbPhoneNumber.Size = new System.Drawing.Size(178, 22);
            this.tbPhoneNumber.TabIndex = 67;
            // 
            // ChangePhoneNumberForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 129);
            this.Controls.Add(this.tbPhoneNumber);
            this.Controls.Add(this.panelOkCancel);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePhoneNumberForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = BrandingManager.BrandModel.ApplicationName + " Message";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePhoneNumberForm_FormClosing);
            this.Load += new System.EventHandler(this.ChangePhoneNumberForm_Load);
            this.panelOkCancel.ClientArea.ResumeLayout(false);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private Infragistics.Win.Misc.UltraPanel panelOkCancel;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnSave;
        private System.Windows.Forms.MaskedTextBox tbPhoneNumber;
    }
}
