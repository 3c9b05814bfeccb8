/*
 * Paints fixed-colour backgrounds with GDI+: a banded layout with a vertical gradient strip framed
 * by thin stripes over a radial fill, a radial highlight ellipse over a flat fill, and a gradient
 * bottom bar with stripes. The static brushes, pens and colours are created once and shared by
 * every call, so callers must not dispose them. Brushes and paths made inside a method are
 * disposed there with using blocks.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Helper class for dealing with brushes and graphic paths
    /// </summary>
    internal static class PaintHelper
    {
        static Brush _brushTopGradient = new SolidBrush(Color.FromArgb(255, 20, 37, 65));
        static Brush _brushBottomGradient = new SolidBrush(Color.FromArgb(255, 66, 91, 122));
        static Brush _brushFill = new SolidBrush(Color.FromArgb(255, 54, 101, 144));
        static Pen _penLightStripe = new Pen(Color.FromArgb(255, 119, 141, 170), 1f);
        static Pen _penLightStripe2 = new Pen(Color.FromArgb(255, 53, 70, 99), 1f);
        static Color _colorTopGradient = Color.FromArgb(255, 20, 37, 65);
        static Color _colorBottomGradient = Color.FromArgb(255, 66, 91, 122);
        static PathGradientBrush _gradientbrush;
        static Color _colorPosRightGradient = Color.FromArgb(255, 54, 101, 144);

        /// <summary>
        /// Builds the path gradient brush on a fixed 600×400 ellipse at the origin, using the same
        /// centre and surround colours as the draw methods.
        /// </summary>
        static PaintHelper()
        {
            GraphicsPath p = new GraphicsPath();
            p.AddEllipse(0, 0, 600, 400);
            _gradientbrush = new PathGradientBrush(p);
            _gradientbrush.SurroundColors = new Color[] { Color.FromArgb(255, 54, 101, 144) };
            _gradientbrush.CenterColor = Color.FromArgb(255, 134, 191, 234);
        }

        /// <summary>
        /// Lays rect out from top to bottom as a fill band gradientY px high, a light and a dark
        /// stripe, the gradient strip, a closing light stripe, and a bottom fill band. Example with
        /// rect.Y = 0, gradientY = 100 and gradientHeight = 40: fill covers 0–99, stripes sit at
        /// 100 and 101, and the strip starts at 102 with height 39, ending at 141 where the last
        /// stripe goes. The bottom fill starts at 142.
        /// </summary>
        internal static void DrawVerticalMiddleGradient(Graphics g, Rectangle rect, int gradientY, int gradientHeight)
        {
            Rectangle top = new Rectangle(rect.X, rect.Y, rect.Width, gradientY);

            //fill in the top and bottom section of the rectangle with the fill color
            g.FillRectangle(_brushFill, top);
            Rectangle bottom = new Rectangle(rect.X, rect.Top + gradientY + gradientHeight + 2, rect.Width, rect.Height - gradientY - gradientHeight);
            g.FillRectangle(_brushFill, bottom);

            //fill in the circular background
            Rectangle circular;
            using (GraphicsPath ellipse = new GraphicsPath())
            {
                // The radial fill is drawn after the fill bands and paints over them wherever it
                // reaches; its ellipse extends 100 px past rect on each side, while the brush's
                // path has rect's size at (0, 0).
                ellipse.AddEllipse(0, 0, rect.Width, rect.Height);
                using (PathGradientBrush brush = new PathGradientBrush(ellipse))
                {
                    brush.CenterColor = Color.FromArgb(255, 134, 191, 234);
                    brush.SurroundColors = new Color[] { Color.FromArgb(255, 54, 101, 144) };
                    g.FillEllipse(brush, rect.X - 100, rect.Y - 100, rect.Width + 200, rect.Height + 200);
                }
            }

            //fill the gradient line
            circular = new Rectangle(rect.X, top.Bottom + 2, rect.Width, gradientHeight - 1);
            // The strip's brush spans the whole rect from top to bottom (90°), so the strip shows
            // only the slice of that gradient at its own height.
            using (LinearGradientBrush linearBrush = new LinearGradientBrush(rect, _colorTopGradient, _colorBottomGradient, 90.0f))
            {
                g.FillRectangle(linearBrush, circular);
            }

            //draw the light stipes that surround the gradient line
            g.DrawLine(_penLightStripe, rect.X, top.Bottom, rect.X + rect.Width, top.Bottom);
            g.DrawLine(_penLightStripe2, rect.X, top.Bottom + 1, rect.X + rect.Width, top.Bottom + 1);
            g.DrawLine(_penLightStripe, rect.X, circular.Bottom, rect.X + rect.Width, circular.Bottom);
        }

        /// <summary>
        /// Fills rect, then paints a 700×250 radial ellipse centred on x = rect.Width / 2 and
        /// starting at y = -80, so its upper part lies above the origin. Example: a width of 1000
        /// gives an ellipse from x 150 to 850 and y -80 to 170.
        /// </summary>
        internal static void DrawPOSGradient(Graphics g, Rectangle rect)
        {
            Rectangle top = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

            //fill in the top and bottom section of the rectangle with the fill color
            g.FillRectangle(_brushFill, top);

            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddEllipse(rect.Width / 2 - 350, -80, 700, 250);
                using (PathGradientBrush brush = new PathGradientBrush(gp))
                {
                    brush.CenterColor = Color.FromArgb(255, 134, 191, 234);
                    brush.SurroundColors = new Color[] { Color.FromArgb(255, 54, 101, 144) };
                    g.FillEllipse(brush, rect.Width / 2 - 350, -80, 700, 250);
                }
            }
        }
        
		/// <summary>
		/// Fills rect with the top-to-bottom gradient, draws a light stripe at y = rect.Height - 1,
		/// and draws a light and a dark stripe at rect.Y and rect.Y + 1. Any exception, such as
		/// LinearGradientBrush rejecting an empty rect, is swallowed, leaving the bar blank or
		/// partly drawn.
		/// </summary>
		internal static void DrawPOSBottom(Graphics g, Rectangle rect)
        {
            try
            {
                Rectangle circular = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                using (LinearGradientBrush brush = new LinearGradientBrush(circular, _colorTopGradient, _colorBottomGradient, 90.0f))
                {
                    g.FillRectangle(brush, circular);
                }
                g.DrawLine(_penLightStripe, rect.X, rect.Height - 1, rect.Width, rect.Height - 1);
                g.DrawLine(_penLightStripe, rect.X, rect.Y, rect.Width, rect.Y);
                g.DrawLine(_penLightStripe2, rect.X, rect.Y + 1, rect.Width, rect.Y + 1);
            }
            catch { }
        }
    }
}
