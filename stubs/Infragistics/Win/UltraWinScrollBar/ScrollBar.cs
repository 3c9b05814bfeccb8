// Stand-in for the Infragistics WinForms controls (not the original library): the scroll bar look
// settings of Infragistics.Win.UltraWinScrollBar that panels and grids keep.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Office2007, Office2010, VisualStudio2005 }

    /// <summary>How a control's scroll bars look; the WinForms scroll bars underneath keep their own look.</summary>
    public partial class ScrollBarLook
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public Appearance ThumbAppearance { get; set; } = new Appearance();
        public Appearance TrackAppearance { get; set; } = new Appearance();
        public int MinimumThumbHeight { get; set; }
        public DefaultableBoolean ShowMinMaxButtons { get; set; }
        public ScrollBarViewStyle ViewStyle { get; set; }
    }
}
