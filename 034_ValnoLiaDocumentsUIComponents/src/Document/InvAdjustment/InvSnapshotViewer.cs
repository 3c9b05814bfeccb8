/*
 * User control with no logic of its own; the constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    public partial class InvSnapshotViewer : UserControl
    {
        public InvSnapshotViewer()
        {
            InitializeComponent();
        }
    }
}
