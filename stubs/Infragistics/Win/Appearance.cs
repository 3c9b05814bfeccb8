// Stand-in for the Infragistics WinForms controls (not the original library): Appearance, the set of
// colours, font, image and alignment a control or element is painted with.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public abstract partial class AppearanceBase : KeyedSubObjectBase
    {
        public abstract Color BackColor { get; set; }
        public abstract Color ForeColor { get; set; }
        public abstract object Image { get; set; }
    }

    /// <summary>Holds the visual settings; controls of the stand-in read them when they paint or apply.</summary>
    public partial class Appearance : AppearanceBase
    {
        private readonly FontData fontData = new FontData();

        public Appearance()
        {
        }

        public Appearance(string key)
        {
            Key = key;
        }

        public override Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public override Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Alpha BorderAlpha { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public short AlphaLevel { get; set; }
        public FontData FontData => fontData;
        public override object Image { get; set; }
        public Alpha ImageAlpha { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public Image ImageBackground { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Cursor Cursor { get; set; }
        public string StyleResourceName { get; set; }

        public string TextHAlignAsString
        {
            get => TextHAlign.ToString();
            set => TextHAlign = ParseEnum(value, HAlign.Default);
        }

        public string TextVAlignAsString
        {
            get => TextVAlign.ToString();
            set => TextVAlign = ParseEnum(value, VAlign.Default);
        }

        public string ImageHAlignAsString
        {
            get => ImageHAlign.ToString();
            set => ImageHAlign = ParseEnum(value, HAlign.Default);
        }

        public string ImageVAlignAsString
        {
            get => ImageVAlign.ToString();
            set => ImageVAlign = ParseEnum(value, VAlign.Default);
        }

        internal static T ParseEnum<T>(string value, T fallback) where T : struct
        {
            return Enum.TryParse(value, true, out T result) ? result : fallback;
        }

        /// <summary>Applies the colours and font this appearance sets to a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null)
                return;
            if (!BackColor.IsEmpty)
                control.BackColor = BackColor;
            if (!ForeColor.IsEmpty)
                control.ForeColor = ForeColor;
            Font font = fontData.CreateFont(control.Font);
            if (font != null)
                control.Font = font;
        }
    }

    /// <summary>The font settings of an appearance; unset parts come from the base font.</summary>
    public partial class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public DefaultableBoolean Strikeout { get; set; }

        public string BoldAsString
        {
            get => Bold.ToString();
            set => Bold = Appearance.ParseEnum(value, DefaultableBoolean.Default);
        }

        public string ItalicAsString
        {
            get => Italic.ToString();
            set => Italic = Appearance.ParseEnum(value, DefaultableBoolean.Default);
        }

        public string UnderlineAsString
        {
            get => Underline.ToString();
            set => Underline = Appearance.ParseEnum(value, DefaultableBoolean.Default);
        }

        public string StrikeoutAsString
        {
            get => Strikeout.ToString();
            set => Strikeout = Appearance.ParseEnum(value, DefaultableBoolean.Default);
        }

        /// <summary>The base font changed by what this FontData sets, or null when it sets nothing.</summary>
        internal Font CreateFont(Font baseFont)
        {
            if (string.IsNullOrEmpty(Name) && SizeInPoints <= 0 && Bold == DefaultableBoolean.Default &&
                Italic == DefaultableBoolean.Default && Underline == DefaultableBoolean.Default &&
                Strikeout == DefaultableBoolean.Default)
                return null;
            baseFont = baseFont ?? Control.DefaultFont;
            FontStyle style = baseFont.Style;
            style = Set(style, FontStyle.Bold, Bold);
            style = Set(style, FontStyle.Italic, Italic);
            style = Set(style, FontStyle.Underline, Underline);
            style = Set(style, FontStyle.Strikeout, Strikeout);
            string name = string.IsNullOrEmpty(Name) ? baseFont.FontFamily.Name : Name;
            float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
            return new Font(name, size, style, GraphicsUnit.Point);
        }

        private static FontStyle Set(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True)
                return style | flag;
            if (value == DefaultableBoolean.False)
                return style & ~flag;
            return style;
        }
    }

    /// <summary>The resolved values of an appearance, as a painter reads them.</summary>
    public partial struct AppearanceData
    {
        public Color BackColor;
        public Color BackColor2;
        public Color BackColorDisabled;
        public Color BackColorDisabled2;
        public Alpha BackColorAlpha;
        public short AlphaLevel;
        public GradientStyle BackGradientStyle;
        public GradientAlignment BackGradientAlignment;
        public BackHatchStyle BackHatchStyle;

        public Color GetBackColor(bool enabled)
        {
            return !enabled && !BackColorDisabled.IsEmpty ? BackColorDisabled : BackColor;
        }

        public Color GetBackColor2(bool enabled)
        {
            return !enabled && !BackColorDisabled2.IsEmpty ? BackColorDisabled2 : BackColor2;
        }

        public static HatchStyle ConvertToHatchStyle(BackHatchStyle style)
        {
            switch (style)
            {
                case BackHatchStyle.ForwardDiagonal:
                    return HatchStyle.ForwardDiagonal;
                default:
                    return HatchStyle.Horizontal;
            }
        }
    }

    /// <summary>Caches of drawing objects; only the pen kinds are named by the callers.</summary>
    public partial class DrawCache
    {
        public enum PenType { }
    }
}
