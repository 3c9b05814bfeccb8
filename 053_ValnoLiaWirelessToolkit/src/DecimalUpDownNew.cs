using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// A numeric up/down box for decimal amounts: the typed text is read into Value (null while
    /// the box is empty or not a number), the Up/Down keys and the mouse wheel step Value by
    /// Increment, Value is kept between Minimum and Maximum, and Value is shown with
    /// FormatString once the box loses focus.
    /// </summary>
    public class DecimalUpDownNew : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(decimal?), typeof(DecimalUpDownNew),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((DecimalUpDownNew)d).OnValueChanged((decimal?)e.OldValue, (decimal?)e.NewValue),
                (d, v) => ((DecimalUpDownNew)d).ClampValue((decimal?)v)));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(decimal), typeof(DecimalUpDownNew),
            new FrameworkPropertyMetadata(decimal.MinValue, (d, e) => d.CoerceValue(ValueProperty)));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(decimal), typeof(DecimalUpDownNew),
            new FrameworkPropertyMetadata(decimal.MaxValue, (d, e) => d.CoerceValue(ValueProperty)));

        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register(
            "FormatString", typeof(string), typeof(DecimalUpDownNew),
            new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DecimalUpDownNew)d).ShowValue()));

        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
            "Increment", typeof(decimal), typeof(DecimalUpDownNew), new FrameworkPropertyMetadata(1m));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>),
            typeof(DecimalUpDownNew));

        /// <summary>Set while the text is being read into Value, so the text is not rewritten as the user types.</summary>
        private bool _readingText;

        public DecimalUpDownNew()
        {
            TextChanged += (s, e) => ReadText();
            LostKeyboardFocus += (s, e) => ShowValue();
        }

        /// <summary>
        /// The amount shown; null while the box is empty or holds no number.
        /// </summary>
        public decimal? Value
        {
            get { return (decimal?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The .NET number format Value is shown with (e.g. "C2"); empty shows it plainly.
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }

        /// <summary>
        /// The least Value; a smaller Value is raised to it.
        /// </summary>
        public decimal Minimum
        {
            get { return (decimal)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// The greatest Value; a greater Value is lowered to it.
        /// </summary>
        public decimal Maximum
        {
            get { return (decimal)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// The step of the Up/Down keys and the mouse wheel.
        /// </summary>
        public decimal Increment
        {
            get { return (decimal)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        /// <summary>
        /// Raised when Value changes; OldValue and NewValue are the decimal? values.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                Step(e.Key == Key.Up ? Increment : -Increment);
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (IsKeyboardFocusWithin && !IsReadOnly)
            {
                Step(e.Delta > 0 ? Increment : -Increment);
                e.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }

        private void Step(decimal delta)
        {
            if (IsReadOnly)
            {
                return;
            }
            Value = (Value ?? 0m) + delta;
            SelectAll();
        }

        /// <summary>
        /// Keeps a value between Minimum and Maximum (null stays null).
        /// </summary>
        private object ClampValue(decimal? value)
        {
            if (!value.HasValue)
                return null;
            if (value.Value < Minimum)
                return Minimum;
            if (value.Value > Maximum)
                return Maximum;
            return value;
        }

        private void OnValueChanged(decimal? oldValue, decimal? newValue)
        {
            if (!_readingText)
            {
                ShowValue();
            }
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, ValueChangedEvent));
        }

        /// <summary>
        /// Reads the typed text into Value, accepting the currency symbol and group separators the
        /// FormatString may have added.
        /// </summary>
        private void ReadText()
        {
            if (_readingText)
            {
                return;
            }
            decimal parsed;
            decimal? value = null;
            string text = Text == null ? string.Empty : Text.Trim();
            if (text.Length > 0 && decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out parsed))
            {
                value = parsed;
            }
            if (value == Value)
            {
                return;
            }
            _readingText = true;
            try
            {
                Value = value;
            }
            finally
            {
                _readingText = false;
            }
        }

        /// <summary>
        /// Shows Value with FormatString (an empty box for null).
        /// </summary>
        private void ShowValue()
        {
            string text = Value.HasValue
                ? (string.IsNullOrEmpty(FormatString)
                    ? Value.Value.ToString(CultureInfo.CurrentCulture)
                    : Value.Value.ToString(FormatString, CultureInfo.CurrentCulture))
                : string.Empty;
            if (Text != text)
            {
                _readingText = true;
                try
                {
                    Text = text;
                }
                finally
                {
                    _readingText = false;
                }
            }
        }
    }
}
