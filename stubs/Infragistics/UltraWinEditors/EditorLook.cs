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

        /// <summary>The WinForms border that shows an element border style best.</summary>
        public static BorderStyle ToBorderStyle(UIElementBorderStyle style)
        {
            switch (style)
            {
                case UIElementBorderStyle.Default: return BorderStyle.Fixed3D;
                case UIElementBorderStyle.None: return BorderStyle.None;
                case UIElementBorderStyle.Inset:
                case UIElementBorderStyle.InsetSoft:
                case UIElementBorderStyle.Raised:
                case UIElementBorderStyle.RaisedSoft:
                case UIElementBorderStyle.Etched:
                case UIElementBorderStyle.Bump:
                    return BorderStyle.Fixed3D;
                default: return BorderStyle.FixedSingle;
            }
        }

        /// <summary>After a text box has painted itself: draws the null text, greyed, while the box is empty and unfocused.</summary>
        public static void PaintNullText(TextBoxBase box, string nullText, ref Message m)
        {
            const int WM_PAINT = 0x000F;
            if (m.Msg != WM_PAINT || string.IsNullOrEmpty(nullText) || box.TextLength > 0 || box.Focused || !box.IsHandleCreated)
                return;
            using (System.Drawing.Graphics g = box.CreateGraphics())
            {
                TextRenderer.DrawText(g, nullText, box.Font, box.ClientRectangle, System.Drawing.SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            }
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
