namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class BBPanel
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lbTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lbAuthor = new Infragistics.Win.Misc.UltraLabel();
            this.btDelete = new Infragistics.Win.Misc.UltraLabel();
            this.lbDateTime = new Infragistics.Win.Misc.UltraLabel();
            this.ClientArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 12F;
            this.lbTitle.Appearance = appearance1;
            this.lbTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.Location = new System.Drawing.Point(3, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(307, 23);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Untitled";
            this.lbTitle.Visible = false;
            // 
            // lbAuthor
            // 
            this.lbAuthor.AutoSize = true;
            this.lbAuthor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAuthor.Location = new System.Drawing.Point(213, 158);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(68, 14);
            this.lbAuthor.TabIndex = 3;
            this.lbAuthor.Text = "Sample Author";
            this.lbAuthor.Visible = false;
            // 
            // btDelete
            // 
            appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.UnderlineAsString = "True";
            this.btDelete.Appearance = appearance2;
            this.btDelete.AutoSize = true;
            this.btDelete.Location = new System.Drawing.Point(14, 159);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(38, 14);
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Delete";
            this.btDelete.UseAppStyling = false;
            this.btDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbDateTime
            // 
            this.lbDateTime.AutoSize = true;
            this.lbDateTime.Location = new System.Drawing.Point(213, 158);
            this.lbDateTime.Name = "lbDateTime";
            this.lbDateTime.Size = new System.Drawing.Size(112, 14);
            this.lbDateTime.TabIndex = 3;
            this.lbDateTime.Text = "10/11/2011 10:22 PM";
            this.lbDateTime.Visible = false;
            // 
            // BBPanel.ClientArea
            // 
            this.ClientArea.Controls.Add(this.btDelete);
            this.ClientArea.Controls.Add(this.lbAuthor);
            this.ClientArea.Controls.Add(this.lbTitle);
            this.ClientArea.Controls.Add(this.lbDateTime);
            // 
            // BBPanel
            // 
            this.Size = new System.Drawing.Size(313, 181);
            this.ClientArea.ResumeLayout(false);
            this.ClientArea.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lbTitle;
        private Infragistics.Win.Misc.UltraLabel lbAuthor;
        private Infragistics.Win.Misc.UltraLabel btDelete;
        private Infragistics.Win.Misc.UltraLabel lbDateTime;
    }
}
