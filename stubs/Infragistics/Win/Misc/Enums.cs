// Stand-in for the Infragistics WinForms controls (not the original library): the group box settings
// of Infragistics.Win.Misc, with the values the project's files use.
namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle
    {
        Default, None, Etched, HeaderSolid, Office3Bold, Rectangular3D, RoundedCorners, RoundedFlatCorners,
        RoundedRaised, RoundedSoftColor, RoundedSoftLight
    }

    public enum GroupBoxCaptionAlignment { Default, Center }

    public enum GroupBoxExpansionIndicator { Default, None, Near }

    public enum GroupBoxHeaderClickAction { Default, None, ToggleExpansion, ToggleExpansionState, ExpandCollapse }

    /// <summary>Where the header is; values cast from numbers in designer code keep their numbers.</summary>
    public enum GroupBoxHeaderPosition { Default = 0, RightBottom = 10 }

    public enum GroupBoxVerticalTextOrientation { Default, Rotated270Degrees }

    public enum GroupBoxViewStyle { Default, Office2003, Windows7 }
}
