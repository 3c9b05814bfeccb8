// Stand-in for the Infragistics WinForms controls (not the original library): UltraLabel, a label
// shown by a WinForms Label with its Appearance applied.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraLabel : Label
    {
        private readonly AppearanceHolder appearance;
        private UIElementBorderStyle borderStyleOuter;

        public UltraLabel()
        {
            appearance = new AppearanceHolder(ApplyAppearance);
        }

        /// <summary>The space around the content, as a width (left and right) and height (top and bottom).</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height);
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public UIElementBorderStyle BorderStyleOuter
        {
            get => borderStyleOuter;
            set
            {
                borderStyleOuter = value;
                BorderStyle = ToBorderStyle(value);
            }
        }

        public UIElementBorderStyle BorderStyleInner { get; set; }

        public Size ImageSize { get; set; }

        public bool WrapText { get; set; } = true;

        public bool UseAppStyling { get; set; } = true;

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool SupportThemes { get; set; } = true;

        public DefaultableBoolean UseFlatMode { get; set; }

        public DefaultableBoolean UseHotTracking { get; set; }

        public string StyleSetName { get; set; }

        public Color BackColorInternal
        {
            get => BackColor;
            set => BackColor = value;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (appearance.HasValue)
                AppearancePainter.PaintBackground(e.Graphics, ClientRectangle, appearance.Value, Enabled);
        }

        internal static BorderStyle ToBorderStyle(UIElementBorderStyle style)
        {
            switch (style)
            {
                case UIElementBorderStyle.Default:
                case UIElementBorderStyle.None:
                    return BorderStyle.None;
                case UIElementBorderStyle.Inset:
                case UIElementBorderStyle.InsetSoft:
                case UIElementBorderStyle.Raised:
                case UIElementBorderStyle.RaisedSoft:
                case UIElementBorderStyle.Etched:
                case UIElementBorderStyle.Bump:
                    return BorderStyle.Fixed3D;
                default:
                    return BorderStyle.FixedSingle;
            }
        }

        private void ApplyAppearance()
        {
            Appearance a = appearance.Value;
            a.ApplyTo(this);
            TextAlign = a.GetTextAlign(TextAlign);
            Image image = a.GetImage(ImageList);
            if (image != null || a.Image == null)
                Image = image;
            ImageAlign = a.GetImageAlign(ImageAlign);
            Invalidate();
        }
    }
}
