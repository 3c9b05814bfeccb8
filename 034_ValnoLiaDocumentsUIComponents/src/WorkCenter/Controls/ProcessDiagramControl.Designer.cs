using Infragistics.Win;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    public partial class ProcessDiagramControl {

    #region Designer code

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraLabel labelGradient;
    private System.Windows.Forms.Panel panelContainer;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.labelGradient = new Infragistics.Win.Misc.UltraLabel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(243, 243, 243);
            appearance1.BackGradientStyle = GradientStyle.Vertical;
            this.labelGradient.Appearance = appearance1;
            this.labelGradient.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelGradient.Location = new System.Drawing.Point(0, 305);
            this.labelGradient.Name = "labelGradient";
            this.labelGradient.Size = new System.Drawing.Size(406, 48);
            this.labelGradient.TabIndex = 12;
            this.labelGradient.Visible = false;

            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(406, 305);
            this.panelContainer.TabIndex = 13;
            this.panelContainer.Paint += 
                new System.Windows.Forms.PaintEventHandler(this.panelContainer_Paint);


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.labelGradient);
            this.Name = "ProcessDiagramControl";
            this.Size = new System.Drawing.Size(406, 353);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
