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
        /// The document the bar describes: its creation, creator and status replace the properties above, and
        /// the bar follows its changes (a save or post changes the status).
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public object Value
        {
            get { return value; }
            set
            {
                if (this.value is INotifyPropertyChanged old)
                    old.PropertyChanged -= Document_PropertyChanged;
                this.value = value;
                if (value is INotifyPropertyChanged document)
                    document.PropertyChanged += Document_PropertyChanged;
                UpdateText();
            }
        }

        /// <summary>
        /// The bar describes the document of the viewer it stands on, as the viewer's own controls bind to it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (System.Windows.Forms.Control parent = Parent; parent != null && !DesignMode; parent = parent.Parent)
            {
                if (parent is ValnoLia.Documents.UI.Core.ViewerBase viewer)
                {
                    Value = viewer.Document;
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Value = null;
            base.Dispose(disposing);
        }

        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateText();
        }

        private void UpdateText()
        {
            if (value is ValnoLia.Documents.WirelessDocument document)
            {
                // A document not saved yet has no creation stamp and no status: its date and "New" stand there.
                DateTime created = document.CreatedTS > DateTime.MinValue ? document.CreatedTS : document.CreatingDate;
                string status = document.IsNew ? "New"
                    : ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupName("DocumentStatuses", (ValnoLia.Documents.DocumentStatus)document.DocumentStatusID)
                      ?? document.DocumentStatusID.ToString();
                labelInfo.Text = "Created: " + created.ToString("g") + "   User: " + document.CreatedUserName + "   Status: " + status;
                return;
            }
            string text = "Created: " + createdTS.ToString("g");
            if (createdUser >= 0)
            {
                text += "   User: " + createdUser;
            }
            labelInfo.Text = text + "   Status: " + documentStatus;
        }
    }
}
