// Stand-in for the Infragistics WinForms controls (not the original library): UltraTrackBar, a
// WinForms TrackBar with major / minor tickmark settings and a draw filter that is given the
// track bar's tickmark-area elements (so a filter can place labels at the ticks).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTrackBar : TrackBar
    {
        /// <summary>Space the native track bar leaves at each end of the track.</summary>
        private const int TrackMargin = 13;

        private readonly AppearanceHolder appearance;
        private IUIElementDrawFilter drawFilter;

        public UltraTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            TickmarkSettingsMajor = new TickmarkSettings(this);
            TickmarkSettingsMinor = new TickmarkSettings(this);
        }

        public int MinValue
        {
            get => Minimum;
            set { Minimum = value; RunDrawFilter(); }
        }

        public int MaxValue
        {
            get => Maximum;
            set { Maximum = value; RunDrawFilter(); }
        }

        /// <summary>The value as an object.</summary>
        public object ValueObject
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value)));
        }

        public TickmarkSettings TickmarkSettingsMajor { get; }

        public TickmarkSettings TickmarkSettingsMinor { get; }

        /// <summary>What a click on the track does: move by LargeChange (the native behaviour).</summary>
        public TrackClickAction TrackClickAction { get; set; }

        public TrackBarViewStyle ViewStyle { get; set; }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>The background colour (a colour the native track bar cannot show is kept only).</summary>
        public Color BackColorInternal
        {
            get => BackColor;
            set
            {
                try
                {
                    BackColor = value;
                }
                catch (ArgumentException)
                {
                }
            }
        }

        /// <summary>Given the track bar's tickmark areas whenever the bar is laid out.</summary>
        public IUIElementDrawFilter DrawFilter
        {
            get => drawFilter;
            set { drawFilter = value; RunDrawFilter(); }
        }

        /// <summary>Shows the tickmarks the two settings ask for.</summary>
        internal void ApplyTickmarks()
        {
            TickmarkSettings shown = TickmarkSettingsMinor.IsShown ? TickmarkSettingsMinor : TickmarkSettingsMajor.IsShown ? TickmarkSettingsMajor : null;
            TickStyle = shown == null ? TickStyle.None : TickStyle.BottomRight;
            if (shown != null && shown.Frequency > 0)
                TickFrequency = shown.Frequency;
            RunDrawFilter();
        }

        /// <summary>The x position inside the track bar of a value.</summary>
        internal int GetPointFromValue(int value)
        {
            int range = Maximum - Minimum;
            int track = Math.Max(0, Width - 2 * TrackMargin);
            if (range <= 0)
                return TrackMargin;
            return TrackMargin + (int)((long)(value - Minimum) * track / range);
        }

        /// <summary>Gives the draw filter the major and minor tickmark areas, as painting them would.</summary>
        private void RunDrawFilter()
        {
            if (drawFilter == null || Parent == null || !IsHandleCreated)
                return;
            var root = new TrackBarEmbeddableUIElement(this);
            foreach (TickmarkType type in new[] { TickmarkType.Major, TickmarkType.Minor })
            {
                var area = new TickmarkAreaUIElement(root, type);
                var drawParams = new UIElementDrawParams(area, null);
                DrawPhase phases = drawFilter.GetPhasesToFilter(ref drawParams);
                foreach (DrawPhase phase in new[] { DrawPhase.BeforeDrawElement, DrawPhase.BeforeDrawImageAndText, DrawPhase.AfterDrawElement })
                {
                    if ((phases & phase) != 0)
                        drawFilter.DrawElement(phase, ref drawParams);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RunDrawFilter();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RunDrawFilter();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            RunDrawFilter();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            RunDrawFilter();
        }
    }

    /// <summary>How often tickmarks of one kind are drawn, and whether they are.</summary>
    public partial class TickmarkSettings
    {
        private readonly UltraTrackBar owner;
        private readonly AppearanceHolder appearance;
        private int frequency;
        private DefaultableBoolean visible;

        internal TickmarkSettings(UltraTrackBar owner)
        {
            this.owner = owner;
            appearance = new AppearanceHolder(null);
        }

        public int Frequency
        {
            get => frequency;
            set { frequency = value; owner.ApplyTickmarks(); }
        }

        public DefaultableBoolean Visible
        {
            get => visible;
            set { visible = value; owner.ApplyTickmarks(); }
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        internal bool IsShown => visible == DefaultableBoolean.True && frequency > 0;
    }

    /// <summary>The element of a whole track bar.</summary>
    public partial class TrackBarEmbeddableUIElement : UIElement
    {
        private readonly UltraTrackBar trackBar;

        internal TrackBarEmbeddableUIElement(UltraTrackBar trackBar) : base(null, trackBar, trackBar.ClientRectangle, trackBar)
        {
            this.trackBar = trackBar;
        }

        /// <summary>The x position in the track bar of a value.</summary>
        public int GetPointFromValue(int value)
        {
            return trackBar.GetPointFromValue(value);
        }
    }

    /// <summary>The strip where the tickmarks of one kind are drawn.</summary>
    public partial class TickmarkAreaUIElement : UIElement
    {
        internal TickmarkAreaUIElement(TrackBarEmbeddableUIElement parent, TickmarkType tickmarkType)
            : base(parent, parent.Control, new Rectangle(0, parent.Rect.Height / 2, parent.Rect.Width, parent.Rect.Height / 2), null)
        {
            TickmarkType = tickmarkType;
        }

        public TickmarkType TickmarkType { get; }
    }

    public enum TickmarkType { Major, Minor }

    public enum TrackClickAction { SmallChange, LargeChange }

    public enum TrackBarViewStyle { Default, Office2010 }
}
