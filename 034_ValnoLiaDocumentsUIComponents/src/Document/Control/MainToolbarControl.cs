using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
    /// <summary>
    /// The document viewer's top bar. It holds what the viewer may do with its document (save,
    /// save as draft, void, change status) and which commands it hides; the viewers read these
    /// flags to enable their commands.
    /// </summary>
    public class MainToolbarControl : UserControl
    {
        /// <summary>
        /// Key of the AlreRen inventory tool that the viewer shows when that service is active.
        /// </summary>
        public const string AlreRenInventoryKey = "AlreRenInventory";

        private bool allowChangeStatus = true;
        private int backTotalQuantity;
        private bool dirty = true;
        private int documentStatusID;
        private bool saveable = true;
        private bool saveableDraft = true;
        private bool voidable = true;
        private bool hideSaveDraft;
        private bool hidePrintPreview;
        private object value;
        private readonly IContainer components = new Container();
        private readonly UltraToolbarsManager toolbarsManager;

        public MainToolbarControl()
        {
            toolbarsManager = new UltraToolbarsManager(components);
            toolbarsManager.DockWithinContainer = this;
            ButtonTool alreRenInventory = new ButtonTool(AlreRenInventoryKey);
            alreRenInventory.SharedProps.Visible = false;
            toolbarsManager.Tools.Add(alreRenInventory);
            Size = new System.Drawing.Size(950, 30);
        }

        /// <summary>
        /// The toolbar manager holding the viewer's commands; the viewers enable, check and show
        /// its tools by key.
        /// </summary>
        [Browsable(false)]
        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
        }

        /// <summary>
        /// True when the document's status may be changed.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool AllowChangeStatus
        {
            get { return allowChangeStatus; }
            set { allowChangeStatus = value; }
        }

        /// <summary>
        /// Total quantity of the document's back-ordered lines.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(0)]
        public int BackTotalQuantity
        {
            get { return backTotalQuantity; }
            set { backTotalQuantity = value; }
        }

        /// <summary>
        /// True when the document has unsaved changes.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        /// <summary>
        /// Status of the shown document.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(0)]
        public int DocumentStatusID
        {
            get { return documentStatusID; }
            set { documentStatusID = value; }
        }

        /// <summary>
        /// True when the document may be saved (posted).
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool Saveable
        {
            get { return saveable; }
            set { saveable = value; }
        }

        /// <summary>
        /// True when the document may be saved as a draft; false while the save-draft command is
        /// hidden.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool SaveableDraft
        {
            get { return saveableDraft && !hideSaveDraft; }
            set { saveableDraft = value; }
        }

        /// <summary>
        /// True when the document may be voided.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(true)]
        public bool Voidable
        {
            get { return voidable; }
            set { voidable = value; }
        }

        /// <summary>
        /// Hides the save-draft command.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(false)]
        public bool HideSaveDraft
        {
            get { return hideSaveDraft; }
            set { hideSaveDraft = value; }
        }

        /// <summary>
        /// Hides the print-preview command.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(false)]
        public bool HidePrintPreview
        {
            get { return hidePrintPreview; }
            set { hidePrintPreview = value; }
        }

        /// <summary>
        /// The document the bar works on.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
