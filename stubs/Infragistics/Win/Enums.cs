// Stand-in for the Infragistics WinForms controls (not the original library): the enumerations of
// Infragistics.Win that the project's files name, with the values they use.
using System;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }

    public enum AlphaBlendMode { Optimized, Disabled }

    public enum GradientStyle
    {
        Default, None, Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal, Elliptical, Rectangular, Circular,
        HorizontalBump, VerticalBump, GlassAsBackColor2,
        GlassTop20, GlassTop37, GlassTop50, GlassBottom20, GlassBottom37, GlassBottom50,
        GlassLeft20, GlassLeft37, GlassLeft50, GlassRight20, GlassRight37, GlassRight50,
        GlassTop20Bright, GlassTop37Bright, GlassTop50Bright, GlassBottom20Bright, GlassBottom37Bright, GlassBottom50Bright,
        GlassLeft20Bright, GlassLeft37Bright, GlassLeft50Bright, GlassRight20Bright, GlassRight37Bright, GlassRight50Bright,
        HorizontalWithGlassTop50, HorizontalWithGlassBottom50, VerticalWithGlassLeft50, VerticalWithGlassRight50,
        GlassBottom
    }

    public enum GradientAlignment { Default, Element, Client, Container, Form, ToolbarBottom }

    public enum BackHatchStyle { Default, None, ForwardDiagonal }

    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }

    public enum ImageBackgroundOrigin { Element, Client, Container, Form }

    public enum ScaleImage { Default, Never, Always }

    public enum TextTrimming { Default, None, EllipsisCharacter, EllipsisPath }

    public enum TextPlacement { Default, AboveImage, BelowImage, BelowText, Center, RightOfImage, BeforeButtons }

    public enum UIElementBorderStyle
    {
        Default, None, Solid, Dashed, Dotted, Inset, InsetSoft, Raised, RaisedSoft, Etched, Bump, Rounded1, Rounded4, SolidRaised
    }

    public enum UIElementButtonStyle
    {
        Default, Button, Button3D, Button3DBlackBorder, Flat, FlatBorderless, Office2003Button, Office2003FormButton,
        Office2010Button, VisualStudio2005Button, WindowsVista, WindowsVistaButton, WindowsXP, WindowsXPCommandButton
    }

    public enum ButtonDisplayStyle { Always, Never }

    public enum EmbeddableElementDisplayStyle { Default, Standard, Flat, Office2000, Office2007 }

    public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand }

    public enum DropDownStyle { Default, DropDown, DropDownList }

    public enum DropDownListAlignment { Default, Left }

    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

    public enum EditCheckStyle { Default, CheckBox }

    [Flags]
    public enum SpecialKeys { None = 0, Alt = 1, Ctrl = 2, Shift = 4, AltCtrl = 3, AltShift = 5, ShiftCtrl = 6, CtrlShift = 6, All = 7 }

    public enum ToolTipImage { Default, None, Info, Error }

    public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007 }

    public enum ToolTipBorderStyle { Default, Solid, FixedSingle }

    public enum ValueListDisplayStyle
    {
        Default, DisplayText, DataValue, Picture, DisplayTextAndPicture, DataValueAndPicture, DisplayTextOnly,
        DisplayTextAndPictureTextOnly
    }

    public enum ValueListSortStyle { None, Ascending, Descending }

    public enum ColorRenderMode { }

    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 1,
        BeforeDrawImageAndText = 2,
        BeforeDrawImage = 4,
        AfterDrawImage = 8,
        AfterDrawElement = 16,
        AfterDrawElementInSequence = 32
    }
}
