// Stand-in for the Infragistics WinForms controls (not the original library): UltraNumericEditor and
// UltraCurrencyEditor, WinForms NumericUpDown controls with an object Value that may be null, limits,
// and decimal places / thousands separators read from the input mask.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraNumericEditorBase : NumericUpDown, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private EditorButtonHost buttons;
        private object minValue;
        private object maxValue;
        private string maskInput = string.Empty;
        private bool isNull;
        private bool nullable;
        private bool settingValue;
        private bool editing;

        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        public UltraNumericEditorBase()
        {
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            base.Minimum = decimal.MinValue;
            base.Maximum = decimal.MaxValue;
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Element is Binding binding && binding.DataSource is INotifyPropertyChanged source)
                {
                    source.PropertyChanged -= Source_PropertyChanged;
                    source.PropertyChanged += Source_PropertyChanged;
                }
            };
        }

        /// <summary>
        /// Mono's binding reads its source again on a "{Property}Changed" event alone; .NET's reads every binding of
        /// a source on its PropertyChanged, so the editor follows a total its document recomputes (a count's line total).
        /// </summary>
        private void Source_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (IsDisposed)
                ((INotifyPropertyChanged)sender).PropertyChanged -= Source_PropertyChanged;
            else
                foreach (Binding binding in DataBindings)
                    if (binding.DataSource == sender)
                        binding.ReadValue();
        }

        private EditorButtonHost Buttons
        {
            get
            {
                if (buttons == null)
                {
                    buttons = new EditorButtonHost(this);
                    buttons.ButtonClick += (s, e) => EditorButtonClick?.Invoke(this, e);
                    buttons.Spin += (s, e) => EditorSpinButtonClick?.Invoke(this, e);
                }
                return buttons;
            }
        }

        public EditorButtonsCollection ButtonsRight => Buttons.ButtonsRight;

        public EditorButtonsCollection ButtonsLeft => Buttons.ButtonsLeft;

        /// <summary>The value as an object: null when the editor is empty, else a number of the editor's type.</summary>
        internal object ValueCore
        {
            get => isNull ? null : ConvertOut(base.Value);
            set
            {
                settingValue = true;
                try
                {
                    if (value == null || value is DBNull || (value is string s && s.Trim().Length == 0))
                    {
                        bool changed = !isNull;
                        isNull = true;
                        UpdateEditText();
                        if (changed)
                            OnValueChanged(EventArgs.Empty);
                        return;
                    }
                    decimal number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    number = Math.Max(base.Minimum, Math.Min(base.Maximum, number));
                    bool wasNull = isNull;
                    isNull = false;
                    if (base.Value != number)
                        base.Value = number;
                    else if (wasNull)
                        OnValueChanged(EventArgs.Empty);
                    UpdateEditText();
                }
                finally
                {
                    settingValue = false;
                }
            }
        }

        internal virtual object ConvertOut(decimal value)
        {
            return value;
        }

        /// <summary>The smallest value; null leaves it open.</summary>
        public object MinValue
        {
            get => minValue;
            set { minValue = value; ApplyLimits(); }
        }

        /// <summary>The largest value; null leaves it open.</summary>
        public object MaxValue
        {
            get => maxValue;
            set { maxValue = value; ApplyLimits(); }
        }

        /// <summary>The input mask ("nnnnnn.nn", "-nnn,nnn.nn", "{currency:9.2}" ...): its decimals, sign and grouping are applied.</summary>
        public string MaskInput
        {
            get => maskInput;
            set
            {
                maskInput = value ?? string.Empty;
                ApplyMask();
            }
        }

        private string formatString;

        /// <summary>A .NET number format ("C2", "P", "$#####0.00" ...) the value is shown with while not being edited.</summary>
        public string FormatString
        {
            get => formatString;
            set { formatString = value; UpdateEditText(); }
        }

        public bool Nullable
        {
            get => nullable;
            set { nullable = value; }
        }

        public string NullText { get; set; }

        public char PromptChar { get; set; } = '_';

        public object SpinIncrement
        {
            get => Increment;
            set => Increment = value == null ? 1m : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public MaskMode MaskDisplayMode { get; set; }

        public MaskedEditTabNavigation TabNavigation { get; set; }

        private UIElementBorderStyle borderStyle;

        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = EditorLook.ToBorderStyle(value);
            }
        }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        protected override void OnValidating(CancelEventArgs e)
        {
            var args = new BeforeExitEditModeEventArgs(false, false);
            BeforeExitEditMode?.Invoke(this, args);
            e.Cancel |= args.Cancel;
            base.OnValidating(e);
        }

        public event EditorButtonEventHandler EditorButtonClick;
        public event SpinButtonClickEventHandler EditorSpinButtonClick;
        public event ValidationErrorEventHandler ValidationError;

        /// <summary>Selects all of the text.</summary>
        public void SelectAll()
        {
            Select(0, Text.Length);
        }

        private void ApplyLimits()
        {
            decimal maskMax = MaskMaximum();
            bool signed = maskInput.Length == 0 || maskInput.IndexOf('-') >= 0;
            decimal min = ToLimit(minValue, signed ? (maskMax == decimal.MaxValue ? decimal.MinValue : -maskMax) : 0m);
            decimal max = ToLimit(maxValue, maskMax);
            if (min > max)
                min = max;
            base.Minimum = min;
            base.Maximum = max;
        }

        private static decimal ToLimit(object limit, decimal fallback)
        {
            if (limit == null || limit is DBNull)
                return fallback;
            try
            {
                return Convert.ToDecimal(limit, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                return fallback;
            }
        }

        /// <summary>The largest number the mask's digits can hold.</summary>
        private decimal MaskMaximum()
        {
            int digits = IntegerDigits();
            if (digits <= 0 || digits > 20)
                return decimal.MaxValue;
            decimal max = 1;
            for (int i = 0; i < digits; i++)
                max *= 10;
            return max - 1 + (DecimalPlaces > 0 ? 1 - (decimal)Math.Pow(10, -DecimalPlaces) : 0);
        }

        private int IntegerDigits()
        {
            string mask = maskInput;
            if (mask.StartsWith("{", StringComparison.Ordinal))
            {
                // {currency:9.2} / {double:-9.2}
                int colon = mask.IndexOf(':');
                int end = mask.IndexOf('}');
                if (colon < 0 || end < colon)
                    return 0;
                string spec = mask.Substring(colon + 1, end - colon - 1).TrimStart('-', '+');
                int.TryParse(spec.Split('.')[0], out int n);
                return n;
            }
            int count = 0;
            foreach (char c in mask)
            {
                if (c == '.')
                    break;
                if (c == 'n' || c == '#' || c == '9')
                    count++;
            }
            return count;
        }

        private void ApplyMask()
        {
            string mask = maskInput;
            int places = 0;
            if (mask.StartsWith("{", StringComparison.Ordinal))
            {
                int colon = mask.IndexOf(':');
                int end = mask.IndexOf('}');
                if (colon >= 0 && end > colon)
                {
                    string[] parts = mask.Substring(colon + 1, end - colon - 1).Split('.');
                    if (parts.Length > 1)
                        int.TryParse(parts[1], out places);
                }
            }
            else
            {
                int dot = mask.IndexOf('.');
                if (dot >= 0)
                {
                    for (int i = dot + 1; i < mask.Length; i++)
                    {
                        char c = mask[i];
                        if (c == 'n' || c == '#' || c == '9' || c == '*')
                            places++;
                        else if (c != '\\')
                            break;
                    }
                }
            }
            if (places == 0 && DefaultDecimalPlaces > 0 && mask.Length == 0)
                places = DefaultDecimalPlaces;
            DecimalPlaces = Math.Min(places, 28);
            ThousandsSeparator = mask.IndexOf(',') >= 0;
            ApplyLimits();
        }

        /// <summary>The decimal places used when no mask says otherwise.</summary>
        internal virtual int DefaultDecimalPlaces => 0;

        protected override void UpdateEditText()
        {
            ShowValue();
            // Text set to the text it holds raises no TextChanged, which alone clears ChangingText: the first key
            // typed then was taken for the editor's own change, not the user's, and lost (a count typed as "1").
            ChangingText = false;
        }

        private void ShowValue()
        {
            if (isNull)
            {
                ChangingText = true;
                Text = string.Empty;
                return;
            }
            if (!editing && !string.IsNullOrEmpty(FormatString))
            {
                string shown;
                try
                {
                    shown = ConvertOut(base.Value) is IFormattable value ? value.ToString(FormatString, CultureInfo.CurrentCulture) : null;
                }
                catch (FormatException)
                {
                    shown = null;
                }
                if (shown != null)
                {
                    ChangingText = true;
                    Text = shown;
                    return;
                }
            }
            base.UpdateEditText();
        }

        /// <summary>While the user edits, the plain number shows; FormatString applies otherwise. The text is set before
        /// Enter is raised, so a selection its handlers make stays (a typed count replaces the one selected).</summary>
        protected override void OnEnter(EventArgs e)
        {
            editing = true;
            UpdateEditText();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (UserEdit)
                ValidateEditText();
            editing = false;
            base.OnLeave(e);
            UpdateEditText();
        }

        protected override void ValidateEditText()
        {
            string text = Text?.Trim() ?? string.Empty;
            if (text.Length == 0)
            {
                if (nullable && !isNull)
                {
                    isNull = true;
                    OnValueChanged(EventArgs.Empty);
                }
                UpdateEditText();
                return;
            }
            if (!decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out decimal number)
                || number < base.Minimum || number > base.Maximum)
            {
                var e = new ValidationErrorEventArgs();
                ValidationError?.Invoke(this, e);
                if (e.Beep)
                    System.Media.SystemSounds.Beep.Play();
                UpdateEditText();
                if (e.RetainFocus)
                    Focus();
                return;
            }
            bool wasNull = isNull;
            isNull = false;
            base.ValidateEditText();
            if (wasNull && !settingValue)
                OnValueChanged(EventArgs.Empty);
        }

    }

    /// <summary>Edits an integer or a double (NumericType).</summary>
    public partial class UltraNumericEditor : UltraNumericEditorBase
    {
        private NumericType numericType = NumericType.Integer;

        public NumericType NumericType
        {
            get => numericType;
            set
            {
                numericType = value;
                MaskInput = MaskInput;
            }
        }

        [Bindable(true)]
        public new object Value
        {
            get => ValueCore;
            set => ValueCore = value;
        }

        internal override int DefaultDecimalPlaces => numericType == NumericType.Integer ? 0 : 2;

        internal override object ConvertOut(decimal value)
        {
            switch (numericType)
            {
                case NumericType.Double: return (double)value;
                case NumericType.Currency: return value;
                default: return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(value)));
            }
        }
    }

    /// <summary>Edits an amount of money (two decimals unless the mask says otherwise).</summary>
    public partial class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor()
        {
            MaskInput = string.Empty;
        }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        /// <summary>The amount; 0 when the editor is empty.</summary>
        [Bindable(true)]
        public new decimal Value
        {
            get => ValueCore is decimal d ? d : 0m;
            set => ValueCore = value;
        }

        /// <summary>The amount, or null when the editor is empty.</summary>
        public object ValueObject
        {
            get => ValueCore;
            set => ValueCore = value;
        }

        /// <summary>Raised with ValueChanged: Mono's binding writes a bound ValueObject back on this event alone.</summary>
        public event EventHandler ValueObjectChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            ValueObjectChanged?.Invoke(this, e);
        }

        internal override int DefaultDecimalPlaces => 2;
    }

    /// <summary>The kind of number an UltraNumericEditor edits.</summary>
    public enum NumericType { Integer, Double, Currency }

    public partial class ValidationErrorEventArgs : EventArgs
    {
        public bool RetainFocus { get; set; } = true;

        public bool Beep { get; set; } = true;
    }
}
