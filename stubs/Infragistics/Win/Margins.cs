// Stand-in for the Infragistics WinForms controls (not the original library): Margins, the four
// distances a control or layout keeps from its edges.
namespace Infragistics.Win
{
    public partial class Margins
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        /// <summary>Designer code sets this to keep the margins in the generated code; it changes nothing else.</summary>
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Something that shows a keyed popup (a toolbars manager's popup menus) for a drop-down button.</summary>
    public partial interface IPopupItemProvider
    {
        /// <summary>Shows the popup with the given key at a screen point; false when there is none.</summary>
        bool ShowPopup(string popupItemKey, System.Windows.Forms.Control owner, System.Drawing.Point screenLocation);
    }
}
