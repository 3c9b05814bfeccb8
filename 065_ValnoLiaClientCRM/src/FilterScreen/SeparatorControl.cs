/*
 * A header row for one carrier group: a label with the group's name above a dotted line anchored
 * to stretch with the control's width.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Group separator with group name control. Used for MultiSelectFlowCarrierLinkedCheckControl.
    /// </summary>
    public partial class SeparatorControl : UserControl
    {
        /// <summary>
        /// Set-only and declared without override, so it takes effect only through a
        /// SeparatorControl reference. It writes to the inner label, and turning AutoSize off and
        /// back on lets the label resize to the new text.
        /// </summary>
        public string Text
        {
            set
            {
                this.labelControl.Text = value;
                this.labelControl.AutoSize = false;
                this.labelControl.AutoSize = true;
            }
        }

        public SeparatorControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private UltraLabel labelControl;
        private UltraLabel labelLine;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.labelControl = new Infragistics.Win.Misc.UltraLabel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // labelControl
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelControl.Appearance = appearance1;
            this.labelControl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl.Location = new System.Drawing.Point(0, 6);
            this.labelControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(100, 12);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "carrier";
            // 
            // labelLine
            // 
            this.labelLine.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.labelLine.Location = new System.Drawing.Point(8, 13);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(402, 1);
            this.labelLine.TabIndex = 1;
            // 
            // SeparatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.labelLine);
            this.Name = "SeparatorControl";
            this.Size = new System.Drawing.Size(410, 22);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
