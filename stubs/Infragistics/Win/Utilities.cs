// Stand-in for the Infragistics WinForms controls (not the original library): Utilities, the drawing
// helpers of Infragistics.Win that the project's painting code calls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public static partial class Utilities
    {
        /// <summary>The control's container (its parent control).</summary>
        public static Control GetParent(Control control)
        {
            return control?.Parent;
        }

        /// <summary>The plain ARGB colour a system colour currently stands for.</summary>
        public static Color GetNonSystemColor(Color color)
        {
            return color.IsSystemColor ? Color.FromArgb(color.ToArgb()) : color;
        }
    }
}
