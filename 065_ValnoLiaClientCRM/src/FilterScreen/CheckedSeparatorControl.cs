/*
 * Draws a section header: a check box above a one-pixel raised line that runs behind it across the
 * control. The line is anchored left and right, so it stretches with the control's width. The
 * check box's CheckedChanged is re-raised with this control as sender.
 */
namespace ValnoLia.Client.CRM.FilterScreen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CheckedSeparatorControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraLabel labelLine;
        private System.Windows.Forms.CheckBox labelControl;

        public string Text
        {
            set
            {
                this.labelControl.Text = value;
                // AutoSize is switched off and back on so the check box measures itself again for
                // the new text.
                this.labelControl.AutoSize = false;
                this.labelControl.AutoSize = true;
            }
        }

        /// <summary>
        /// The default of true matches the check box being created checked in InitializeComponent.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.SettingsBindable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool Checked
        {
            get
            {
                return this.labelControl.Checked;
            }
            set
            {
                this.labelControl.Checked = value;
            }
        }

        public event EventHandler CheckedChanged;

        public CheckedSeparatorControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Subscribers receive this control, not the inner CheckBox, as sender.
        /// </summary>
        private void labelControl_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelControl = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Raised;
            this.labelLine.Location = new System.Drawing.Point(8, 13);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(402, 1);
            this.labelLine.TabIndex = 1;
            // 
            // labelControl
            // 
            this.labelControl.AutoSize = true;
            this.labelControl.Checked = true;
            this.labelControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.labelControl.FlatStyle = FlatStyle.System;
            this.labelControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl.Location = new System.Drawing.Point(0, 4);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(75, 18);
            this.labelControl.TabIndex = 2;
            this.labelControl.Text = "category";
            this.labelControl.UseVisualStyleBackColor = false;
            this.labelControl.CheckedChanged += new System.EventHandler(this.labelControl_CheckedChanged);
            // 
            // CheckedSeparatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.labelLine);
            this.Name = "CheckedSeparatorControl";
            this.Size = new System.Drawing.Size(410, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
