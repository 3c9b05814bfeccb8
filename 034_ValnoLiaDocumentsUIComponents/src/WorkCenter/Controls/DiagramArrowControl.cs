using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// A transparent control that draws a left-to-right arrow across its middle, joining two
    /// buttons of a custom diagram.
    /// </summary>
    public class DiagramArrowControl : Control {
        private readonly DiagramGraphicsHelper graphicsHelper = new DiagramGraphicsHelper();

        public DiagramArrowControl() {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int y = ClientSize.Height / 2;
            graphicsHelper.DrawArrowLine(e.Graphics, new Point(0, y), new Point(ClientSize.Width - 1, y), false, true);
        }
    }
}
