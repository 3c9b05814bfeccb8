// Stand-in for the Infragistics WinForms controls (not the original library): UltraFormattedLinkLabel,
// a label whose Value is formatted text (a small HTML subset: <b>, <i>, <u>, <br/>); shown by a
// WinForms Label with the tags turned into plain text and line breaks.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public partial class UltraFormattedLinkLabel : Label
    {
        private readonly AppearanceHolder appearance;
        private object value;

        public UltraFormattedLinkLabel()
        {
            appearance = new AppearanceHolder(ApplyAppearance);
        }

        public Appearance Appearance
        {
            get => appearance.Value;
            set => appearance.Value = value;
        }

        /// <summary>The formatted text.</summary>
        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                Text = ToPlainText(value?.ToString());
            }
        }

        /// <summary>Sizes the label to fit its text.</summary>
        public void CalcIdealSize()
        {
            Size = GetPreferredSize(new Size(MaximumSize.Width, 0));
        }

        internal static string ToPlainText(string formatted)
        {
            if (string.IsNullOrEmpty(formatted))
                return string.Empty;
            string text = Regex.Replace(formatted, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(text);
        }

        private void ApplyAppearance()
        {
            Appearance a = appearance.Value;
            a.ApplyTo(this);
            TextAlign = a.GetTextAlign(TextAlign);
        }
    }
}
