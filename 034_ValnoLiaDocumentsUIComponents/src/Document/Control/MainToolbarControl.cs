using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
    /// <summary>
    /// The document viewer's main toolbar: holds the document's edit state (status, dirty flag,
    /// which of save, save draft and void the document allows) and the toolbar manager whose
    /// tools the viewer enables and shows.
    /// </summary>
    public class MainToolbarControl : UserControl
    {
        /// <summary>
        /// Key of the AlreRen inventory tool that the viewer shows when that service is active.
        /// </summary>
        public const string AlreRenInventoryKey = "AlreRenInventory";

        private readonly UltraToolbarsManager toolbarsManager;

        public MainToolbarControl()
        {
            toolbarsManager = new UltraToolbarsManager();
            toolbarsManager.DockWithinContainer = this;
            ButtonTool alreRenInventory = new ButtonTool(AlreRenInventoryKey);
            alreRenInventory.SharedProps.Visible = false;
            toolbarsManager.Tools.Add(alreRenInventory);
        }

        /// <summary>
        /// The toolbar manager holding the toolbar's tools.
        /// </summary>
        [Browsable(false)]
        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
        }

        /// <summary>
        /// Whether the user may change the document's status from the toolbar.
        /// </summary>
        public bool AllowChangeStatus { get; set; }

        /// <summary>
        /// Quantity still due back (back order) on the document.
        /// </summary>
        public decimal BackTotalQuantity { get; set; }

        /// <summary>
        /// Whether the document has unsaved changes.
        /// </summary>
        public bool Dirty { get; set; }

        /// <summary>
        /// Status id of the document shown (see ValnoLia.Documents.DocumentStatuses).
        /// </summary>
        public int DocumentStatusID { get; set; }

        /// <summary>
        /// Whether the document can be saved.
        /// </summary>
        public bool Saveable { get; set; }

        /// <summary>
        /// Whether the document can be saved as a draft.
        /// </summary>
        public bool SaveableDraft { get; set; }

        /// <summary>
        /// Whether the document can be voided.
        /// </summary>
        public bool Voidable { get; set; }

        /// <summary>
        /// Hides the save draft command (reconciliation mode).
        /// </summary>
        public bool HideSaveDraft { get; set; }

        /// <summary>
        /// Hides the print preview command.
        /// </summary>
        public bool HidePrintPreview { get; set; }

        /// <summary>
        /// The value bound to the toolbar (the document shown).
        /// </summary>
        [Browsable(false)]
        public object Value { get; set; }
    }
}
