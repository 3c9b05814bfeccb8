using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// The blue background the cash register puts behind its pages: a vertical gradient that
    /// fills the whole form and is redrawn when it is resized.
    /// </summary>
    public class BackgroundControl : Panel
    {
        public BackgroundControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.FromArgb(0, 70, 130);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle area = this.ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(area, Color.FromArgb(0, 96, 170), Color.FromArgb(0, 45, 95), LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, area);
            }
        }
    }
}
