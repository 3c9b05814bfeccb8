namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    partial class SaveConfirmationForm
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton buttonSave;
        private Infragistics.Win.Misc.UltraButton buttonNotSave;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconQuestion;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.Misc.UltraButton buttonPost;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveConfirmationForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.buttonNotSave = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.pictureBoxIconQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.buttonPost = new Infragistics.Win.Misc.UltraButton();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(103, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(94, 34);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Save Draft";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonNotSave
            // 
            this.buttonNotSave.Location = new System.Drawing.Point(303, 3);
            this.buttonNotSave.Name = "buttonNotSave";
            this.buttonNotSave.Size = new System.Drawing.Size(94, 34);
            this.buttonNotSave.TabIndex = 3;
            this.buttonNotSave.Text = "&Don't Save";
            this.buttonNotSave.Click += new System.EventHandler(this.buttonNotSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(203, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 34);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // pictureBoxIconQuestion
            // 
            this.pictureBoxIconQuestion.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIconQuestion.Image = resources.GetObject("pictureBoxIconQuestion.Image");
            this.pictureBoxIconQuestion.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxIconQuestion.Name = "pictureBoxIconQuestion";
            this.pictureBoxIconQuestion.Size = new System.Drawing.Size(46, 39);
            this.pictureBoxIconQuestion.TabIndex = 0;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(2, 145);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(488, 2);
            this.labelLine.TabIndex = 3;
            // 
            // labelCaption
            // 
            appearance1.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance1;
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCaption.Location = new System.Drawing.Point(72, 19);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(408, 29);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "There have been some changes made on this document.\r\nWhat would you like to do? Click …";
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(12, 58);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(468, 87);
            this.labelExplanation.TabIndex = 2;
            this.labelExplanation.Text = "•  ‘Post’ to save changes permanently\r\n•  ‘Save Draft’ to save document as a draft\r\n•  ‘Cancel’ to get back to the document form\r\n•  ‘Don’t Save’ to leave this form without saving changes";
            // 
            // buttonPost
            // 
            this.buttonPost.Location = new System.Drawing.Point(3, 3);
            this.buttonPost.Name = "buttonPost";
            this.buttonPost.Size = new System.Drawing.Size(94, 34);
            this.buttonPost.TabIndex = 0;
            this.buttonPost.Text = "&Post";
            this.buttonPost.Click += new System.EventHandler(this.buttonPost_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.Controls.Add(this.buttonPost);
            this.flowLayoutPanel.Controls.Add(this.buttonSave);
            this.flowLayoutPanel.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel.Controls.Add(this.buttonNotSave);
            this.flowLayoutPanel.Location = new System.Drawing.Point(46, 154);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(400, 40);
            this.flowLayoutPanel.TabIndex = 4;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // SaveConfirmationForm
            // 
            this.AcceptButton = this.buttonPost;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(492, 208);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconQuestion);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 235);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 235);
            this.Name = "SaveConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Do You Want To Save Document?";
            this.Load += new System.EventHandler(this.SaveConfirmationForm_Load);
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
