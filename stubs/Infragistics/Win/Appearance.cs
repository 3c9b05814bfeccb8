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
        public abstract FontData FontData { get; }
    }

    /// <summary>Holds the visual settings; controls of the stand-in read them when they paint or apply.</summary>
    public partial class Appearance : AppearanceBase
    {
        private readonly FontData fontData;
        private bool appliedBackColor, appliedForeColor;

        public Appearance()
        {
            fontData = new FontData(this);
        }

        public Appearance(string key) : this()
        {
            Key = key;
        }

        private Color _backColor;
        public override Color BackColor { get => _backColor; set => Set(ref _backColor, value); }
        private Color _backColor2;
        public Color BackColor2 { get => _backColor2; set => Set(ref _backColor2, value); }
        private Color _backColorDisabled;
        public Color BackColorDisabled { get => _backColorDisabled; set => Set(ref _backColorDisabled, value); }
        private Color _backColorDisabled2;
        public Color BackColorDisabled2 { get => _backColorDisabled2; set => Set(ref _backColorDisabled2, value); }
        private Color _foreColor;
        public override Color ForeColor { get => _foreColor; set => Set(ref _foreColor, value); }
        private Color _foreColorDisabled;
        public Color ForeColorDisabled { get => _foreColorDisabled; set => Set(ref _foreColorDisabled, value); }
        private Color _borderColor;
        public Color BorderColor { get => _borderColor; set => Set(ref _borderColor, value); }
        private Color _borderColor2;
        public Color BorderColor2 { get => _borderColor2; set => Set(ref _borderColor2, value); }
        private Color _borderColor3DBase;
        public Color BorderColor3DBase { get => _borderColor3DBase; set => Set(ref _borderColor3DBase, value); }
        private Alpha _borderAlpha;
        public Alpha BorderAlpha { get => _borderAlpha; set => Set(ref _borderAlpha, value); }
        private GradientStyle _backGradientStyle;
        public GradientStyle BackGradientStyle { get => _backGradientStyle; set => Set(ref _backGradientStyle, value); }
        private GradientAlignment _backGradientAlignment;
        public GradientAlignment BackGradientAlignment { get => _backGradientAlignment; set => Set(ref _backGradientAlignment, value); }
        private BackHatchStyle _backHatchStyle;
        public BackHatchStyle BackHatchStyle { get => _backHatchStyle; set => Set(ref _backHatchStyle, value); }
        private short _alphaLevel;
        public short AlphaLevel { get => _alphaLevel; set => Set(ref _alphaLevel, value); }
        public override FontData FontData => fontData;
        private object _image;
        public override object Image { get => _image; set => Set(ref _image, value); }
        private Alpha _themedElementAlpha;
        public Alpha ThemedElementAlpha { get => _themedElementAlpha; set => Set(ref _themedElementAlpha, value); }
        private Alpha _imageAlpha;
        public Alpha ImageAlpha { get => _imageAlpha; set => Set(ref _imageAlpha, value); }
        private HAlign _imageHAlign;
        public HAlign ImageHAlign { get => _imageHAlign; set => Set(ref _imageHAlign, value); }
        private VAlign _imageVAlign;
        public VAlign ImageVAlign { get => _imageVAlign; set => Set(ref _imageVAlign, value); }
        private Image _imageBackground;
        public Image ImageBackground { get => _imageBackground; set => Set(ref _imageBackground, value); }
        private Alpha _imageBackgroundAlpha;
        public Alpha ImageBackgroundAlpha { get => _imageBackgroundAlpha; set => Set(ref _imageBackgroundAlpha, value); }
        private ImageBackgroundStyle _imageBackgroundStyle;
        public ImageBackgroundStyle ImageBackgroundStyle { get => _imageBackgroundStyle; set => Set(ref _imageBackgroundStyle, value); }
        private HAlign _textHAlign;
        public HAlign TextHAlign { get => _textHAlign; set => Set(ref _textHAlign, value); }
        private VAlign _textVAlign;
        public VAlign TextVAlign { get => _textVAlign; set => Set(ref _textVAlign, value); }
        private TextTrimming _textTrimming;
        public TextTrimming TextTrimming { get => _textTrimming; set => Set(ref _textTrimming, value); }
        private Cursor _cursor;
        public Cursor Cursor { get => _cursor; set => Set(ref _cursor, value); }
        private string _styleResourceName;
        public string StyleResourceName { get => _styleResourceName; set => Set(ref _styleResourceName, value); }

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

        public void ResetForeColor()
        {
            ForeColor = Color.Empty;
        }

        /// <summary>Raised when a property changes, so the control that shows it can repaint.</summary>
        internal event EventHandler Changed;

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void OnFontChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal static T ParseEnum<T>(string value, T fallback) where T : struct
        {
            return Enum.TryParse(value, true, out T result) ? result : fallback;
        }

        /// <summary>The alignment TextHAlign and TextVAlign set, or the fallback for what they leave default.</summary>
        internal ContentAlignment GetTextAlign(ContentAlignment fallback)
        {
            return Align(TextHAlign, TextVAlign, fallback);
        }

        internal ContentAlignment GetImageAlign(ContentAlignment fallback)
        {
            return Align(ImageHAlign, ImageVAlign, fallback);
        }

        private static ContentAlignment Align(HAlign h, VAlign v, ContentAlignment fallback)
        {
            int col = h == HAlign.Left ? 0 : h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : ColumnOf(fallback);
            int row = v == VAlign.Top ? 0 : v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : RowOf(fallback);
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        private static int ColumnOf(ContentAlignment a)
        {
            int bit = (int)a;
            return (bit & 0x111) != 0 ? 0 : (bit & 0x222) != 0 ? 1 : 2;
        }

        private static int RowOf(ContentAlignment a)
        {
            int bit = (int)a;
            return bit < 0x10 ? 0 : bit < 0x100 ? 1 : 2;
        }

        /// <summary>The image Image names: an Image, or an index/key into the given image list.</summary>
        internal Image GetImage(ImageList imageList)
        {
            if (Image is Image image)
                return image;
            if (imageList != null && Image is int index && index >= 0 && index < imageList.Images.Count)
                return imageList.Images[index];
            if (imageList != null && Image is string key && imageList.Images.ContainsKey(key))
                return imageList.Images[key];
            return null;
        }

        /// <summary>Applies the colours and font this appearance sets to a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null)
                return;
            // A colour this appearance set earlier and has since reset goes back to the control's default.
            if (!BackColor.IsEmpty)
            {
                // A control that can't take a transparent back colour keeps its own.
                try { control.BackColor = BackColor; } catch (ArgumentException) { }
            }
            else if (appliedBackColor)
                control.ResetBackColor();
            if (!ForeColor.IsEmpty)
                control.ForeColor = ForeColor;
            else if (appliedForeColor)
            {
                control.ResetForeColor();
                // Mono's text box goes on drawing its text in the reset colour until one is set.
                if (control is TextBoxBase)
                    control.ForeColor = control.ForeColor;
            }
            appliedBackColor = !BackColor.IsEmpty;
            appliedForeColor = !ForeColor.IsEmpty;
            Font font = fontData.CreateFont(control.Font);
            if (font != null)
                control.Font = font;
        }
    }

    /// <summary>The font settings of an appearance; unset parts come from the base font.</summary>
    public partial class FontData
    {
        private readonly Appearance owner;

        internal FontData(Appearance owner)
        {
            this.owner = owner;
        }

        private string _name;
        public string Name { get => _name; set { _name = value; owner?.OnFontChanged(); } }
        private float _sizeInPoints;
        public float SizeInPoints { get => _sizeInPoints; set { _sizeInPoints = value; owner?.OnFontChanged(); } }
        private DefaultableBoolean _bold;
        public DefaultableBoolean Bold { get => _bold; set { _bold = value; owner?.OnFontChanged(); } }
        private DefaultableBoolean _italic;
        public DefaultableBoolean Italic { get => _italic; set { _italic = value; owner?.OnFontChanged(); } }
        private DefaultableBoolean _underline;
        public DefaultableBoolean Underline { get => _underline; set { _underline = value; owner?.OnFontChanged(); } }
        private DefaultableBoolean _strikeout;
        internal DefaultableBoolean Strikeout { get => _strikeout; set { _strikeout = value; owner?.OnFontChanged(); } }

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
