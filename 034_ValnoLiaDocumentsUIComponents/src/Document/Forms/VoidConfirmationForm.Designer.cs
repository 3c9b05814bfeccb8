namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    partial class VoidConfirmationForm
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconQuestion;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.Misc.UltraButton buttonVoid;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoidConfirmationForm));
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.buttonVoid = new Infragistics.Win.Misc.UltraButton();
            this.pictureBoxIconQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(-1, 146);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(391, 2);
            this.labelLine.TabIndex = 14;
            // 
            // labelCaption
            // 
            appearance1.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance1;
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCaption.Location = new System.Drawing.Point(70, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(255, 29);
            this.labelCaption.TabIndex = 13;
            this.labelCaption.Text = "Are you sure you want to delete this document?";
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(10, 51);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(366, 89);
            this.labelExplanation.TabIndex = 12;
            this.labelExplanation.Text = "If you choose to void this document all records related to it in stock and the chart of accounts will be erased permanently.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(204, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonVoid
            // 
            this.buttonVoid.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonVoid.Location = new System.Drawing.Point(123, 155);
            this.buttonVoid.Name = "buttonVoid";
            this.buttonVoid.Size = new System.Drawing.Size(75, 23);
            this.buttonVoid.TabIndex = 9;
            this.buttonVoid.Text = "&Delete";
            this.buttonVoid.Click += new System.EventHandler(this.buttonVoid_Click);
            // 
            // pictureBoxIconQuestion
            // 
            this.pictureBoxIconQuestion.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIconQuestion.Image = resources.GetObject("pictureBoxIconQuestion.Image");
            this.pictureBoxIconQuestion.Location = new System.Drawing.Point(10, 5);
            this.pictureBoxIconQuestion.Name = "pictureBoxIconQuestion";
            this.pictureBoxIconQuestion.Size = new System.Drawing.Size(46, 39);
            this.pictureBoxIconQuestion.TabIndex = 11;
            // 
            // VoidConfirmationForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(388, 193);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconQuestion);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonVoid);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(396, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(396, 220);
            this.Name = "VoidConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Void Document?";
            this.Load += new System.EventHandler(this.VoidConfirmationForm_Load);
            this.ResumeLayout(false);
        }
    }
}
