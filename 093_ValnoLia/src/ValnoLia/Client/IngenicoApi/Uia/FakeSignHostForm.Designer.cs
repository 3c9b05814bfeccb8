using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace ValnoLia.Client.IngenicoApi.Uia
{
    public partial class FakeSignHostForm
    {
        private IContainer components = null;

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FakeSignHostForm));
            this.SigDisplay = new AxENFORMSIGDISPLAYLib.AxENFormSigDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.SigDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // SigDisplay
            // 
            this.SigDisplay.Enabled = true;
            this.SigDisplay.Location = new System.Drawing.Point(1, 1);
            this.SigDisplay.Name = "SigDisplay";
            this.SigDisplay.OcxState = ((AxHost.State)(resources.GetObject("SigDisplay.OcxState")));
            this.SigDisplay.Size = new System.Drawing.Size(317, 167);
            this.SigDisplay.TabIndex = 1;
            // 
            // FakeSignHostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 168);
            this.Controls.Add(this.SigDisplay);
            this.Name = "SignHostForm";
            this.Text = "SignHostForm";
            ((System.ComponentModel.ISupportInitialize)(this.SigDisplay)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public partial class FakeSignHostForm : Form
    {
        public FakeSignHostForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public AxENFORMSIGDISPLAYLib.AxENFormSigDisplay SigDisplay;
    }
}
