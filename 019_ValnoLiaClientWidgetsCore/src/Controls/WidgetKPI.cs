/*
 * Shows one KPI on a fixed-size gauge widget whose parts are built by InitializeComponent.
 * LoadDataFromDescriptor picks the KPI whose Id matches the descriptor's KPIID, falling back to
 * the manager's first KPI. It asks the manager to load that KPI when needed, then DrawCurrentKPI
 * rescales the dial and sets ranges, needles, labels and the digital readout. The Gauge Objects
 * properties reach gauge parts by fixed index, so they rely on the order in which
 * InitializeComponent adds annotations, gauges, scales and markers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Dialogs;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetKPI : WidgetBase
    {

        /// <summary>
        /// Applied by the constructor; they match the 220x244 size set in InitializeComponent.
        /// </summary>
        public static int defaultWidth = 220;
        public static int defaultHeight = 244;

        /// <summary>
        /// Chosen by LoadDataFromDescriptor and read by DrawCurrentKPI through string keys such as
        /// "TargetValue" and "MTDFact".
        /// </summary>
        public KPI currentKPI;
        private KPICollection kpis;

        /// <summary>
        /// Divides the target to get the label and major tick spacing: with 3 and a target of 30,
        /// ticks fall every 10 on a 0..60 axis. Zero makes that decimal division throw, which
        /// DrawCurrentKPI's catch swallows.
        /// </summary>
        public int TickmarksCount = 3;

        /// <summary>
        /// Created on the first DrawCurrentKPI call and reused on every later redraw.
        /// </summary>
        private Font annotationFont;

        public WidgetKPI()
        {
            InitializeComponent();

            this.Size = new Size(WidgetKPI.defaultWidth, WidgetKPI.defaultHeight);

            // Kept in step with the ResizeMode override, which always reports None.
            mResizeMode = ResizeModeEn.None;
        }

        /// <summary>
        /// Always None; assignments are ignored, so the widget keeps its fixed size.
        /// </summary>
        public override ResizeModeEn ResizeMode
        {
            get
            {
                return ResizeModeEn.None;
            }
            set
            {
                //Not allow resize
            }
        }

        /// <summary>
        /// Null, DBNull and anything Convert.ToDecimal rejects all become 0. Strings parse with the
        /// current culture, so "12.5" gives 12.5 and "abc" gives 0.
        /// </summary>
        private decimal GetDecimal(object value)
        {
            try
            {
                if (value == null || value == DBNull.Value) return 0;
                return Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #region Gauge Objects

        /// <summary>
        /// Annotations[0] is the BoxAnnotation added first in InitializeComponent; the cast throws
        /// if that order changes.
        /// </summary>
        public String AnnotationText
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.FormatString;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.FormatString = value;
            }
        }

        /// <summary>
        /// Annotations[1] is the EllipseAnnotation that InitializeComponent adds second.
        /// </summary>
        public String Annotation1Text
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.EllipseAnnotation)this.gauge.Annotations[1]).Label.FormatString;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.EllipseAnnotation)this.gauge.Annotations[1]).Label.FormatString = value;
            }
        }

        /// <summary>
        /// Assumes the label's brush is the single SolidFillBrushElement InitializeComponent gives
        /// it.
        /// </summary>
        public Color AnnotationColor
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.BrushElement).Color;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.BrushElement).Color = value;
            }
        }

        public Font AnnotationFont
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.Font;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.BoxAnnotation)this.gauge.Annotations[0]).Label.Font = value;
            }
        }

        /// <summary>
        /// Gauges[1] is the segmented digital gauge, added after the radial gauge.
        /// </summary>
        public String DigitalText
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.DigitalGauge)this.gauge.Gauges[1]).Text;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.DigitalGauge)this.gauge.Gauges[1]).Text = value;
            }
        }

        public Color DigitalColor
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)((Infragistics.UltraGauge.Resources.DigitalGauge)this.gauge.Gauges[1]).FontBrushElement).Color;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)((Infragistics.UltraGauge.Resources.DigitalGauge)this.gauge.Gauges[1]).FontBrushElement).Color = value;
            }
        }

        /// <summary>
        /// Drives the first marker of the first scale, which InitializeComponent fills red.
        /// </summary>
        public decimal Needle
        {
            get
            {
                return Convert.ToDecimal(this.RadialGaugeNeedle.Value);
            }
            set
            {
                this.RadialGaugeNeedle.Value = value;
            }
        }

        public Color NeedleColor
        {
            get
            {
                return ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)this.RadialGaugeNeedle.BrushElement).Color;
            }
            set
            {
                ((Infragistics.UltraGauge.Resources.SolidFillBrushElement)this.RadialGaugeNeedle.BrushElement).Color = value;
            }
        }

        /// <summary>
        /// Drives the second marker; DrawCurrentKPI sets it to the target value.
        /// </summary>
        public decimal Needle2
        {
            get
            {
                return Convert.ToDecimal(this.RadialGaugeNeedle2.Value);
            }
            set
            {
                this.RadialGaugeNeedle2.Value = value;
            }
        }

        /// <summary>
        /// Returns null if Gauges[0] is not radial, and every property built on it then throws.
        /// </summary>
        public Infragistics.UltraGauge.Resources.RadialGauge RadialGauge
        {
            get
            {
                return this.gauge.Gauges[0] as Infragistics.UltraGauge.Resources.RadialGauge;
            }
        }

        public Infragistics.UltraGauge.Resources.RadialGaugeScale RadialGaugeScale
        {
            get
            {
                return this.RadialGauge.Scales[0];
            }
        }

        /// <summary>
        /// Second scale; its label format is replaced by fixed text rather than showing values.
        /// </summary>
        public Infragistics.UltraGauge.Resources.RadialGaugeScale PaceRadialGaugeScale
        {
            get
            {
                return this.RadialGauge.Scales[1];
            }
        }

        public Infragistics.UltraGauge.Resources.RadialGaugeNeedle RadialGaugeNeedle
        {
            get
            {
                return this.RadialGaugeScale.Markers[0] as Infragistics.UltraGauge.Resources.RadialGaugeNeedle;
            }
        }

        public Infragistics.UltraGauge.Resources.RadialGaugeNeedle RadialGaugeNeedle2
        {
            get
            {
                return this.RadialGaugeScale.Markers[1] as Infragistics.UltraGauge.Resources.RadialGaugeNeedle;
            }
        }

        #endregion


        /// <summary>
        /// Example: target 30, pace 45, MTD 70 gives an axis and background range of 0..60, ticks
        /// every 10, a hatched range 0..45, the first needle at 60 (clamped), the second at 30, and
        /// "70" on the readout.
        /// </summary>
        public void DrawCurrentKPI()
        {
            // Any failure, such as a missing key or a null IsOnTarget value, stops drawing
            // silently and keeps whatever was already applied.
            try
            {
                decimal paceValue = GetDecimal(currentKPI["PaceValue"].Value);
                decimal targetValue = GetDecimal(currentKPI["TargetValue"].Value);
                decimal MTDFact = GetDecimal(currentKPI["MTDFact"].Value);
                // A boolean true becomes "True", which matches after lowering; every other value
                // counts as off target.
                bool isOntarget = currentKPI["IsOnTarget"].Value.ToString().ToLower() == "true";

                // A zero target also causes the placeholder values below, so the dial still draws
                // from 0 to 6.
                bool isNA = targetValue == 0;

                // if no data to show (no access) asume target = 3 and mtdfact = 2  
                if (isNA)
                {
                    targetValue = 3;
                    MTDFact = 2;
                }

                this.RadialGaugeScale.Axis.SetStartValue(0);
                this.RadialGaugeScale.Axis.SetEndValue(2 * targetValue);

                this.RadialGaugeScale.Ranges[0].StartValue = 0;
                this.RadialGaugeScale.Ranges[0].EndValue = 2 * targetValue;


                // A negative target gives a negative frequency, which is skipped and leaves the
                // previous spacing in place.
                double TickmarksFrequency = Convert.ToDouble(targetValue / this.TickmarksCount);
                if (TickmarksFrequency > 0)
                {
                    this.RadialGaugeScale.Labels.Frequency = TickmarksFrequency;
                    this.RadialGaugeScale.MajorTickmarks.Frequency = TickmarksFrequency;
                    this.RadialGaugeScale.MinorTickmarks.Visible = false;
                }

                this.RadialGaugeScale.Ranges[1].StartValue = 0;
                // Clamped so the hatched range never runs past the axis end at twice the target.
                this.RadialGaugeScale.Ranges[1].EndValue = paceValue < 2 * targetValue ? paceValue : 2 * targetValue;
                Infragistics.UltraGauge.Resources.HatchBrushElement hatchBrushElement = this.RadialGaugeScale.Ranges[1].BrushElement as Infragistics.UltraGauge.Resources.HatchBrushElement;
                hatchBrushElement.BackColor = isOntarget ? Color.Green : Color.Red;
                // Equal fore and back colours make the hatch appear as solid green or red.
                hatchBrushElement.ForeColor = hatchBrushElement.BackColor;

                this.Needle = MTDFact < 2 * targetValue ? MTDFact : 2 * targetValue; 
                this.Needle2 = targetValue;
                this.NeedleColor = Color.Yellow;


                this.AnnotationText = Resources.Messages.WKPI_MTD;
                this.Annotation1Text = Resources.Messages.WKPI_GOAL;
                this.PaceRadialGaugeScale.Labels.FormatString = Resources.Messages.WKPI_PACE;
                // Shows the unclamped MTD with at most one decimal, so 12.34 reads "12.3".
                this.DigitalText = String.Format("{0:0.#}", MTDFact);
                if (annotationFont == null)
                {
                    annotationFont = new Font("Arial", 10f, FontStyle.Bold);
                }
                this.AnnotationFont = annotationFont;

                // Runs after the normal texts are set so these placeholders override them.
                if (isNA)
                {
                    this.AnnotationText = Resources.Messages.WKPI_NA;
                    this.DigitalText = "0000";
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Reports the whole control height as the bar height.
        /// </summary>
        internal override int WidgetBarHeight
        {
            get
            {
                return this.Height;
            }
        }

        /// <summary>
        /// Fits the gauge into the panel rectangle that the base class derives from the background
        /// rectangle.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Rectangle backgroundRectangle = CreateBackgroundRectangle();

            Rectangle panelRectangle = GetPanelRectangle(backgroundRectangle);

            
            // Guards resizes that happen before InitializeComponent assigns the gauge.
            if (this.gauge != null)
            {
                this.gauge.Location = panelRectangle.Location;
                this.gauge.Size = panelRectangle.Size;
            }

            base.OnResize(e);
        }

        /// <summary>
        /// Delegates only; this widget adds no data of its own to the descriptor.
        /// </summary>
        public override void SaveDataToDescriptor(WidgetDescriptor descriptor)
        {
            base.SaveDataToDescriptor(descriptor);
        }

        /// <summary>
        /// The base call comes first; the lines after it read widgetDescriptor and its manager.
        /// </summary>
        public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
        {
            base.LoadDataFromDescriptor(descriptor);

            kpis = this.widgetDescriptor.manager.GetKPIs();
            currentKPI = kpis[0];

            WidgetKPIDescriptor wkpi = this.widgetDescriptor as WidgetKPIDescriptor;

            foreach (KPI kpi in this.kpis)
            {
                if (kpi.Id == wkpi.KPIID)
                {
                    currentKPI = kpi;
                    break;
                }
            }
            // Reloads when the KPI is not loaded or was loaded for a store other than the
            // manager's current one.
            if (!(currentKPI.IsLoaded && this.widgetDescriptor.manager.CurrentStoreId == currentKPI.Storeid))
            {
                this.widgetDescriptor.manager.LoadKPI(this.currentKPI);
            }

            DrawCurrentKPI();

        }

        /// <summary>
        /// The gauge stays hidden during a move until OnEndMove shows it again.
        /// </summary>
        public override void OnStartMove()
        {
            base.OnStartMove();
            this.gauge.Visible = false;
        }

        public override void OnEndMove()
        {
            base.OnEndMove();
            this.gauge.Visible = true;
        }


        /// <summary>
        /// Opens a TestWidgetKPI window non-modally, holding a reference to this widget.
        /// </summary>
        private void gauge_DoubleClick(object sender, EventArgs e)
        {
            new TestWidgetKPI() { widget = this }.Show();
        }


    }
}
