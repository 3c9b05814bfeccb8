// Stand-in for the Infragistics WinForms controls (not the original library): paints the background an
// Appearance asks for (a gradient from BackColor to BackColor2, a background image) on WinForms controls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win
{
    internal static class AppearancePainter
    {
        /// <summary>Paints the gradient and background image; false when the appearance asks for neither.</summary>
        public static bool PaintBackground(Graphics g, Rectangle rect, Appearance a, bool enabled)
        {
            if (a == null || rect.Width <= 0 || rect.Height <= 0)
                return false;
            bool painted = false;
            Color c1 = enabled || a.BackColorDisabled.IsEmpty ? a.BackColor : a.BackColorDisabled;
            Color c2 = enabled || a.BackColorDisabled2.IsEmpty ? a.BackColor2 : a.BackColorDisabled2;
            if (!c1.IsEmpty && !c2.IsEmpty && a.BackGradientStyle != GradientStyle.Default && a.BackGradientStyle != GradientStyle.None)
            {
                using (Brush brush = CreateGradient(rect, c1, c2, a.BackGradientStyle))
                    g.FillRectangle(brush, rect);
                painted = true;
            }
            if (a.ImageBackground != null)
            {
                switch (a.ImageBackgroundStyle)
                {
                    case ImageBackgroundStyle.Stretched:
                        g.DrawImage(a.ImageBackground, rect);
                        break;
                    case ImageBackgroundStyle.Tiled:
                        using (var brush = new TextureBrush(a.ImageBackground))
                            g.FillRectangle(brush, rect);
                        break;
                    default:
                        g.DrawImage(a.ImageBackground, rect.X + (rect.Width - a.ImageBackground.Width) / 2,
                            rect.Y + (rect.Height - a.ImageBackground.Height) / 2, a.ImageBackground.Width, a.ImageBackground.Height);
                        break;
                }
                painted = true;
            }
            return painted;
        }

        private static Brush CreateGradient(Rectangle rect, Color c1, Color c2, GradientStyle style)
        {
            switch (style)
            {
                case GradientStyle.Horizontal:
                case GradientStyle.HorizontalBump:
                case GradientStyle.HorizontalWithGlassTop50:
                case GradientStyle.HorizontalWithGlassBottom50:
                    return new LinearGradientBrush(rect, c1, c2, LinearGradientMode.Horizontal);
                case GradientStyle.ForwardDiagonal:
                    return new LinearGradientBrush(rect, c1, c2, LinearGradientMode.ForwardDiagonal);
                case GradientStyle.BackwardDiagonal:
                    return new LinearGradientBrush(rect, c1, c2, LinearGradientMode.BackwardDiagonal);
                case GradientStyle.Elliptical:
                case GradientStyle.Circular:
                case GradientStyle.Rectangular:
                    using (var path = new GraphicsPath())
                    {
                        if (style == GradientStyle.Rectangular)
                            path.AddRectangle(rect);
                        else
                            path.AddEllipse(rect);
                        return new PathGradientBrush(path) { CenterColor = c1, SurroundColors = new[] { c2 } };
                    }
                default:
                    return new LinearGradientBrush(rect, c1, c2, LinearGradientMode.Vertical);
            }
        }
    }
}
