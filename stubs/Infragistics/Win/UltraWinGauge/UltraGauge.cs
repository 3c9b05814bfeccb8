// Stand-in for the Infragistics WinForms controls (not the original library): UltraGauge, a control
// that paints its gauges (dials with scales, ranges and needles, digital read-outs) and annotations
// with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
    public partial class UltraGauge : Control
    {
        public UltraGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        public List<Gauge> Gauges { get; } = new List<Gauge>();

        public List<Annotation> Annotations { get; } = new List<Annotation>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF client = ClientRectangle;
            foreach (Gauge gauge in Gauges)
            {
                RectangleF rect = GaugePainter.Place(client, gauge.Bounds, gauge.Margin);
                if (gauge is RadialGauge radial)
                    GaugePainter.PaintRadial(g, radial, rect, Font);
                else if (gauge is DigitalGauge digital)
                    GaugePainter.PaintDigital(g, digital, rect, Font, ForeColor);
            }
            foreach (Annotation annotation in Annotations)
                GaugePainter.PaintAnnotation(g, annotation, GaugePainter.Place(client, annotation.Bounds, null), Font, ForeColor);
        }
    }
}

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>Draws the gauge model.</summary>
    internal static class GaugePainter
    {
        public static RectangleF Relative(RectangleF outer, Rectangle percent)
        {
            return new RectangleF(outer.X + outer.Width * percent.X / 100f, outer.Y + outer.Height * percent.Y / 100f,
                outer.Width * percent.Width / 100f, outer.Height * percent.Height / 100f);
        }

        /// <summary>Where an element with percent bounds and a margin sits in the control.</summary>
        public static RectangleF Place(RectangleF client, Rectangle bounds, Margin margin)
        {
            RectangleF rect = bounds.IsEmpty ? client : Relative(client, bounds);
            if (margin != null)
            {
                float l = (float)(rect.Width * margin.Left / 100), r = (float)(rect.Width * margin.Right / 100);
                float t = (float)(rect.Height * margin.Top / 100), b = (float)(rect.Height * margin.Bottom / 100);
                rect = RectangleF.FromLTRB(rect.Left + l, rect.Top + t, rect.Right - r, rect.Bottom - b);
            }
            return rect;
        }

        public static Brush RadialBrush(RectangleF rect, Color[] colors, float[] positions, PointF focusScales)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return new SolidBrush(colors[colors.Length - 1]);
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(rect);
                var brush = new PathGradientBrush(path);
                var blend = new ColorBlend(colors.Length);
                var c = new List<Color>(colors);
                var p = new List<float>(positions);
                if (p[0] > 0)
                {
                    p.Insert(0, 0);
                    c.Insert(0, c[0]);
                }
                if (p[p.Count - 1] < 1)
                {
                    p.Add(1);
                    c.Add(c[c.Count - 1]);
                }
                blend.Colors = c.ToArray();
                blend.Positions = p.ToArray();
                brush.InterpolationColors = blend;
                if (!focusScales.IsEmpty)
                    brush.FocusScales = focusScales;
                return brush;
            }
        }

        public static void Fill(Graphics g, BrushElement element, GraphicsPath path, RectangleF bounds)
        {
            if (element is BrushElementGroup group)
            {
                foreach (BrushElement inner in group.BrushElements)
                    Fill(g, inner, path, bounds);
                return;
            }
            using (Brush brush = element.CreateBrush(bounds))
                g.FillPath(brush, path);
        }

        private static double ToDouble(object value)
        {
            try
            {
                return value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }
            catch (InvalidCastException)
            {
                return 0;
            }
        }

        private static Brush FirstBrush(List<BrushElement> elements, RectangleF rect, Color fallback)
        {
            return elements.Count > 0 ? elements[0].CreateBrush(rect) : new SolidBrush(fallback);
        }

        public static void PaintRadial(Graphics g, RadialGauge gauge, RectangleF rect, Font font)
        {
            float size = Math.Min(rect.Width, rect.Height);
            if (size <= 0)
                return;
            var dial = new RectangleF(rect.X + (rect.Width - size) / 2, rect.Y + (rect.Height - size) / 2, size, size);
            var center = new PointF(dial.X + size / 2, dial.Y + size / 2);
            float radius = size / 2;
            using (var path = new GraphicsPath())
            {
                path.AddEllipse(dial);
                gauge.Dial.Fill(g, path);
                gauge.Dial.StrokeElement.Draw(g, path);
            }
            foreach (RadialGaugeScale scale in gauge.Scales)
                PaintScale(g, scale, center, radius, font);
            using (var path = new GraphicsPath())
            {
                var over = RectangleF.Inflate(dial, -size * 0.05f, -size * 0.05f);
                path.AddEllipse(over);
                gauge.OverDial.Fill(g, path);
            }
        }

        private static void PaintScale(Graphics g, RadialGaugeScale scale, PointF center, float radius, Font font)
        {
            double start = ToDouble(scale.Axis.StartValue), end = ToDouble(scale.Axis.EndValue);
            if (end <= start)
                end = start + 1;
            double sweep = scale.EndAngle - scale.StartAngle;
            Func<double, double> angleOf = v => scale.StartAngle + sweep * (Math.Max(start, Math.Min(end, v)) - start) / (end - start);
            Func<double, double, PointF> at = (angle, extent) =>
            {
                double rad = angle * Math.PI / 180, r = radius * extent / 100;
                return new PointF(center.X + (float)(r * Math.Cos(rad)), center.Y + (float)(r * Math.Sin(rad)));
            };

            foreach (RadialGaugeRange range in scale.Ranges)
            {
                double a0 = angleOf(ToDouble(range.StartValue)), a1 = angleOf(ToDouble(range.EndValue));
                if (Math.Abs(a1 - a0) < 0.01 || range.OuterExtent <= 0)
                    continue;
                using (var path = new GraphicsPath())
                {
                    float outer = (float)(radius * range.OuterExtent / 100), inner = (float)(radius * range.InnerExtentStart / 100);
                    path.AddArc(center.X - outer, center.Y - outer, outer * 2, outer * 2, (float)a0, (float)(a1 - a0));
                    if (inner > 0)
                        path.AddArc(center.X - inner, center.Y - inner, inner * 2, inner * 2, (float)a1, (float)(a0 - a1));
                    else
                        path.AddLine(at(a1, range.OuterExtent), center);
                    path.CloseFigure();
                    range.Fill(g, path);
                }
            }

            double interval = scale.Axes.Count > 0 && scale.Axis.TickmarkInterval > 0 ? scale.Axis.TickmarkInterval : (end - start) / 10;
            PaintTicks(g, scale.MinorTickmarks, start, end, interval / 5, angleOf, at);
            PaintTicks(g, scale.MajorTickmarks, start, end, interval, angleOf, at);

            double labelStep = scale.Labels.Frequency > 0 ? scale.Labels.Frequency * interval : interval;
            if (labelStep > 0)
            {
                Font labelFont = scale.Labels.Font ?? font;
                using (Brush brush = FirstBrush(scale.Labels.BrushElements, RectangleF.Empty, Color.Black))
                {
                    for (double v = start; v <= end + labelStep / 1000; v += labelStep)
                    {
                        string text = FormatLabel(scale.Labels.FormatString, v);
                        SizeF textSize = g.MeasureString(text, labelFont);
                        PointF p = at(angleOf(v), scale.Labels.Extent);
                        g.DrawString(text, labelFont, brush, p.X - textSize.Width / 2, p.Y - textSize.Height / 2);
                    }
                }
            }

            foreach (RadialGaugeNeedle needle in scale.Markers)
            {
                double angle = angleOf(ToDouble(needle.Value));
                PointF tip = at(angle, needle.EndExtent), tail = at(angle, needle.StartExtent);
                float width = (float)Math.Max(2, radius * Math.Max(needle.MidWidth, needle.StartWidth) / 100);
                using (Brush brush = FirstBrush(needle.BrushElements, new RectangleF(center.X - radius, center.Y - radius, radius * 2, radius * 2), Color.Red))
                using (var pen = new Pen(brush, width) { StartCap = LineCap.Round, EndCap = LineCap.Triangle })
                    g.DrawLine(pen, tail, tip);
                if (needle.Anchor.Radius > 0)
                {
                    float r = (float)(radius * needle.Anchor.Radius / 100);
                    using (var path = new GraphicsPath())
                    {
                        path.AddEllipse(center.X - r, center.Y - r, r * 2, r * 2);
                        needle.Anchor.Fill(g, path);
                        needle.Anchor.StrokeElement.Draw(g, path);
                    }
                }
            }
        }

        private static void PaintTicks(Graphics g, ScaleTickmarks ticks, double start, double end, double interval,
            Func<double, double> angleOf, Func<double, double, PointF> at)
        {
            if (!ticks.Visible || interval <= 0)
                return;
            double step = ticks.Frequency > 0 ? interval * ticks.Frequency : interval;
            using (Brush brush = FirstBrush(ticks.BrushElements, RectangleF.Empty,
                       ticks.StrokeElement.Color.IsEmpty ? Color.Black : ticks.StrokeElement.Color))
            using (var pen = new Pen(brush, (float)Math.Max(1, ticks.StartWidth)))
            {
                for (double v = start; v <= end + step / 1000; v += step)
                {
                    double angle = angleOf(v);
                    g.DrawLine(pen, at(angle, ticks.StartExtent), at(angle, ticks.EndExtent));
                }
            }
        }

        private static string FormatLabel(string format, double value)
        {
            if (string.IsNullOrEmpty(format))
                return value.ToString(CultureInfo.CurrentCulture);
            // Format strings name the value as <DATA_VALUE:format>.
            int open = format.IndexOf("<DATA_VALUE", StringComparison.Ordinal);
            if (open < 0)
                return format;
            int close = format.IndexOf('>', open);
            if (close < 0)
                return format;
            string inner = format.Substring(open + 1, close - open - 1);
            int colon = inner.IndexOf(':');
            string number = colon >= 0 ? value.ToString(inner.Substring(colon + 1), CultureInfo.CurrentCulture) : value.ToString(CultureInfo.CurrentCulture);
            return format.Substring(0, open) + number + format.Substring(close + 1);
        }

        public static void PaintDigital(Graphics g, DigitalGauge gauge, RectangleF rect, Font font, Color foreColor)
        {
            using (var path = new GraphicsPath())
            {
                path.AddRectangle(rect);
                gauge.Fill(g, path);
            }
            string text = gauge.Text ?? string.Empty;
            if (text.Length == 0 || rect.Height <= 0)
                return;
            using (var digitFont = new Font(FontFamily.GenericMonospace, Math.Max(6, rect.Height * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = FirstBrush(gauge.FontBrushElements, rect, foreColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                g.DrawString(text, digitFont, brush, rect, format);
        }

        public static void PaintAnnotation(Graphics g, Annotation annotation, RectangleF rect, Font font, Color foreColor)
        {
            using (var path = new GraphicsPath())
            {
                if (annotation is EllipseAnnotation)
                    path.AddEllipse(rect);
                else
                    path.AddRectangle(rect);
                annotation.Fill(g, path);
            }
            string text = annotation.Label.FormatString;
            if (string.IsNullOrEmpty(text))
                return;
            using (Brush brush = FirstBrush(annotation.Label.BrushElements, rect, foreColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, annotation.Label.Font ?? font, brush, rect, format);
        }
    }
}
