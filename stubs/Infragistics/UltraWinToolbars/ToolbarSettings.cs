// Stand-in for the Infragistics WinForms controls (not the original library): the settings of a
// toolbar (UltraToolbar.Settings) and the defaults of every toolbar and menu of a manager
// (ToolbarSettings, MenuSettings), and the appearances of a tool.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ToolbarSettings
    {
        private Appearance appearance;
        private Appearance hotTrackAppearance;
        private Appearance toolAppearance;

        public ToolDisplayStyle ToolDisplayStyle { get; set; }

        public TextPlacement CaptionPlacement { get; set; }

        public DefaultableBoolean AllowCustomize { get; set; }

        public DefaultableBoolean FillEntireRow { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public DefaultableBoolean AllowHiding { get; set; }

        public UIElementBorderStyle BorderStyleDocked { get; set; }

        public GrabHandleStyle GrabHandleStyle { get; set; }

        public int PaddingTop { get; set; }

        public int PaddingBottom { get; set; }

        public int PaddingLeft { get; set; }

        public int PaddingRight { get; set; }

        public int ToolSpacing { get; set; }

        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set => appearance = value;
        }

        public Appearance HotTrackAppearance
        {
            get => hotTrackAppearance ?? (hotTrackAppearance = new Appearance());
            set => hotTrackAppearance = value;
        }

        public Appearance ToolAppearance
        {
            get => toolAppearance ?? (toolAppearance = new Appearance());
            set => toolAppearance = value;
        }

        internal Appearance AppearanceOrNull => appearance;

        internal Appearance ToolAppearanceOrNull => toolAppearance;
    }

    public partial class MenuSettings
    {
        private Appearance toolAppearance;

        public ToolDisplayStyle ToolDisplayStyle { get; set; }

        public Appearance ToolAppearance
        {
            get => toolAppearance ?? (toolAppearance = new Appearance());
            set => toolAppearance = value;
        }

        internal Appearance ToolAppearanceOrNull => toolAppearance;
    }

    /// <summary>The appearances of a tool (its normal, hot-tracked and active looks).</summary>
    public partial class ToolAppearances
    {
        private readonly ToolBase tool;
        private Appearance appearance;
        private Appearance hotTrackAppearance;
        private Appearance activeAppearance;

        internal ToolAppearances(ToolBase tool)
        {
            this.tool = tool;
        }

        public Appearance Appearance
        {
            get => appearance ?? (appearance = new Appearance());
            set { appearance = value; tool?.NotifyChanged(); }
        }

        public Appearance HotTrackAppearance
        {
            get => hotTrackAppearance ?? (hotTrackAppearance = new Appearance());
            set => hotTrackAppearance = value;
        }

        public Appearance ActiveAppearance
        {
            get => activeAppearance ?? (activeAppearance = new Appearance());
            set => activeAppearance = value;
        }

        internal Appearance AppearanceOrNull => appearance;

        /// <summary>The image an appearance names, when it is an Image (an index needs the manager's image list).</summary>
        internal static Image ImageOf(Appearance appearance, ImageList images = null)
        {
            switch (appearance?.Image)
            {
                case Image image:
                    return image;
                case int index when images != null && index >= 0 && index < images.Images.Count:
                    return images.Images[index];
                default:
                    return null;
            }
        }

        /// <summary>Applies colours and font of the appearances, later ones over earlier ones.</summary>
        internal static void ApplyTo(ToolStripItem item, params Appearance[] appearances)
        {
            foreach (var a in appearances)
            {
                if (a == null)
                    continue;
                if (!a.ForeColor.IsEmpty)
                    item.ForeColor = a.ForeColor;
                if (!a.BackColor.IsEmpty)
                    item.BackColor = a.BackColor;
                var font = FontOf(a, item.Font);
                if (font != null)
                    item.Font = font;
            }
        }

        /// <summary>Applies colours, font and background image of the appearances to a strip.</summary>
        internal static void ApplyTo(Control control, params Appearance[] appearances)
        {
            foreach (var a in appearances)
            {
                if (a == null)
                    continue;
                if (!a.ForeColor.IsEmpty)
                    control.ForeColor = a.ForeColor;
                if (!a.BackColor.IsEmpty)
                    control.BackColor = a.BackColor;
                if (a.ImageBackground != null)
                    control.BackgroundImage = a.ImageBackground;
                var font = FontOf(a, control.Font);
                if (font != null)
                    control.Font = font;
            }
        }

        /// <summary>The font the appearance's FontData makes from a base font; null when it sets none.</summary>
        internal static Font FontOf(Appearance a, Font baseFont) => a.FontData.CreateFont(baseFont);
    }
}
