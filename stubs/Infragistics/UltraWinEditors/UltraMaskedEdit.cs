// Stand-in for the Infragistics WinForms controls (not the original library): UltraMaskedEdit, a
// WinForms MaskedTextBox that takes an Infragistics input mask (translated to a MaskedTextBox mask),
// with data / display modes, an object Value typed by EditAs, and editor buttons.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public partial class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        private readonly AppearanceHolder appearance;
        private readonly AppearanceHolder promptCharacterAppearance;
        private EditorButtonHost buttons;
        private string inputMask = string.Empty;
        private MaskMode dataMode = MaskMode.Raw;

        public UltraMaskedEdit()
        {
            appearance = new AppearanceHolder(() => EditorLook.Apply(this, appearance.Value));
            promptCharacterAppearance = new AppearanceHolder(null);
            ApplyModes();
        }

        /// <summary>The Infragistics mask: # n 9 digits, a A &amp; C characters, {currency:5.2} / {double:9.2} numbers, {LOC} prefix.</summary>
        public string InputMask
        {
            get => inputMask;
            set
            {
                inputMask = value ?? string.Empty;
                Mask = TranslateMask(inputMask);
            }
        }

        /// <summary>What Value and Text hold: raw characters, with literals, with prompts, or both.</summary>
        public MaskMode DataMode
        {
            get => dataMode;
            set { dataMode = value; ApplyModes(); }
        }

        public EditAsType EditAs { get; set; }

        /// <summary>The text; null clears it (Mono's masked text box throws on null).</summary>
        public override string Text
        {
            get => base.Text;
            set => base.Text = value ?? string.Empty;
        }

        /// <summary>The text as a value of the EditAs type; DBNull when nothing was typed.</summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                string raw = GetText(MaskMode.Raw).Trim();
                if (raw.Length == 0)
                    return DBNull.Value;
                string text = GetText(dataMode);
                switch (EditAs)
                {
                    case EditAsType.Integer:
                    case EditAsType.NonNegativeInt32:
                        return long.TryParse(raw, NumberStyles.Integer, CultureInfo.CurrentCulture, out long whole)
                            ? (object)(int)Math.Max(int.MinValue, Math.Min(int.MaxValue, whole)) : null;
                    case EditAsType.Numeric:
                    case EditAsType.Currency:
                        return decimal.TryParse(GetText(MaskMode.IncludeLiterals).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal number)
                            || decimal.TryParse(raw, NumberStyles.Any, CultureInfo.CurrentCulture, out number)
                            ? (object)number : null;
                    default:
                        return text;
                }
            }
            set
            {
                if (value == null || value is DBNull)
                    Text = string.Empty;
                else if (value is IFormattable formattable && !string.IsNullOrEmpty(FormatString))
                    Text = formattable.ToString(FormatString, CultureInfo.CurrentCulture);
                else
                    Text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>The text in the given mode.</summary>
        public string GetText(MaskMode maskMode)
        {
            MaskFormat saved = TextMaskFormat;
            try
            {
                TextMaskFormat = ToFormat(maskMode);
                return Text;
            }
            finally
            {
                TextMaskFormat = saved;
            }
        }

        /// <summary>Restores the default prompt character.</summary>
        public void ResetPromptChar()
        {
            PromptChar = '_';
        }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        public string NullText { get; set; }

        public string FormatString { get; set; }

        public char PadChar { get; set; } = ' ';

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

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        public Appearance PromptCharacterAppearance
        {
            get => promptCharacterAppearance.Value;
            set => promptCharacterAppearance.Value = value;
        }

        private EditorButtonHost Buttons
        {
            get
            {
                if (buttons == null)
                {
                    buttons = new EditorButtonHost(this);
                    buttons.ButtonClick += (s, e) => EditorButtonClick?.Invoke(this, e);
                }
                return buttons;
            }
        }

        public EditorButtonsCollection ButtonsLeft => Buttons.ButtonsLeft;

        public event EventHandler ValueChanged;
        public event EditorButtonEventHandler EditorButtonClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ApplyModes()
        {
            TextMaskFormat = ToFormat(dataMode);
        }

        private static MaskFormat ToFormat(MaskMode mode)
        {
            switch (mode)
            {
                case MaskMode.IncludeLiterals: return MaskFormat.IncludeLiterals;
                case MaskMode.IncludeBoth: return MaskFormat.IncludePromptAndLiterals;
                default: return MaskFormat.ExcludePromptAndLiterals;
            }
        }

        /// <summary>Turns an Infragistics input mask into a MaskedTextBox mask.</summary>
        internal static string TranslateMask(string mask)
        {
            if (string.IsNullOrEmpty(mask))
                return string.Empty;
            mask = mask.Replace("{LOC}", string.Empty);
            var result = new StringBuilder();
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                if (c == '{')
                {
                    int end = mask.IndexOf('}', i);
                    if (end > i)
                    {
                        result.Append(NumberMask(mask.Substring(i + 1, end - i - 1)));
                        i = end;
                        continue;
                    }
                }
                switch (c)
                {
                    case '\\':
                        if (i + 1 < mask.Length)
                            result.Append('\\').Append(mask[++i]);
                        break;
                    case 'n':
                    case '9':
                        result.Append('9');
                        break;
                    case '#':
                    case 'a':
                    case 'A':
                    case '&':
                    case 'C':
                    case '?':
                    case '>':
                    case '<':
                    case '.':
                    case ',':
                    case ':':
                    case '/':
                    case '$':
                        result.Append(c);
                        break;
                    case '0':
                    case 'L':
                    case '|':
                        result.Append('\\').Append(c);
                        break;
                    default:
                        result.Append(c);
                        break;
                }
            }
            return result.ToString();
        }

        /// <summary>currency:5.2 / double:-9.2 / number: as many digit places before and after the point.</summary>
        private static string NumberMask(string spec)
        {
            int colon = spec.IndexOf(':');
            string kind = colon < 0 ? spec : spec.Substring(0, colon);
            string size = colon < 0 ? string.Empty : spec.Substring(colon + 1);
            bool negative = size.StartsWith("-", StringComparison.Ordinal);
            string[] parts = size.TrimStart('-', '+').Split('.');
            int.TryParse(parts[0], out int whole);
            int places = 0;
            if (parts.Length > 1)
                int.TryParse(parts[1], out places);
            var result = new StringBuilder();
            if (kind.Equals("currency", StringComparison.OrdinalIgnoreCase))
                result.Append('$');
            if (negative)
                result.Append('#');
            result.Append('9', Math.Max(1, whole));
            if (places > 0)
                result.Append('.').Append('9', places);
            return result.ToString();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (string.IsNullOrEmpty(Mask))
                EditorLook.PaintNullText(this, NullText, ref m);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum MaskMode { Raw, IncludeLiterals, IncludeBoth }

    /// <summary>What Tab does in a masked editor: leave the control (the default) or move between its sections.</summary>
    public enum MaskedEditTabNavigation { NextControl, PrevNext }

    public enum EditAsType { UseFormatMode, String, Integer, NonNegativeInt32, Numeric, Currency, Text, AnyEditorDisplayText }

    public partial class MaskValidationErrorEventArgs : EventArgs
    {
        public bool RetainFocus { get; set; } = true;
    }

    public partial class MaskChangedEventArgs : EventArgs
    {
    }
}
