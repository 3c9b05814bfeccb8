using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// A TextBox that shows a grey hint (Watermark) while it is empty and has no keyboard focus.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
            "Watermark", typeof(string), typeof(WatermarkTextBox),
            new FrameworkPropertyMetadata(string.Empty, (d, e) => ((WatermarkTextBox)d).UpdateWatermark()));

        private WatermarkAdorner _adorner;

        public WatermarkTextBox()
        {
            Loaded += (s, e) => UpdateWatermark();
            TextChanged += (s, e) => UpdateWatermark();
            GotKeyboardFocus += (s, e) => UpdateWatermark();
            LostKeyboardFocus += (s, e) => UpdateWatermark();
        }

        /// <summary>
        /// The hint shown while the box is empty.
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        private void UpdateWatermark()
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
            if (layer == null)
                return;

            bool show = !string.IsNullOrEmpty(Watermark) && string.IsNullOrEmpty(Text) && !IsKeyboardFocusWithin;
            if (show && _adorner == null)
            {
                _adorner = new WatermarkAdorner(this);
                layer.Add(_adorner);
            }
            else if (!show && _adorner != null)
            {
                layer.Remove(_adorner);
                _adorner = null;
            }
            else if (_adorner != null)
            {
                _adorner.InvalidateVisual();
            }
        }

        /// <summary>
        /// Draws the owner's Watermark in grey over its text area.
        /// </summary>
        private class WatermarkAdorner : Adorner
        {
            private readonly WatermarkTextBox _owner;

            public WatermarkAdorner(WatermarkTextBox owner)
                : base(owner)
            {
                _owner = owner;
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                var text = new FormattedText(_owner.Watermark ?? string.Empty, CultureInfo.CurrentUICulture,
                    _owner.FlowDirection,
                    new Typeface(_owner.FontFamily, _owner.FontStyle, _owner.FontWeight, _owner.FontStretch),
                    _owner.FontSize, Brushes.Gray);
                var origin = new Point(_owner.Padding.Left + _owner.BorderThickness.Left + 2,
                    (_owner.ActualHeight - text.Height) / 2);
                drawingContext.DrawText(text, origin);
            }
        }
    }
}
