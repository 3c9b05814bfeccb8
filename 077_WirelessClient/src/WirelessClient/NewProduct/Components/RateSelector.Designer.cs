namespace WirelessClient.NewProduct.Components
{
    partial class RateSelector
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateSelector));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.Images = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemEqual = new System.Windows.Forms.ToolStripMenuItem();
            this.itemGreater = new System.Windows.Forms.ToolStripMenuItem();
            this.itemGreaterEqual = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLower = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLowerEqual = new System.Windows.Forms.ToolStripMenuItem();
            this.uteValue = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Images
            // 
            this.Images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images.ImageStream")));
            this.Images.TransparentColor = System.Drawing.Color.Transparent;
            this.Images.Images.SetKeyName(0, "Equal.GIF");
            this.Images.Images.SetKeyName(1, "Greater.GIF");
            this.Images.Images.SetKeyName(2, "GreaterEqual.GIF");
            this.Images.Images.SetKeyName(3, "Lower.GIF");
            this.Images.Images.SetKeyName(4, "LowerEqual.GIF");
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemEqual,
            this.itemGreater,
            this.itemGreaterEqual,
            this.itemLower,
            this.itemLowerEqual});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(165, 114);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            this.contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
            // 
            // itemEqual
            // 
            this.itemEqual.Checked = true;
            this.itemEqual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.itemEqual.Name = "itemEqual";
            this.itemEqual.Size = new System.Drawing.Size(164, 22);
            this.itemEqual.Tag = 0;
            this.itemEqual.Text = "Equal";
            // 
            // itemGreater
            // 
            this.itemGreater.Name = "itemGreater";
            this.itemGreater.Size = new System.Drawing.Size(164, 22);
            this.itemGreater.Tag = 1;
            this.itemGreater.Text = "Greater";
            // 
            // itemGreaterEqual
            // 
            this.itemGreaterEqual.Name = "itemGreaterEqual";
            this.itemGreaterEqual.Size = new System.Drawing.Size(164, 22);
            this.itemGreaterEqual.Tag = 2;
            this.itemGreaterEqual.Text = "Greater or equal";
            // 
            // itemLower
            // 
            this.itemLower.Name = "itemLower";
            this.itemLower.Size = new System.Drawing.Size(164, 22);
            this.itemLower.Tag = 3;
            this.itemLower.Text = "Lower";
            // 
            // itemLowerEqual
            // 
            this.itemLowerEqual.Name = "itemLowerEqual";
            this.itemLowerEqual.Size = new System.Drawing.Size(164, 22);
            this.itemLowerEqual.Tag = 4;
            this.itemLowerEqual.Text = "Lower or Equal";
            // 
            // uteValue
            // 
            this.uteValue.ButtonsLeft.Add(editorButton1);
            this.uteValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uteValue.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.uteValue.FormatString = "##";
            this.uteValue.InputMask = "nn";
            this.uteValue.Location = new System.Drawing.Point(0, 0);
            this.uteValue.MaxValue = 10;
            this.uteValue.MinValue = 0;
            this.uteValue.Name = "uteValue";
            this.uteValue.Size = new System.Drawing.Size(171, 20);
            this.uteValue.TabIndex = 1;
            this.uteValue.Text = "ultraMaskedEdit1";
            this.uteValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uteValue_MouseMove);
            this.uteValue.Leave += new System.EventHandler(this.uteValue_Leave);
            this.uteValue.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteValue_EditorButtonClick);
            // 
            // RateSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uteValue);
            this.Name = "RateSelector";
            this.Size = new System.Drawing.Size(171, 22);
            this.Load += new System.EventHandler(this.RateSelector_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList Images;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem itemEqual;
        private System.Windows.Forms.ToolStripMenuItem itemGreaterEqual;
        private System.Windows.Forms.ToolStripMenuItem itemGreater;
        private System.Windows.Forms.ToolStripMenuItem itemLowerEqual;
        private System.Windows.Forms.ToolStripMenuItem itemLower;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit uteValue;
    }
}
