using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Text field of a viewer's header for the document number (bound to DocumentNumber).
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class DocNumberEditor : EditorControl
    {
        public DocNumberEditor()
            : base()
        {
            this.Name = "DocNumberEditor";
        }
    }
}
