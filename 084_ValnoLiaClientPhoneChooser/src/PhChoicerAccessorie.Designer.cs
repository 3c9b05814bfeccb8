namespace ValnoLia.Client.PhoneChooser
{
    partial class PhChoicerAccessorie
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
            this.chSelect = new System.Windows.Forms.CheckBox();
            this.panelLabels = new System.Windows.Forms.Panel();
            this.lPrice = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pbImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panelLabels.SuspendLayout();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // chSelect
            // 
            this.chSelect.AutoSize = true;
            this.chSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.chSelect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.chSelect.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.chSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chSelect.Location = new System.Drawing.Point(0, 0);
            this.chSelect.Name = "chSelect";
            this.chSelect.Size = new System.Drawing.Size(150, 14);
            this.chSelect.TabIndex = 0;
            this.chSelect.UseVisualStyleBackColor = true;
            this.chSelect.CheckedChanged += new System.EventHandler(this.chSelect_CheckedChanged);
            // 
            // panelLabels
            // 
            this.panelLabels.BackColor = System.Drawing.Color.White;
            this.panelLabels.Controls.Add(this.lPrice);
            this.panelLabels.Controls.Add(this.lName);
            this.panelLabels.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLabels.Location = new System.Drawing.Point(0, 116);
            this.panelLabels.Name = "panelLabels";
            this.panelLabels.Size = new System.Drawing.Size(150, 34);
            this.panelLabels.TabIndex = 5;
            // 
            // lPrice
            // 
            this.lPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lPrice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lPrice.Location = new System.Drawing.Point(0, 19);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new System.Drawing.Size(150, 15);
            this.lPrice.TabIndex = 7;
            this.lPrice.Text = "lPrice";
            this.lPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPrice.Click += new System.EventHandler(this.pbImage_Click);
            // 
            // lName
            // 
            this.lName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lName.ForeColor = System.Drawing.Color.Black;
            this.lName.Location = new System.Drawing.Point(0, 0);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(150, 15);
            this.lName.TabIndex = 5;
            this.lName.Text = "lName";
            this.lName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lName.Click += new System.EventHandler(this.pbImage_Click);
            // 
            // panelImage
            // 
            this.panelImage.Controls.Add(this.pbImage);
            this.panelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImage.Location = new System.Drawing.Point(0, 14);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(150, 102);
            this.panelImage.TabIndex = 6;
            // 
            // pbImage
            // 
            this.pbImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbImage.DefaultImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.NoImage;
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbImage.Location = new System.Drawing.Point(0, 0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(150, 102);
            this.pbImage.TabIndex = 0;
            this.pbImage.Click += new System.EventHandler(this.pbImage_Click);
            // 
            // PhChoicerAccessorie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelImage);
            this.Controls.Add(this.panelLabels);
            this.Controls.Add(this.chSelect);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "PhChoicerAccessorie";
            this.panelLabels.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chSelect;
        private System.Windows.Forms.Panel panelLabels;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lPrice;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbImage;
        private System.Windows.Forms.Panel panelImage;

    }
}
