// Stand-in for the Infragistics WinForms controls (not the original library): the gauge object model
// of Infragistics.UltraGauge.Resources (gauges, scales, needles, ranges, annotations and the brushes
// they are filled with), painted by UltraGauge with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    public enum Measure { Percent }

    public enum Gradient { Linear, ForwardDiagonal }

    public enum RadialLabelOrientation { Horizontal, Tangential }

    /// <summary>How an element is filled.</summary>
    public abstract partial class BrushElement
    {
        internal abstract Brush CreateBrush(RectangleF rect);
    }

    public partial class SolidFillBrushElement : BrushElement
    {
        public Color Color { get; set; }

        /// <summary>Kept for the designer; a solid fill looks the same at any rotation.</summary>
        public float Rotation { get; set; }

        internal override Brush CreateBrush(RectangleF rect)
        {
            return new SolidBrush(Color);
        }
    }

    public partial class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Gradient GradientStyle { get; set; }

        internal override Brush CreateBrush(RectangleF rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return new SolidBrush(StartColor);
            LinearGradientMode mode = GradientStyle == Gradient.ForwardDiagonal
                ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.Vertical;
            return new LinearGradientBrush(rect, StartColor, EndColor, mode);
        }
    }

    public partial class RadialGradientBrushElement : BrushElement
    {
        public Color CenterColor { get; set; }
        public Color SurroundColor { get; set; }
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }

        internal override Brush CreateBrush(RectangleF rect)
        {
            return GaugePainter.RadialBrush(rect, new[] { SurroundColor, CenterColor }, new[] { 0f, 1f }, FocusScales);
        }
    }

    /// <summary>A colour at a position (0 to 1) of a gradient.</summary>
    public partial class ColorStop
    {
        public Color Color { get; set; }
        public float Stop { get; set; }
    }

    public partial class MultiStopRadialGradientBrushElement : BrushElement
    {
        public List<ColorStop> ColorStops { get; } = new List<ColorStop>();
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
        public Rectangle RelativeBounds { get; set; }
        public Measure RelativeBoundsMeasure { get; set; }

        internal override Brush CreateBrush(RectangleF rect)
        {
            if (ColorStops.Count == 0)
                return new SolidBrush(Color.Transparent);
            if (!RelativeBounds.IsEmpty)
                rect = GaugePainter.Relative(rect, RelativeBounds);
            var stops = new List<ColorStop>(ColorStops);
            stops.Sort((a, b) => a.Stop.CompareTo(b.Stop));
            // A path gradient runs from the edge (position 0) to the centre (position 1).
            var colors = new List<Color>();
            var positions = new List<float>();
            for (int i = stops.Count - 1; i >= 0; i--)
            {
                colors.Add(stops[i].Color);
                positions.Add(1f - stops[i].Stop);
            }
            return GaugePainter.RadialBrush(rect, colors.ToArray(), positions.ToArray(), FocusScales);
        }
    }

    public partial class HatchBrushElement : BrushElement
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public HatchStyle HatchStyle { get; set; }

        internal override Brush CreateBrush(RectangleF rect)
        {
            return new HatchBrush(HatchStyle, ForeColor, BackColor);
        }
    }

    /// <summary>Several brushes painted one over the other.</summary>
    public partial class BrushElementGroup : BrushElement
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();

        internal override Brush CreateBrush(RectangleF rect)
        {
            return BrushElements.Count > 0 ? BrushElements[0].CreateBrush(rect) : new SolidBrush(Color.Transparent);
        }
    }

    /// <summary>An element filled with brush elements; BrushElement is the first of them.</summary>
    public abstract partial class BrushElementsOwner
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();

        public BrushElement BrushElement
        {
            get => BrushElements.Count > 0 ? BrushElements[0] : null;
            set
            {
                if (BrushElements.Count > 0)
                    BrushElements[0] = value;
                else
                    BrushElements.Add(value);
            }
        }

        /// <summary>Fills the path with every brush element, in order.</summary>
        internal void Fill(Graphics g, GraphicsPath path)
        {
            RectangleF bounds = path.GetBounds();
            foreach (BrushElement element in BrushElements)
                GaugePainter.Fill(g, element, path, bounds);
        }
    }

    /// <summary>The outline of an element.</summary>
    public partial class StrokeElement : BrushElementsOwner
    {
        public double Thickness { get; set; } = 1;
        public Color Color { get; set; }

        internal void Draw(Graphics g, GraphicsPath path)
        {
            if (Thickness <= 0 || (BrushElements.Count == 0 && Color.IsEmpty))
                return;
            using (Brush brush = BrushElements.Count > 0 ? BrushElements[0].CreateBrush(path.GetBounds()) : new SolidBrush(Color))
            using (var pen = new Pen(brush, (float)Thickness))
                g.DrawPath(pen, path);
        }
    }

    /// <summary>An element with a fill and an outline.</summary>
    public abstract partial class StrokedElement : BrushElementsOwner
    {
        public StrokeElement StrokeElement { get; } = new StrokeElement();
    }

    /// <summary>The dial (or over-dial) of a radial gauge.</summary>
    public partial class GaugeDial : StrokedElement
    {
    }

    /// <summary>The text of an annotation.</summary>
    public partial class GaugeLabel : BrushElementsOwner
    {
        public Font Font { get; set; }
        public string FormatString { get; set; }
    }

    /// <summary>The value labels around a scale.</summary>
    public partial class ScaleLabels : BrushElementsOwner
    {
        public double Extent { get; set; } = 60;
        public Font Font { get; set; }
        public string FormatString { get; set; }
        public double Frequency { get; set; }
        public RadialLabelOrientation Orientation { get; set; }
        public double SpanMaximum { get; set; }
    }

    /// <summary>The tick marks of a scale.</summary>
    public partial class ScaleTickmarks : StrokedElement
    {
        public double StartExtent { get; set; } = 70;
        public double EndExtent { get; set; } = 80;
        public double StartWidth { get; set; } = 1;
        public double EndWidth { get; set; } = 1;
        public double Frequency { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>The hub a needle turns around.</summary>
    public partial class NeedleAnchor : StrokedElement
    {
        public double Radius { get; set; }
        public Measure RadiusMeasure { get; set; }
    }

    /// <summary>The range of values a scale shows.</summary>
    public partial class NumericAxis
    {
        public object StartValue { get; set; } = 0d;
        public object EndValue { get; set; } = 100d;
        public double TickmarkInterval { get; set; }

        public void SetStartValue(object value)
        {
            StartValue = value;
        }

        public void SetEndValue(object value)
        {
            EndValue = value;
        }
    }

    /// <summary>A needle that points at its Value on the scale.</summary>
    public partial class RadialGaugeNeedle : StrokedElement
    {
        public NeedleAnchor Anchor { get; } = new NeedleAnchor();
        public double StartExtent { get; set; }
        public double MidExtent { get; set; }
        public double EndExtent { get; set; } = 80;
        public double StartWidth { get; set; }
        public double MidWidth { get; set; }
        public Measure WidthMeasure { get; set; }
        public double Precision { get; set; }
        public object Value { get; set; } = 0d;
    }

    /// <summary>A coloured band between two values of a scale.</summary>
    public partial class RadialGaugeRange : BrushElementsOwner
    {
        public object StartValue { get; set; } = 0d;
        public object EndValue { get; set; } = 0d;
        public double InnerExtentStart { get; set; }
        public double InnerExtentEnd { get; set; }
        public double OuterExtent { get; set; }
    }

    /// <summary>An arc of values with its labels, tick marks, ranges and needles.</summary>
    public partial class RadialGaugeScale
    {
        public List<NumericAxis> Axes { get; } = new List<NumericAxis>();

        public NumericAxis Axis
        {
            get
            {
                if (Axes.Count == 0)
                    Axes.Add(new NumericAxis());
                return Axes[0];
            }
        }

        public double StartAngle { get; set; } = 135;
        public double EndAngle { get; set; } = 405;
        public double InnerExtentStart { get; set; }
        public double InnerExtentEnd { get; set; }
        public double OuterExtent { get; set; }
        public ScaleLabels Labels { get; } = new ScaleLabels();
        public ScaleTickmarks MajorTickmarks { get; } = new ScaleTickmarks();
        public ScaleTickmarks MinorTickmarks { get; } = new ScaleTickmarks();
        public List<RadialGaugeNeedle> Markers { get; } = new List<RadialGaugeNeedle>();
        public List<RadialGaugeRange> Ranges { get; } = new List<RadialGaugeRange>();
    }

    /// <summary>Space kept inside a gauge's bounds.</summary>
    public partial class Margin
    {
        public Margin(double left, double top, double right, double bottom, Measure measure)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
            Measure = measure;
        }

        internal double Left { get; }
        internal double Top { get; }
        internal double Right { get; }
        internal double Bottom { get; }
        internal Measure Measure { get; }
    }

    /// <summary>A gauge placed in the control; Bounds are in percent of the control when BoundsMeasure is Percent.</summary>
    public abstract partial class Gauge : BrushElementsOwner
    {
        public Rectangle Bounds { get; set; }
        public Measure BoundsMeasure { get; set; }
        public Margin Margin { get; set; }
    }

    public partial class RadialGauge : Gauge
    {
        public GaugeDial Dial { get; } = new GaugeDial();
        public GaugeDial OverDial { get; } = new GaugeDial();
        public List<RadialGaugeScale> Scales { get; } = new List<RadialGaugeScale>();
    }

    /// <summary>A gauge that shows its Text as digits.</summary>
    public partial class DigitalGauge : Gauge
    {
        public string Text { get; set; }
        public List<BrushElement> FontBrushElements { get; } = new List<BrushElement>();

        public BrushElement FontBrushElement
        {
            get => FontBrushElements.Count > 0 ? FontBrushElements[0] : null;
            set
            {
                if (FontBrushElements.Count > 0)
                    FontBrushElements[0] = value;
                else
                    FontBrushElements.Add(value);
            }
        }
    }

    public partial class SegmentedDigitalGauge : DigitalGauge
    {
        public int Digits { get; set; }
        public double DigitSpacing { get; set; }
        public bool Square { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public List<BrushElement> UnlitBrushElements { get; } = new List<BrushElement>();
    }

    /// <summary>A shape with a text label drawn over the gauges.</summary>
    public abstract partial class Annotation : BrushElementsOwner
    {
        public Rectangle Bounds { get; set; }
        public Measure BoundsMeasure { get; set; }
        public GaugeLabel Label { get; } = new GaugeLabel();
    }

    public partial class BoxAnnotation : Annotation
    {
        public double CornerExtent { get; set; }
    }

    public partial class EllipseAnnotation : Annotation
    {
    }
}
