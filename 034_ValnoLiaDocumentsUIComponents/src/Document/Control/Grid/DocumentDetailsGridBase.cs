/*
 * Exposes the grid's viewer as a wireless viewer and ties a read-only flag to it.
 */
using ValnoLia.Documents.UI.Components.Document;
using System.ComponentModel;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    public partial class DocumentDetailsGridBase : DetailsGridBase
    {
        public WirelessDocumentViewerBase WirelessViewer
        {
            get
            {
                // The as cast yields null instead of throwing when the viewer is absent or another
                // type.
                return base.Viewer as WirelessDocumentViewerBase;
            }
        }

        [ReadOnly(true)]
        public bool ReadOnly
        {
            // Reports false when WirelessViewer is null.
            get =>
                WirelessViewer?.ReadOnly ?? false;

            // The value is not stored; it is inverted for MakeGridEditable, while the getter reads
            // the viewer.
            set =>
                MakeGridEditable(!value);
        }
    }
}
