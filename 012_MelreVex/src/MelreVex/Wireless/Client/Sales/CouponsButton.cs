/*
 * Draws the base ImageButton, then writes CouponsSum over it in bold white 10.5pt Arial. Setting
 * CouponsSum does not repaint the control by itself, so new text appears only after the control
 * next paints.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Resources;


namespace MelreVex.Wireless.Client.Sales
{
    internal class CouponsButton : ImageButton
    {
        public CouponsButton()
            : base()
        {

        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            pe.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The text anchor is (120,47), or one pixel right and down at (121,48) while the base
            // class's _isdown flag is set.
            PointF pointText = _isdown ? new PointF(121, 48) : new PointF(120, 47);
            using (Font font = new Font("Arial", 10.5f, FontStyle.Bold))
            {
                pe.Graphics.DrawString(CouponsSum, font, Brushes.White, pointText);
            }

        }
        public string CouponsSum { get; set; }
    }

}
