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
            UltraToolbar mainBar = new UltraToolbar("MainBar");
            mainBar.Settings.ToolDisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            toolbarsManager.Toolbars.Add(mainBar);
            // Post and Save are always on the bar; the others are shown when the viewer lists them
            // in GetToolbarButtons (MakeToolsOnMainToolbarVisible).
            string[] tools = { "Post", "Post", "Save", "Save", "Void", "Void", "Print", "Print", "Linked Documents", "Linked Documents",
                "ImportShipment", "Import Shipment", "ShipAll", "Ship All", "ReceiveAll", "Receive All", "PrintBarcodes", "Print Barcodes",
                "SelectParentDocs", "Select Parent Documents", "PrintRMAShippLabel", "Print RMA Shipping Label", AlreRenInventoryKey, "AlreRen Inventory" };
            for (int i = 0; i < tools.Length; i += 2)
            {
                ButtonTool tool = new ButtonTool(tools[i]);
                tool.SharedProps.Caption = tools[i + 1];
                tool.SharedProps.Visible = i < 4;
                toolbarsManager.Tools.Add(tool);
                mainBar.Tools.AddTool(tools[i]);
            }
            toolbarsManager.ToolClick += ToolbarsManager_ToolClick;
            Size = new System.Drawing.Size(950, 30);
        }

        /// <summary>
        /// Hands a click to the viewer the bar is on: its Post, Save, Void, Print and linked
        /// documents, and any other tool to its OnClickCustomTool. A failure, which the viewer
        /// reports itself, leaves the editor open, as the close question does.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            System.Windows.Forms.Control parent = Parent;
            while (parent != null && !(parent is WirelessDocumentViewerBase))
                parent = parent.Parent;
            WirelessDocumentViewerBase viewer = parent as WirelessDocumentViewerBase;
            if (viewer == null)
                return;
            try
            {
                switch (e.Tool.Key)
                {
                    case "Post": viewer.Post(true); break;
                    case "Save": viewer.Save(true); break;
                    case "Void": viewer.Void(); break;
                    case "Print": viewer.Print(); break;
                    case "Linked Documents": viewer.ShowLinkedDocuments(); break;
                    default: viewer.OnClickCustomTool(e.Tool.Key); break;
                }
            }
            catch
            {
            }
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
            set { saveable = value; toolbarsManager.Tools["Post"].SharedProps.Enabled = value; }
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
            set { saveableDraft = value; toolbarsManager.Tools["Save"].SharedProps.Enabled = value; }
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
            set { hideSaveDraft = value; toolbarsManager.Tools["Save"].SharedProps.Visible = !value; }
        }

        /// <summary>
        /// Hides the print-preview command.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(false)]
        public bool HidePrintPreview
        {
            get { return hidePrintPreview; }
            set { hidePrintPreview = value; toolbarsManager.Tools["Print"].SharedProps.Visible = !value; }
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
