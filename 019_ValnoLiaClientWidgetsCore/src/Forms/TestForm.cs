/*
 * Shows a window with one gauge control: a radial dial whose needle sits at 95 on a 0–100 scale,
 * plus a segmented readout showing "00095".
 */
namespace ValnoLia.Client.Widgets.Core.Forms
{
    public class TestForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGauge.UltraGauge ultraGauge1;

        public TestForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The gauge itself is disposed by the base call, as a child control of the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.UltraGauge.Resources.BoxAnnotation boxAnnotation1 = new Infragistics.UltraGauge.Resources.BoxAnnotation();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup3 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestForm));
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop13 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement4 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop14 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop15 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop16 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop17 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop18 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup4 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement5 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop19 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop20 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop21 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop22 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop23 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement6 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop24 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop25 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop26 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop27 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle1 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange1 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement10 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange2 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement11 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange3 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.HatchBrushElement hatchBrushElement1 = new Infragistics.UltraGauge.Resources.HatchBrushElement();
            Infragistics.UltraGauge.Resources.SegmentedDigitalGauge segmentedDigitalGauge1 = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement12 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement13 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement14 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            ultraGauge1 = new Infragistics.Win.UltraWinGauge.UltraGauge();
            SuspendLayout();
            // 
            // boxAnnotation1
            // 
            boxAnnotation1.Bounds = new System.Drawing.Rectangle(0, 10, 100, 100);
            boxAnnotation1.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            boxAnnotation1.CornerExtent = 20D;
            solidFillBrushElement1.Color = System.Drawing.Color.Snow;
            solidFillBrushElement1.Rotation = 20F;
            boxAnnotation1.Label.BrushElements.Add(solidFillBrushElement1);
            boxAnnotation1.Label.Font = new System.Drawing.Font("Impact", 14F);
            boxAnnotation1.Label.FormatString = "Speed";
            ultraGauge1.Annotations.Add(boxAnnotation1);
            // 
            // multiStopRadialGradientBrushElement1
            // 
            multiStopRadialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.CenterPoint")));
            colorStop1.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            colorStop2.Color = System.Drawing.Color.FromArgb(210, 210, 210);
            colorStop2.Stop = 0.4758621F;
            colorStop3.Color = System.Drawing.Color.FromArgb(89, 89, 89);
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopRadialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.FocusScales")));
            // 
            // multiStopRadialGradientBrushElement2
            // 
            multiStopRadialGradientBrushElement2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.CenterPoint")));
            colorStop4.Color = System.Drawing.Color.Transparent;
            colorStop5.Color = System.Drawing.Color.FromArgb(180, 180, 180);
            colorStop5.Stop = 0.03548387F;
            colorStop6.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            colorStop6.Stop = 0.04193548F;
            colorStop7.Color = System.Drawing.Color.FromArgb(0, 79, 118);
            colorStop7.Stop = 0.05870968F;
            colorStop8.Color = System.Drawing.Color.FromArgb(0, 174, 209);
            colorStop8.Stop = 1F;
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop4);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop5);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop6);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop7);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop8);
            multiStopRadialGradientBrushElement2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.FocusScales")));
            multiStopRadialGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(2, 2, 96, 96);
            multiStopRadialGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            // 
            // multiStopRadialGradientBrushElement3
            // 
            multiStopRadialGradientBrushElement3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.CenterPoint")));
            colorStop9.Color = System.Drawing.Color.Transparent;
            colorStop10.Color = System.Drawing.Color.FromArgb(40, 0, 0, 0);
            colorStop10.Stop = 0.02413793F;
            colorStop11.Color = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            colorStop11.Stop = 0.2655172F;
            colorStop12.Color = System.Drawing.Color.Transparent;
            colorStop12.Stop = 0.4551724F;
            colorStop13.Color = System.Drawing.Color.Transparent;
            colorStop13.Stop = 1F;
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop9);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop10);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop11);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop12);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop13);
            multiStopRadialGradientBrushElement3.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.FocusScales")));
            multiStopRadialGradientBrushElement3.RelativeBounds = new System.Drawing.Rectangle(4, 6, 86, 89);
            multiStopRadialGradientBrushElement3.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            // 
            // multiStopRadialGradientBrushElement4
            // 
            multiStopRadialGradientBrushElement4.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement4.CenterPoint")));
            colorStop14.Color = System.Drawing.Color.Transparent;
            colorStop15.Color = System.Drawing.Color.FromArgb(40, 0, 0, 0);
            colorStop15.Stop = 0.02413793F;
            colorStop16.Color = System.Drawing.Color.FromArgb(30, 0, 0, 0);
            colorStop16.Stop = 0.2655172F;
            colorStop17.Color = System.Drawing.Color.Transparent;
            colorStop17.Stop = 0.4551724F;
            colorStop18.Color = System.Drawing.Color.Transparent;
            colorStop18.Stop = 1F;
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop14);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop15);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop16);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop17);
            multiStopRadialGradientBrushElement4.ColorStops.Add(colorStop18);
            multiStopRadialGradientBrushElement4.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement4.FocusScales")));
            multiStopRadialGradientBrushElement4.RelativeBounds = new System.Drawing.Rectangle(10, 6, 86, 89);
            multiStopRadialGradientBrushElement4.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            // 
            // brushElementGroup3
            // 
            brushElementGroup3.BrushElements.Add(multiStopRadialGradientBrushElement1);
            brushElementGroup3.BrushElements.Add(multiStopRadialGradientBrushElement2);
            brushElementGroup3.BrushElements.Add(multiStopRadialGradientBrushElement3);
            brushElementGroup3.BrushElements.Add(multiStopRadialGradientBrushElement4);
            radialGauge1.Dial.BrushElements.Add(brushElementGroup3);
            solidFillBrushElement2.Color = System.Drawing.Color.Silver;
            radialGauge1.Dial.StrokeElement.BrushElements.Add(solidFillBrushElement2);
            // 
            // multiStopRadialGradientBrushElement5
            // 
            multiStopRadialGradientBrushElement5.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement5.CenterPoint")));
            colorStop19.Color = System.Drawing.Color.Transparent;
            colorStop20.Color = System.Drawing.Color.FromArgb(150, 255, 255, 255);
            colorStop20.Stop = 0.005045409F;
            colorStop21.Color = System.Drawing.Color.FromArgb(100, 255, 255, 255);
            colorStop21.Stop = 0.1413793F;
            colorStop22.Color = System.Drawing.Color.Transparent;
            colorStop22.Stop = 0.2689655F;
            colorStop23.Color = System.Drawing.Color.Transparent;
            colorStop23.Stop = 1F;
            multiStopRadialGradientBrushElement5.ColorStops.Add(colorStop19);
            multiStopRadialGradientBrushElement5.ColorStops.Add(colorStop20);
            multiStopRadialGradientBrushElement5.ColorStops.Add(colorStop21);
            multiStopRadialGradientBrushElement5.ColorStops.Add(colorStop22);
            multiStopRadialGradientBrushElement5.ColorStops.Add(colorStop23);
            multiStopRadialGradientBrushElement5.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement5.FocusScales")));
            multiStopRadialGradientBrushElement5.RelativeBounds = new System.Drawing.Rectangle(3, 4, 94, 100);
            multiStopRadialGradientBrushElement5.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            // 
            // multiStopRadialGradientBrushElement6
            // 
            multiStopRadialGradientBrushElement6.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement6.CenterPoint")));
            colorStop24.Color = System.Drawing.Color.Transparent;
            colorStop25.Color = System.Drawing.Color.FromArgb(46, 254, 254, 254);
            colorStop25.Stop = 0.2517241F;
            colorStop26.Color = System.Drawing.Color.FromArgb(120, 255, 255, 255);
            colorStop26.Stop = 0.6034483F;
            colorStop27.Color = System.Drawing.Color.FromArgb(225, 255, 255, 255);
            colorStop27.Stop = 1F;
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop24);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop25);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop26);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop27);
            multiStopRadialGradientBrushElement6.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement6.FocusScales")));
            multiStopRadialGradientBrushElement6.RelativeBounds = new System.Drawing.Rectangle(5, 1, 92, 95);
            multiStopRadialGradientBrushElement6.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            // 
            // brushElementGroup4
            // 
            brushElementGroup4.BrushElements.Add(multiStopRadialGradientBrushElement5);
            brushElementGroup4.BrushElements.Add(multiStopRadialGradientBrushElement6);
            radialGauge1.OverDial.BrushElements.Add(brushElementGroup4);
            // 
            // numericAxis1
            // 
            numericAxis1.EndValue = 100D;
            radialGaugeScale1.Axes.Add(numericAxis1);
            radialGaugeScale1.EndAngle = 405D;
            solidFillBrushElement4.Color = System.Drawing.Color.White;
            radialGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement4);
            radialGaugeScale1.Labels.Extent = 80D;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font("Impact", 12F);
            radialGaugeScale1.Labels.Frequency = 20D;
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Horizontal;
            radialGaugeScale1.Labels.SpanMaximum = 10D;
            solidFillBrushElement9.Color = System.Drawing.Color.White;
            radialGaugeScale1.MajorTickmarks.BrushElements.Add(solidFillBrushElement9);
            radialGaugeScale1.MajorTickmarks.EndExtent = 70D;
            radialGaugeScale1.MajorTickmarks.EndWidth = 4;
            radialGaugeScale1.MajorTickmarks.Frequency = 20D;
            radialGaugeScale1.MajorTickmarks.StartExtent = 60D;
            radialGaugeScale1.MajorTickmarks.StartWidth = 4;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.FromArgb(64, 64, 64);
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.ForwardDiagonal;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.Gainsboro;
            radialGaugeNeedle1.Anchor.BrushElements.Add(simpleGradientBrushElement1);
            radialGaugeNeedle1.Anchor.Radius = 7D;
            radialGaugeNeedle1.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGradientBrushElement1.CenterColor = System.Drawing.Color.WhiteSmoke;
            radialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.CenterPoint")));
            radialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.FocusScales")));
            radialGradientBrushElement1.SurroundColor = System.Drawing.Color.Gray;
            radialGaugeNeedle1.Anchor.StrokeElement.BrushElements.Add(radialGradientBrushElement1);
            radialGaugeNeedle1.Anchor.StrokeElement.Thickness = 2D;
            solidFillBrushElement7.Color = System.Drawing.Color.FromArgb(254, 0, 0);
            radialGaugeNeedle1.BrushElements.Add(solidFillBrushElement7);
            radialGaugeNeedle1.EndExtent = 65D;
            radialGaugeNeedle1.MidExtent = 0D;
            radialGaugeNeedle1.MidWidth = 3D;
            radialGaugeNeedle1.StartWidth = 3D;
            radialGaugeNeedle1.StrokeElement.Thickness = 0D;
            radialGaugeNeedle1.Value = 95D;
            radialGaugeNeedle1.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGaugeScale1.Markers.Add(radialGaugeNeedle1);
            solidFillBrushElement11.Color = System.Drawing.Color.White;
            radialGaugeScale1.MinorTickmarks.BrushElements.Add(solidFillBrushElement11);
            radialGaugeScale1.MinorTickmarks.EndExtent = 70D;
            radialGaugeScale1.MinorTickmarks.Frequency = 10D;
            radialGaugeScale1.MinorTickmarks.StartExtent = 60D;
            radialGaugeScale1.MinorTickmarks.StartWidth = 2;
            solidFillBrushElement10.Color = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            radialGaugeRange1.BrushElements.Add(solidFillBrushElement10);
            radialGaugeRange1.EndValue = 100D;
            radialGaugeRange1.InnerExtentEnd = 60D;
            radialGaugeRange1.InnerExtentStart = 60D;
            radialGaugeRange1.OuterExtent = 70D;
            radialGaugeRange1.StartValue = 0D;
            solidFillBrushElement13.Color = System.Drawing.Color.Green;
            radialGaugeRange2.BrushElements.Add(solidFillBrushElement13);
            radialGaugeRange2.EndValue = 20D;
            radialGaugeRange2.InnerExtentEnd = 45D;
            radialGaugeRange2.InnerExtentStart = 45D;
            radialGaugeRange2.OuterExtent = 60D;
            radialGaugeRange2.StartValue = 0D;
            hatchBrushElement1.BackColor = System.Drawing.Color.DarkRed;
            hatchBrushElement1.ForeColor = System.Drawing.Color.Red;
            hatchBrushElement1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.DottedDiamond;
            radialGaugeRange3.BrushElements.Add(hatchBrushElement1);
            radialGaugeRange3.EndValue = 100D;
            radialGaugeRange3.InnerExtentEnd = 45D;
            radialGaugeRange3.InnerExtentStart = 45D;
            radialGaugeRange3.OuterExtent = 60D;
            radialGaugeRange3.StartValue = 66D;
            radialGaugeScale1.Ranges.Add(radialGaugeRange1);
            radialGaugeScale1.Ranges.Add(radialGaugeRange2);
            radialGaugeScale1.Ranges.Add(radialGaugeRange3);
            radialGaugeScale1.StartAngle = 135D;
            radialGauge1.Scales.Add(radialGaugeScale1);
            // 
            // segmentedDigitalGauge1
            // 
            segmentedDigitalGauge1.Bounds = new System.Drawing.Rectangle(30, 75, 40, 10);
            segmentedDigitalGauge1.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            segmentedDigitalGauge1.BrushElements.Add(solidFillBrushElement12);
            segmentedDigitalGauge1.Digits = 7;
            solidFillBrushElement3.Color = System.Drawing.Color.White;
            segmentedDigitalGauge1.FontBrushElements.Add(solidFillBrushElement3);
            segmentedDigitalGauge1.Square = true;
            segmentedDigitalGauge1.Text = "00095";
            solidFillBrushElement14.Color = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            segmentedDigitalGauge1.UnlitBrushElements.Add(solidFillBrushElement14);
            // 
            // ultraGauge1
            // 
            ultraGauge1.BackColor = System.Drawing.Color.Transparent;
            ultraGauge1.Gauges.Add(radialGauge1);
            ultraGauge1.Gauges.Add(segmentedDigitalGauge1);
            ultraGauge1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            ultraGauge1.Location = new System.Drawing.Point(21, 21);
            ultraGauge1.Name = "ultraGauge1";
            ultraGauge1.Size = new System.Drawing.Size(259, 233);
            ultraGauge1.TabIndex = 0;
            // 
            // TestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(292, 266);
            Controls.Add(ultraGauge1);
            Name = "TestForm";
            Text = "TestForm";
            ResumeLayout(false);
        }
    }
}
