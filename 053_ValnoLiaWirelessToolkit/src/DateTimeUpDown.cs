using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// A date/time up/down box: the typed text is read into Value (null while the box is empty or
    /// holds no date/time), the Up/Down keys step Value by Increment, and Value is shown with
    /// FormatString once the box loses focus.
    /// </summary>
    public class DateTimeUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(DateTime?), typeof(DateTimeUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((DateTimeUpDown)d).OnValueChanged((DateTime?)e.OldValue, (DateTime?)e.NewValue)));

        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register(
            "FormatString", typeof(string), typeof(DateTimeUpDown),
            new FrameworkPropertyMetadata("G", (d, e) => ((DateTimeUpDown)d).ShowValue()));

        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
            "Increment", typeof(TimeSpan), typeof(DateTimeUpDown), new FrameworkPropertyMetadata(TimeSpan.FromMinutes(1)));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>),
            typeof(DateTimeUpDown));

        /// <summary>Set while the text is being read into Value, so the text is not rewritten as the user types.</summary>
        private bool _readingText;

        public DateTimeUpDown()
        {
            TextChanged += (s, e) => ReadText();
            LostKeyboardFocus += (s, e) => ShowValue();
        }

        /// <summary>
        /// The date and time shown; null while the box is empty or holds no date/time.
        /// </summary>
        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The .NET date/time format Value is shown with (e.g. "t"); "G" by default.
        /// </summary>
        public string FormatString
        {
            get { return (string)GetValue(FormatStringProperty); }
            set { SetValue(FormatStringProperty, value); }
        }

        /// <summary>
        /// The step of the Up/Down keys; one minute by default.
        /// </summary>
        public TimeSpan Increment
        {
            get { return (TimeSpan)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }

        /// <summary>
        /// Raised when Value changes; OldValue and NewValue are the DateTime? values.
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
                if (!IsReadOnly)
                {
                    DateTime current = Value ?? DateTime.Today;
                    Value = e.Key == Key.Up ? current.Add(Increment) : current.Subtract(Increment);
                    SelectAll();
                }
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        private void OnValueChanged(DateTime? oldValue, DateTime? newValue)
        {
            if (!_readingText)
            {
                ShowValue();
            }
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(oldValue, newValue, ValueChangedEvent));
        }

        /// <summary>
        /// Reads the typed text into Value, first in FormatString, then in any form the current
        /// culture reads.
        /// </summary>
        private void ReadText()
        {
            if (_readingText)
            {
                return;
            }
            DateTime parsed;
            DateTime? value = null;
            string text = Text == null ? string.Empty : Text.Trim();
            if (text.Length > 0
                && (DateTime.TryParseExact(text, string.IsNullOrEmpty(FormatString) ? "G" : FormatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)
                    || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)))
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
                ? Value.Value.ToString(string.IsNullOrEmpty(FormatString) ? "G" : FormatString, CultureInfo.CurrentCulture)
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
