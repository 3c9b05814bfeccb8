namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    partial class ctlEditRtf
    {
        private System.ComponentModel.IContainer components = null;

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
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rtf = new System.Windows.Forms.RichTextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.ctlEditRtf_Fill_Panel = new System.Windows.Forms.Panel();
            this.mnLeft = new System.Windows.Forms.ToolStripButton();
            this.mnCenter = new System.Windows.Forms.ToolStripButton();
            this.mnRight = new System.Windows.Forms.ToolStripButton();
            this.mnJustify = new System.Windows.Forms.ToolStripButton();
            this.mnBold = new System.Windows.Forms.ToolStripButton();
            this.mnItalic = new System.Windows.Forms.ToolStripButton();
            this.mnUnderline = new System.Windows.Forms.ToolStripButton();
            this.mnColor = new System.Windows.Forms.ToolStripButton();
            this.mnFont = new System.Windows.Forms.ToolStripButton();
            this.mnBGrnd = new System.Windows.Forms.ToolStripButton();
            this.mnImage = new System.Windows.Forms.ToolStripButton();
            this.toolBar.SuspendLayout();
            this.ctlEditRtf_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.Color.Transparent;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnLeft,
            this.mnCenter,
            this.mnRight,
            this.mnJustify,
            this.toolStripSeparator1,
            this.mnBold,
            this.mnItalic,
            this.mnUnderline,
            this.toolStripSeparator2,
            this.mnColor,
            this.mnFont,
            this.mnBGrnd,
            this.toolStripSeparator3,
            this.mnImage});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.Size = new System.Drawing.Size(355, 25);
            this.toolBar.TabIndex = 0;
            this.toolBar.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // rtf
            // 
            this.rtf.AcceptsTab = true;
            this.rtf.AutoWordSelection = true;
            this.rtf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtf.Location = new System.Drawing.Point(0, 0);
            this.rtf.Name = "rtf";
            this.rtf.Size = new System.Drawing.Size(355, 227);
            this.rtf.TabIndex = 1;
            this.rtf.Text = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image files|*.bmp;*.gif;*.jpg;*.png|All files|*.*";
            // 
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(200, 100);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // ctlEditRtf_Fill_Panel
            // 
            this.ctlEditRtf_Fill_Panel.Controls.Add(this.rtf);
            this.ctlEditRtf_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ctlEditRtf_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEditRtf_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.ctlEditRtf_Fill_Panel.Name = "ctlEditRtf_Fill_Panel";
            this.ctlEditRtf_Fill_Panel.Size = new System.Drawing.Size(355, 227);
            this.ctlEditRtf_Fill_Panel.TabIndex = 1;
            // 
            // mnLeft
            // 
            this.mnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnLeft.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_align_left;
            this.mnLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnLeft.Name = "mnLeft";
            this.mnLeft.Size = new System.Drawing.Size(23, 22);
            this.mnLeft.Text = "Align Left";
            this.mnLeft.Click += new System.EventHandler(this.mnLeft_Click);
            // 
            // mnCenter
            // 
            this.mnCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnCenter.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_align_center;
            this.mnCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnCenter.Name = "mnCenter";
            this.mnCenter.Size = new System.Drawing.Size(23, 22);
            this.mnCenter.Text = "Align Center";
            this.mnCenter.Click += new System.EventHandler(this.mnCenter_Click);
            // 
            // mnRight
            // 
            this.mnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnRight.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_align_right;
            this.mnRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnRight.Name = "mnRight";
            this.mnRight.Size = new System.Drawing.Size(23, 22);
            this.mnRight.Text = "Align Right";
            this.mnRight.Click += new System.EventHandler(this.mnRight_Click);
            // 
            // mnJustify
            // 
            this.mnJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnJustify.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_align_justify;
            this.mnJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnJustify.Name = "mnJustify";
            this.mnJustify.Size = new System.Drawing.Size(23, 22);
            this.mnJustify.Text = "Align Justify";
            // 
            // mnBold
            // 
            this.mnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnBold.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_bold;
            this.mnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnBold.Name = "mnBold";
            this.mnBold.Size = new System.Drawing.Size(23, 22);
            this.mnBold.Text = "Bold";
            this.mnBold.Click += new System.EventHandler(this.mnBold_Click);
            // 
            // mnItalic
            // 
            this.mnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnItalic.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_italic;
            this.mnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnItalic.Name = "mnItalic";
            this.mnItalic.Size = new System.Drawing.Size(23, 22);
            this.mnItalic.Text = "Italic";
            this.mnItalic.Click += new System.EventHandler(this.mnItalic_Click);
            // 
            // mnUnderline
            // 
            this.mnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnUnderline.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.text_underline;
            this.mnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnUnderline.Name = "mnUnderline";
            this.mnUnderline.Size = new System.Drawing.Size(23, 22);
            this.mnUnderline.Text = "Underline";
            this.mnUnderline.Click += new System.EventHandler(this.mnUnderline_Click);
            // 
            // mnColor
            // 
            this.mnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnColor.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.color_swatch;
            this.mnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnColor.Name = "mnColor";
            this.mnColor.Size = new System.Drawing.Size(23, 22);
            this.mnColor.Text = "Fore Color";
            this.mnColor.Click += new System.EventHandler(this.mnColor_Click);
            // 
            // mnFont
            // 
            this.mnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnFont.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.font;
            this.mnFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnFont.Name = "mnFont";
            this.mnFont.Size = new System.Drawing.Size(23, 22);
            this.mnFont.Text = "Set Font";
            this.mnFont.Click += new System.EventHandler(this.mnFont_Click);
            // 
            // mnBGrnd
            // 
            this.mnBGrnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnBGrnd.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.Color_fill;
            this.mnBGrnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnBGrnd.Name = "mnBGrnd";
            this.mnBGrnd.Size = new System.Drawing.Size(23, 22);
            this.mnBGrnd.Text = "Set Background Color";
            this.mnBGrnd.Click += new System.EventHandler(this.mnBGrnd_Click);
            // 
            // mnImage
            // 
            this.mnImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnImage.Image = ValnoLia.Client.Widgets.Core.Properties.Resources.image;
            this.mnImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnImage.Name = "mnImage";
            this.mnImage.Size = new System.Drawing.Size(23, 22);
            this.mnImage.Text = "Insert Image";
            this.mnImage.Click += new System.EventHandler(this.mnImage_Click);
            // 
            // ctlEditRtf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctlEditRtf_Fill_Panel);
            this.Controls.Add(this.toolBar);
            this.Name = "ctlEditRtf";
            this.Size = new System.Drawing.Size(355, 252);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ctlEditRtf_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.RichTextBox rtf;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.ToolStripButton mnLeft;
        private System.Windows.Forms.ToolStripButton mnCenter;
        private System.Windows.Forms.ToolStripButton mnRight;
        private System.Windows.Forms.ToolStripButton mnJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mnBold;
        private System.Windows.Forms.ToolStripButton mnItalic;
        private System.Windows.Forms.ToolStripButton mnUnderline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton mnColor;
        private System.Windows.Forms.ToolStripButton mnFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton mnImage;
        private System.Windows.Forms.Panel ctlEditRtf_Fill_Panel;
        private System.Windows.Forms.ToolStripButton mnBGrnd;
    }
}
