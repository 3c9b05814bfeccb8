// Stand-in for the Infragistics WinForms controls (not the original library): puts an editor
// control's Appearance on the WinForms control underneath.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    internal static class EditorLook
    {
        /// <summary>Applies colours, font and (for text boxes) the horizontal text alignment.</summary>
        public static void Apply(Control control, Appearance appearance)
        {
            if (appearance == null)
                return;
            appearance.ApplyTo(control);
            HorizontalAlignment? align = ToHorizontal(appearance.TextHAlign);
            if (align == null)
                return;
            if (control is TextBox textBox)
                textBox.TextAlign = align.Value;
            else if (control is UpDownBase upDown)
                upDown.TextAlign = align.Value;
        }

        public static HorizontalAlignment? ToHorizontal(HAlign align)
        {
            switch (align)
            {
                case HAlign.Left: return HorizontalAlignment.Left;
                case HAlign.Center: return HorizontalAlignment.Center;
                case HAlign.Right: return HorizontalAlignment.Right;
                default: return null;
            }
        }
    }
}
