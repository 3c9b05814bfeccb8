namespace ValnoLia.Documents.SerialInventoryScanner
{
    partial class SerialScannerScreen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.dgSerials = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gridMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMode
            //
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.Location = new System.Drawing.Point(12, 9);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(460, 20);
            this.lblMode.TabIndex = 0;
            //
            // lblQuantity
            //
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(12, 38);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(49, 13);
            this.lblQuantity.TabIndex = 1;
            this.lblQuantity.Text = "Quantity:";
            //
            // txtQuantity
            //
            this.txtQuantity.Location = new System.Drawing.Point(80, 34);
            this.txtQuantity.MinValue = 0;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(80, 21);
            this.txtQuantity.TabIndex = 2;
            //
            // lblAvailable
            //
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Location = new System.Drawing.Point(180, 38);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(56, 13);
            this.lblAvailable.TabIndex = 3;
            this.lblAvailable.Text = "Available:";
            //
            // dgSerials
            //
            this.dgSerials.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSerials.ContextMenuStrip = this.gridMenu;
            this.dgSerials.Location = new System.Drawing.Point(12, 64);
            this.dgSerials.Name = "dgSerials";
            this.dgSerials.Size = new System.Drawing.Size(460, 300);
            this.dgSerials.TabIndex = 4;
            this.dgSerials.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgSerials_InitializeLayout);
            this.dgSerials.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSerials_BeforeCellUpdate);
            this.dgSerials.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSerials_AfterCellUpdate);
            this.dgSerials.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSerials_ClickCellButton);
            this.dgSerials.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgSerials_BeforeEnterEditMode);
            this.dgSerials.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dgSerials_BeforeCellDeactivate);
            this.dgSerials.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgSerials_KeyDown);
            //
            // gridMenu
            //
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPaste});
            this.gridMenu.Name = "gridMenu";
            this.gridMenu.Size = new System.Drawing.Size(103, 26);
            //
            // menuPaste
            //
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.Size = new System.Drawing.Size(102, 22);
            this.menuPaste.Text = "Paste";
            this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(316, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(397, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // SerialScannerScreen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 411);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgSerials);
            this.Controls.Add(this.lblAvailable);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblMode);
            this.MinimizeBox = false;
            this.Name = "SerialScannerScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial Scanner";
            this.gridMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblQuantity;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQuantity;
        public System.Windows.Forms.Label lblAvailable;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgSerials;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
