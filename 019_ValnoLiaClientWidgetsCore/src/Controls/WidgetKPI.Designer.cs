namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetKPI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetKPI));
            this.gauge = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.SuspendLayout();
            // 
            // annotation1
            // 
            Infragistics.UltraGauge.Resources.BoxAnnotation boxAnnotation1 = new Infragistics.UltraGauge.Resources.BoxAnnotation();
            boxAnnotation1.Bounds = new System.Drawing.Rectangle(0, 10, 100, 100);
            boxAnnotation1.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement3.Color = System.Drawing.Color.Snow;
            boxAnnotation1.Label.BrushElements.Add(solidFillBrushElement3);
            boxAnnotation1.Label.Font = new System.Drawing.Font("Impact", 14F);
            boxAnnotation1.Label.FormatString = "Speed";
            // 
            // annotation2
            // 
            Infragistics.UltraGauge.Resources.EllipseAnnotation ellipseAnnotation1 = new Infragistics.UltraGauge.Resources.EllipseAnnotation();
            ellipseAnnotation1.Bounds = new System.Drawing.Rectangle(91, 62, 0, 0);
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement1.Color = System.Drawing.Color.Transparent;
            ellipseAnnotation1.BrushElements.Add(solidFillBrushElement1);
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement4.Color = System.Drawing.Color.White;
            ellipseAnnotation1.Label.BrushElements.Add(solidFillBrushElement4);
            ellipseAnnotation1.Label.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ellipseAnnotation1.Label.FormatString = "GOAL";
            // 
            // annotation4
            // 
            Infragistics.UltraGauge.Resources.EllipseAnnotation ellipseAnnotation2 = new Infragistics.UltraGauge.Resources.EllipseAnnotation();
            ellipseAnnotation2.Bounds = new System.Drawing.Rectangle(89, 124, 0, 0);
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement7 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement7.Color = System.Drawing.Color.White;
            ellipseAnnotation2.Label.BrushElements.Add(solidFillBrushElement7);
            ellipseAnnotation2.Label.Font = new System.Drawing.Font("Arial Black", 8F);
            ellipseAnnotation2.Label.FormatString = "";
            // 
            // gauge
            // 
            this.gauge.Annotations.Add(boxAnnotation1);
            this.gauge.Annotations.Add(ellipseAnnotation1);
            this.gauge.Annotations.Add(ellipseAnnotation2);
            this.gauge.BackColor = System.Drawing.Color.Transparent;
            this.gauge.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // radialGauge1
            // 
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            colorStop2.Stop = 0.4758621F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopRadialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.FocusScales")));
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop4.Color = System.Drawing.Color.Transparent;
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStop5.Stop = 0.03548387F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            colorStop6.Stop = 0.04193548F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(118)))));
            colorStop7.Stop = 0.05870968F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop8.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(209)))));
            colorStop8.Stop = 1F;
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop4);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop5);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop6);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop7);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop8);
            multiStopRadialGradientBrushElement2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.FocusScales")));
            multiStopRadialGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(2, 2, 96, 96);
            multiStopRadialGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop9.Color = System.Drawing.Color.Transparent;
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop10.Stop = 0.02413793F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop11.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop11.Stop = 0.2655172F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop12.Color = System.Drawing.Color.Transparent;
            colorStop12.Stop = 0.4551724F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop13 = new Infragistics.UltraGauge.Resources.ColorStop();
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
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement4 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement4.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement4.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop14 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop14.Color = System.Drawing.Color.Transparent;
            Infragistics.UltraGauge.Resources.ColorStop colorStop15 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop15.Stop = 0.02413793F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop16 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop16.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            colorStop16.Stop = 0.2655172F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop17 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop17.Color = System.Drawing.Color.Transparent;
            colorStop17.Stop = 0.4551724F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop18 = new Infragistics.UltraGauge.Resources.ColorStop();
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
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement1);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement2);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement3);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement4);
            radialGauge1.Dial.BrushElements.Add(brushElementGroup1);
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement2.Color = System.Drawing.Color.Silver;
            radialGauge1.Dial.StrokeElement.BrushElements.Add(solidFillBrushElement2);
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement5 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement5.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement5.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop19 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop19.Color = System.Drawing.Color.Transparent;
            Infragistics.UltraGauge.Resources.ColorStop colorStop20 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop20.Color = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop20.Stop = 0.005045409F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop21 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop21.Color = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop21.Stop = 0.1413793F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop22 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop22.Color = System.Drawing.Color.Transparent;
            colorStop22.Stop = 0.2689655F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop23 = new Infragistics.UltraGauge.Resources.ColorStop();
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
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement6 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            multiStopRadialGradientBrushElement6.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement6.CenterPoint")));
            Infragistics.UltraGauge.Resources.ColorStop colorStop24 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop24.Color = System.Drawing.Color.Transparent;
            Infragistics.UltraGauge.Resources.ColorStop colorStop25 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop25.Color = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            colorStop25.Stop = 0.2517241F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop26 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop26.Color = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop26.Stop = 0.6034483F;
            Infragistics.UltraGauge.Resources.ColorStop colorStop27 = new Infragistics.UltraGauge.Resources.ColorStop();
            colorStop27.Color = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            colorStop27.Stop = 1F;
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop24);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop25);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop26);
            multiStopRadialGradientBrushElement6.ColorStops.Add(colorStop27);
            multiStopRadialGradientBrushElement6.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement6.FocusScales")));
            multiStopRadialGradientBrushElement6.RelativeBounds = new System.Drawing.Rectangle(5, 1, 92, 95);
            multiStopRadialGradientBrushElement6.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            brushElementGroup2.BrushElements.Add(multiStopRadialGradientBrushElement5);
            brushElementGroup2.BrushElements.Add(multiStopRadialGradientBrushElement6);
            radialGauge1.OverDial.BrushElements.Add(brushElementGroup2);
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            numericAxis1.EndValue = 100D;
            radialGaugeScale1.Axes.Add(numericAxis1);
            radialGaugeScale1.EndAngle = 405D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement6.Color = System.Drawing.Color.White;
            radialGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement6);
            radialGaugeScale1.Labels.Extent = 80D;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            radialGaugeScale1.Labels.FormatString = "<DATA_VALUE:0.#>";
            radialGaugeScale1.Labels.Frequency = 20D;
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Tangential;
            radialGaugeScale1.Labels.SpanMaximum = 20D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement8 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement8.Color = System.Drawing.Color.White;
            radialGaugeScale1.MajorTickmarks.BrushElements.Add(solidFillBrushElement8);
            radialGaugeScale1.MajorTickmarks.EndExtent = 70D;
            radialGaugeScale1.MajorTickmarks.EndWidth = 4;
            radialGaugeScale1.MajorTickmarks.Frequency = 20D;
            radialGaugeScale1.MajorTickmarks.StartExtent = 60D;
            radialGaugeScale1.MajorTickmarks.StartWidth = 4;
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle3 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Linear;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.Gainsboro;
            radialGaugeNeedle3.Anchor.BrushElements.Add(simpleGradientBrushElement1);
            radialGaugeNeedle3.Anchor.Radius = 7D;
            radialGaugeNeedle3.Anchor.RadiusMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            Infragistics.UltraGauge.Resources.RadialGradientBrushElement radialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.RadialGradientBrushElement();
            radialGradientBrushElement1.CenterColor = System.Drawing.Color.WhiteSmoke;
            radialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.CenterPoint")));
            radialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("radialGradientBrushElement1.FocusScales")));
            radialGradientBrushElement1.SurroundColor = System.Drawing.Color.Gray;
            radialGaugeNeedle3.Anchor.StrokeElement.BrushElements.Add(radialGradientBrushElement1);
            radialGaugeNeedle3.Anchor.StrokeElement.Thickness = 2D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement9 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            radialGaugeNeedle3.BrushElements.Add(solidFillBrushElement9);
            radialGaugeNeedle3.EndExtent = 65D;
            radialGaugeNeedle3.MidExtent = 0D;
            radialGaugeNeedle3.MidWidth = 3D;
            radialGaugeNeedle3.StartWidth = 3D;
            radialGaugeNeedle3.StrokeElement.Thickness = 0D;
            radialGaugeNeedle3.Value = 95D;
            radialGaugeNeedle3.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle4 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement12 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(22)))));
            radialGaugeNeedle4.BrushElements.Add(solidFillBrushElement12);
            radialGaugeNeedle4.EndExtent = 56D;
            radialGaugeNeedle4.MidExtent = 50D;
            radialGaugeNeedle4.MidWidth = 5D;
            radialGaugeNeedle4.Precision = 0D;
            radialGaugeNeedle4.StartExtent = 38D;
            radialGaugeNeedle4.StartWidth = 5D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement15 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement15.Color = System.Drawing.Color.White;
            radialGaugeNeedle4.StrokeElement.BrushElements.Add(solidFillBrushElement15);
            radialGaugeNeedle4.StrokeElement.Thickness = 0D;
            radialGaugeNeedle4.Value = 50D;
            radialGaugeScale1.Markers.Add(radialGaugeNeedle3);
            radialGaugeScale1.Markers.Add(radialGaugeNeedle4);
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement16 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement16.Color = System.Drawing.Color.White;
            radialGaugeScale1.MinorTickmarks.BrushElements.Add(solidFillBrushElement16);
            radialGaugeScale1.MinorTickmarks.EndExtent = 70D;
            radialGaugeScale1.MinorTickmarks.Frequency = 10D;
            radialGaugeScale1.MinorTickmarks.StartExtent = 60D;
            radialGaugeScale1.MinorTickmarks.StartWidth = 2;
            radialGaugeScale1.MinorTickmarks.Visible = false;
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange1 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement17 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement17.Color = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            radialGaugeRange1.BrushElements.Add(solidFillBrushElement17);
            radialGaugeRange1.EndValue = 100D;
            radialGaugeRange1.InnerExtentEnd = 55D;
            radialGaugeRange1.InnerExtentStart = 55D;
            radialGaugeRange1.OuterExtent = 65D;
            radialGaugeRange1.StartValue = 0D;
            Infragistics.UltraGauge.Resources.RadialGaugeRange radialGaugeRange2 = new Infragistics.UltraGauge.Resources.RadialGaugeRange();
            Infragistics.UltraGauge.Resources.HatchBrushElement hatchBrushElement1 = new Infragistics.UltraGauge.Resources.HatchBrushElement();
            hatchBrushElement1.BackColor = System.Drawing.Color.DarkRed;
            hatchBrushElement1.ForeColor = System.Drawing.Color.Red;
            hatchBrushElement1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.DottedDiamond;
            radialGaugeRange2.BrushElements.Add(hatchBrushElement1);
            radialGaugeRange2.EndValue = 100D;
            radialGaugeRange2.InnerExtentEnd = 40D;
            radialGaugeRange2.InnerExtentStart = 40D;
            radialGaugeRange2.OuterExtent = 55D;
            radialGaugeRange2.StartValue = 0D;
            radialGaugeScale1.Ranges.Add(radialGaugeRange1);
            radialGaugeScale1.Ranges.Add(radialGaugeRange2);
            radialGaugeScale1.StartAngle = 135D;
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            numericAxis2.TickmarkInterval = 10D;
            radialGaugeScale2.Axes.Add(numericAxis2);
            radialGaugeScale2.EndAngle = 405D;
            radialGaugeScale2.InnerExtentEnd = 30D;
            radialGaugeScale2.InnerExtentStart = 30D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement18 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement18.Color = System.Drawing.Color.White;
            radialGaugeScale2.Labels.BrushElements.Add(solidFillBrushElement18);
            radialGaugeScale2.Labels.Extent = 45D;
            radialGaugeScale2.Labels.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            radialGaugeScale2.Labels.FormatString = "Pace";
            radialGaugeScale2.Labels.Frequency = 10D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement19 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement19.Color = System.Drawing.Color.Black;
            radialGaugeScale2.MajorTickmarks.BrushElements.Add(solidFillBrushElement19);
            radialGaugeScale2.MajorTickmarks.StrokeElement.Color = System.Drawing.Color.Black;
            radialGaugeScale2.MajorTickmarks.Visible = false;
            radialGaugeScale2.MinorTickmarks.Frequency = 0.5D;
            radialGaugeScale2.MinorTickmarks.Visible = false;
            radialGaugeScale2.OuterExtent = 45D;
            radialGaugeScale2.StartAngle = 155D;
            radialGauge1.Scales.Add(radialGaugeScale1);
            radialGauge1.Scales.Add(radialGaugeScale2);
            Infragistics.UltraGauge.Resources.SegmentedDigitalGauge segmentedDigitalGauge1 = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
            segmentedDigitalGauge1.Bounds = new System.Drawing.Rectangle(31, 64, 36, 25);
            segmentedDigitalGauge1.BoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            segmentedDigitalGauge1.DigitSpacing = 2D;
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement21 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            solidFillBrushElement21.Color = System.Drawing.Color.White;
            segmentedDigitalGauge1.FontBrushElements.Add(solidFillBrushElement21);
            segmentedDigitalGauge1.Margin = new Infragistics.UltraGauge.Resources.Margin(0D, 42D, 0D, 11D, Infragistics.UltraGauge.Resources.Measure.Percent);
            segmentedDigitalGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            segmentedDigitalGauge1.Text = "12345";
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement22 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            segmentedDigitalGauge1.UnlitBrushElements.Add(solidFillBrushElement22);
            this.gauge.Gauges.Add(radialGauge1);
            this.gauge.Gauges.Add(segmentedDigitalGauge1);
            this.gauge.Location = new System.Drawing.Point(2, 32);
            this.gauge.Name = "gauge";
            this.gauge.Size = new System.Drawing.Size(218, 189);
            this.gauge.TabIndex = 0;
            this.gauge.DoubleClick += new System.EventHandler(this.gauge_DoubleClick);
            // 
            // WidgetKPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gauge);
            this.Name = "WidgetKPI";
            this.Size = new System.Drawing.Size(220, 244);
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.UltraWinGauge.UltraGauge gauge;

    }
}
