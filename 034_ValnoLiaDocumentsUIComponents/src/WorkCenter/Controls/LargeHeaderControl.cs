using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// A large caption bar above the work center diagram.
    /// </summary>
    public class LargeHeaderControl : UserControl {
        private readonly UltraLabel labelCaption;

        public LargeHeaderControl() {
            labelCaption = new UltraLabel();
            SuspendLayout();
            labelCaption.Dock = DockStyle.Fill;
            labelCaption.Name = "labelCaption";
            labelCaption.Padding = new Size(5, 0);
            labelCaption.Appearance.FontData.Name = "Tahoma";
            labelCaption.Appearance.FontData.SizeInPoints = 12F;
            labelCaption.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            labelCaption.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            Controls.Add(labelCaption);
            Size = new Size(400, 30);
            ResumeLayout(false);
        }

        /// <summary>
        /// Text of the header
        /// </summary>
        [Category("Wireless")]
        [DefaultValue("")]
        public string Caption {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; }
        }
    }
}
