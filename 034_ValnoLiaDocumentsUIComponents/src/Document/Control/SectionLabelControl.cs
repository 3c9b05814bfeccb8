using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
    /// <summary>
    /// The bar under the viewer's toolbar that shows when and by whom the document was created
    /// and its status.
    /// </summary>
    public class SectionLabelControl : UserControl
    {
        private readonly UltraLabel labelInfo;
        private readonly UltraLabel labelBottomBorder;
        private DateTime createdTS = DateTime.Now;
        private int createdUser = -1;
        private short documentStatus;
        private object value;

        public SectionLabelControl()
        {
            labelInfo = new UltraLabel();
            labelBottomBorder = new UltraLabel();
            SuspendLayout();
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.Name = "labelInfo";
            labelInfo.Padding = new Size(5, 0);
            labelInfo.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            labelBottomBorder.Dock = DockStyle.Bottom;
            labelBottomBorder.Height = 1;
            labelBottomBorder.Name = "labelBottomBorder";
            labelBottomBorder.Appearance.BackColor = SystemColors.ControlDark;
            Controls.Add(labelInfo);
            Controls.Add(labelBottomBorder);
            Size = new Size(950, 30);
            ResumeLayout(false);
            UpdateText();
        }

        /// <summary>
        /// When the document was created.
        /// </summary>
        [Category("Wireless")]
        public DateTime CreatedTS
        {
            get { return createdTS; }
            set { createdTS = value; UpdateText(); }
        }

        /// <summary>
        /// ID of the user who created the document; -1 when not known.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(-1)]
        public int CreatedUser
        {
            get { return createdUser; }
            set { createdUser = value; UpdateText(); }
        }

        /// <summary>
        /// Status of the document.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(typeof(short), "0")]
        public short DocumentStatus
        {
            get { return documentStatus; }
            set { documentStatus = value; UpdateText(); }
        }

        /// <summary>
        /// Shows the line under the bar.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool ShowBottomBorder
        {
            get { return labelBottomBorder.Visible; }
            set { labelBottomBorder.Visible = value; }
        }

        /// <summary>
        /// The document the bar describes.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        private void UpdateText()
        {
            string text = "Created: " + createdTS.ToString("g");
            if (createdUser >= 0)
            {
                text += "   User: " + createdUser;
            }
            labelInfo.Text = text + "   Status: " + documentStatus;
        }
    }
}
