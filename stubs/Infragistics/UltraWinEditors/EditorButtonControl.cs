// Stand-in for the Infragistics WinForms controls (not the original library): the small push button
// that shows an editor button. It paints its own face, caption, image or arrow, so that a caption
// stays visible in a button only as high as a text box.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    internal sealed class EditorButtonControl : Control
    {
        private bool pressed;

        public EditorButtonControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;
            Cursor = Cursors.Default;
        }

        /// <summary>An arrow drawn instead of the caption.</summary>
        public ArrowDirection? Arrow { get; set; }

        public Image Image { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressed = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(back, rect);
            ControlPaint.DrawBorder3D(g, rect, pressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            int shift = pressed ? 1 : 0;
            if (Image != null)
            {
                var at = new Point(rect.X + (rect.Width - Image.Width) / 2 + shift, rect.Y + (rect.Height - Image.Height) / 2 + shift);
                g.DrawImage(Image, new Rectangle(at, Image.Size));
            }
            else if (Arrow.HasValue)
            {
                int cx = rect.X + rect.Width / 2 + shift, cy = rect.Y + rect.Height / 2 + shift;
                int s = System.Math.Max(2, System.Math.Min(rect.Width, rect.Height) / 5);
                Point[] points = Arrow.Value == ArrowDirection.Up
                    ? new[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s / 2 - 1) }
                    : new[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2 + 1) };
                using (var brush = new SolidBrush(fore))
                    g.FillPolygon(brush, points);
            }
            else
            {
                rect.Offset(shift, shift);
                TextRenderer.DrawText(g, Text, Font, rect, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                    TextFormatFlags.NoPadding | TextFormatFlags.NoClipping);
            }
        }
    }
}
