/*
 * Draws the base ImageButton, then writes TotalSum over it in bold white Arial. The text uses the
 * same anchor as the coupon and tax buttons, moving from (120,47) to (121,48) while _isdown is
 * set.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MelreVex.Wireless.Client.Sales
{
    internal class TenderButton : ImageButton
    {
        public TenderButton()
            : base()
        {

        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            pe.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            PointF pointText = _isdown ? new PointF(121, 48) : new PointF(120, 47);
            // At 12.5pt, this text is larger than the 10.5pt used for coupon and tax sums.
            using (Font font = new Font("Arial", 12.5f, FontStyle.Bold))
            {
                pe.Graphics.DrawString(TotalSum, font, Brushes.White, pointText);
            }

        }
        public string TotalSum { get; set; }
    }

}
