// Stand-in for the Infragistics WinForms controls (not the original library): the enums of
// Infragistics.Win.UltraWinToolbars, with the values the project's files name.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }

    public enum ToolDisplayStyle
    {
        DefaultForToolType,
        ImageAndText,
        ImageOnly,
        ImageOnlyOnToolbars,
        TextOnlyAlways,
        TextOnlyInMenus
    }

    public enum ToolbarStyle
    {
        Office2000,
        OfficeXP,
        Office2003,
        ToolbarsManager
    }

    public enum GrabHandleStyle
    {
        None,
        Hidden
    }

    public enum VerticalDisplayStyle
    {
        IconAndText,
        Hide
    }

    public enum StateButtonMenuDisplayStyle
    {
        DisplayToolImage
    }
}
