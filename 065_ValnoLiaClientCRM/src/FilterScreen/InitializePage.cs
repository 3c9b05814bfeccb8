/*
 * Placeholder wizard page, keyed "Initialize", that shows an "Initializing ..." title and a small
 * image beside a label; it carries no data.
 */
using System.Windows.Forms;

using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal class InitializePage : WizardPageBase
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel layoutPanel;
        private Infragistics.Win.Misc.UltraLabel label;
        private PictureBox pictureBox;

        public InitializePage()
        {
            InitializeComponent();
        }

        public override void OnShowPage()
        {
            SetWizardTitle("Initializing ...");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 55%/45% columns and 50% rows centre the 27-pixel middle row. The image docks right
        /// in column 0, next to the label in the 100-pixel column.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitializePage));
            this.layoutPanel = new TableLayoutPanel();
            this.label = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox = new PictureBox();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 3;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.layoutPanel.Controls.Add(this.label, 1, 1);
            this.layoutPanel.Controls.Add(this.pictureBox, 0, 1);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layoutPanel.Size = new System.Drawing.Size(542, 331);
            this.layoutPanel.TabIndex = 0;
            // 
            // label
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.label.Appearance = appearance1;
            this.label.Dock = DockStyle.Fill;
            this.label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label.Location = new System.Drawing.Point(246, 155);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(94, 21);
            this.label.TabIndex = 0;
            this.label.Text = "Initialize ...";
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = DockStyle.Right;
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(218, 155);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(22, 21);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // InitializePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Key = "Initialize";
            this.Name = "InitializePage";
            this.Size = new System.Drawing.Size(542, 331);
            this.layoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
