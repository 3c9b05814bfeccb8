using ValnoLia.Localization;
using Infragistics.Win;
namespace MelreVex.Wireless.Client.Sales
{
    partial class WizardProgressControl: LocalizationUserControlBase
    {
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
            this.labelTop = new Infragistics.Win.Misc.UltraLabel();
            this.labelBottom = new Infragistics.Win.Misc.UltraLabel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPOSName = new Infragistics.Win.Misc.UltraLabel();
            this.labelHome = new Infragistics.Win.Misc.UltraLabel();
            this.labelHomeArrow = new Infragistics.Win.Misc.UltraLabel();
            this.labelFirst = new Infragistics.Win.Misc.UltraLabel();
            this.labelFirstArrow = new Infragistics.Win.Misc.UltraLabel();
            this.labelSecond = new Infragistics.Win.Misc.UltraLabel();

            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // labelTop
            // 
            Appearance appearance1 = new Appearance();
            appearance1.BackColor = System.Drawing.Color.FromArgb(128, 143, 167);

            this.labelTop.Appearance = appearance1;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(736, 1);
            this.labelTop.TabIndex = 0;

            // 
            // labelBottom
            // 
            Appearance appearance2 = new Appearance();
            appearance2.BackColor = System.Drawing.Color.FromArgb(198, 204, 212);

            this.labelBottom.Appearance = appearance2;
            this.labelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelBottom.Location = new System.Drawing.Point(0, 32);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(736, 1);
            this.labelBottom.TabIndex = 1;

            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.labelPOSName);
            this.flowLayoutPanel.Controls.Add(this.labelHome);
            this.flowLayoutPanel.Controls.Add(this.labelHomeArrow);
            this.flowLayoutPanel.Controls.Add(this.labelFirst);
            this.flowLayoutPanel.Controls.Add(this.labelFirstArrow);
            this.flowLayoutPanel.Controls.Add(this.labelSecond);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 1);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(729, 31);
            this.flowLayoutPanel.TabIndex = 2;
            // 
            // labelPOSName
            // 
            Appearance appearance3 = new Appearance();
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 10F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(97, 126, 162);
            appearance3.TextVAlignAsString = "Middle";

            this.labelPOSName.Appearance = appearance3;
            this.labelPOSName.AutoSize = true;
            this.labelPOSName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPOSName.Location = new System.Drawing.Point(3, 8 );
            this.labelPOSName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.labelPOSName.Name = "labelPOSName";
            this.labelPOSName.Size = new System.Drawing.Size(87, 17);
            this.labelPOSName.TabIndex = 0;
            this.labelPOSName.Text = string.Format(GetLocalizedString("RegisterWords"), Config.CRRN);
            // 
            // labelHome
            // 
            Appearance appearance4 = new Appearance();
            appearance4.FontData.BoldAsString = "True";
            appearance4.FontData.Name = "Arial";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(47, 59, 90);
            appearance4.TextVAlignAsString = "Middle";

            this.labelHome.Appearance = appearance4;
            this.labelHome.AutoSize = true;
            this.labelHome.BorderStyleInner = UIElementBorderStyle.None;
            this.labelHome.BorderStyleOuter = UIElementBorderStyle.None;
            this.labelHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHome.Location = new System.Drawing.Point(93, 8);
            this.labelHome.Margin = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.labelHome.Name = "labelHome";
            this.labelHome.Size = new System.Drawing.Size(43, 17);
            this.labelHome.TabIndex = 1;
            this.labelHome.Text = "Home";
            // 
            // labelHomeArrow
            // 
            Appearance appearance5 = new Appearance();
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.Name = "Arial";
            appearance5.FontData.SizeInPoints = 13F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(97, 126, 162);
            appearance5.TextVAlignAsString = "Middle";

            this.labelHomeArrow.Appearance = appearance5;
            this.labelHomeArrow.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHomeArrow.Location = new System.Drawing.Point(139, 8);
            this.labelHomeArrow.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.labelHomeArrow.Name = "labelHomeArrow";
            this.labelHomeArrow.Size = new System.Drawing.Size(11, 17);
            this.labelHomeArrow.TabIndex = 2;
            this.labelHomeArrow.Text = "»";
            // 
            // labelFirst
            // 
            Appearance appearance6 = new Appearance();
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(47, 59, 90);
            appearance6.TextVAlignAsString = "Middle";

            this.labelFirst.Appearance = appearance6;
            this.labelFirst.AutoSize = true;
            this.labelFirst.BorderStyleInner = UIElementBorderStyle.None;
            this.labelFirst.BorderStyleOuter = UIElementBorderStyle.None;
            this.labelFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFirst.Location = new System.Drawing.Point(153, 8);
            this.labelFirst.Margin = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.labelFirst.Name = "labelFirst";
            this.labelFirst.Size = new System.Drawing.Size(33, 17);
            this.labelFirst.TabIndex = 3;
            this.labelFirst.Text = "Sale";
            // 
            // labelFirstArrow
            // 
            Appearance appearance7 = new Appearance();
            appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 13F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(97, 126, 162);
            appearance7.TextVAlignAsString = "Middle";

            this.labelFirstArrow.Appearance = appearance7;
            this.labelFirstArrow.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFirstArrow.Location = new System.Drawing.Point(189, 8);
            this.labelFirstArrow.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.labelFirstArrow.Name = "labelFirstArrow";
            this.labelFirstArrow.Size = new System.Drawing.Size(11, 17);
            this.labelFirstArrow.TabIndex = 4;
            this.labelFirstArrow.Text = "»";
            // 
            // labelSecond
            // 
            Appearance appearance8 = new Appearance();
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(47, 59, 90);
            appearance8.TextVAlignAsString = "Middle";

            this.labelSecond.Appearance = appearance8;
            this.labelSecond.AutoSize = true;
            this.labelSecond.BorderStyleInner = UIElementBorderStyle.None;
            this.labelSecond.BorderStyleOuter = UIElementBorderStyle.None;
            this.labelSecond.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSecond.Location = new System.Drawing.Point(203, 8);
            this.labelSecond.Margin = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(101, 17);
            this.labelSecond.TabIndex = 5;
            this.labelSecond.Text = "Customer Sale";
            // 
            // WizardProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(241, 242, 243);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.labelBottom);
            this.Controls.Add(this.labelTop);
            this.Name = "WizardProgressControl";
            this.Size = new System.Drawing.Size(736, 33);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel labelTop;
        private Infragistics.Win.Misc.UltraLabel labelBottom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel labelPOSName;
        private Infragistics.Win.Misc.UltraLabel labelHome;
        private Infragistics.Win.Misc.UltraLabel labelHomeArrow;
        private Infragistics.Win.Misc.UltraLabel labelFirst;
        private Infragistics.Win.Misc.UltraLabel labelFirstArrow;
        private Infragistics.Win.Misc.UltraLabel labelSecond;
    }
}
