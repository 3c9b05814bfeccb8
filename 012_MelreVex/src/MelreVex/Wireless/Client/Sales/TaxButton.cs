/*
 * Draws the base ImageButton, then writes TaxSum over it in bold white 10.5pt Arial. When Checked
 * is true, it also draws a check bitmap taken from the project resources in the constructor.
 * Neither TaxSum nor Checked repaints the control on set, so changes show on the next paint.
 */
using System.Windows.Forms;
using System.Drawing;
using MelreVex.Wireless.Client.Sales.Properties;

namespace MelreVex.Wireless.Client.Sales
{
    internal class TaxButton : ImageButton
    {
        private Bitmap _taxcheckimage;

        public TaxButton()
            : base()
        {
            // The bitmap is read once here and kept in the field for every later paint.
            _taxcheckimage = MelreVex.Wireless.Client.Sales.Properties.Resources.TaxButtonCheckSymbol;

        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            pe.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The anchor is the same as on the coupon button: (120,47), or (121,48) while _isdown
            // is set.
            PointF pointText = _isdown ? new PointF(121, 48) : new PointF(120, 47);
            using (Font taxFont = new Font("Arial", 10.5f, FontStyle.Bold))
                pe.Graphics.DrawString(TaxSum, taxFont, Brushes.White, pointText);

            if (Checked)
            {
                // The check's top-left corner is 85 pixels left of and 38 above the text anchor.
                // That places it at (35,9) normally and (36,10) while _isdown is set.
                pe.Graphics.DrawImage(_taxcheckimage, pointText.X - 85, pointText.Y - 38);
            }

        }
        public string TaxSum { get; set; }

        /// <summary>
        /// Whether the tax check symbol is drawn
        /// </summary>
        public bool Checked
        {
            get;
            set;
        }


    }

}
