/*
 * Named anchor positions for a balloon window, including an automatic choice.
 */
namespace DataValidation.Controls.BallonControl
{
    public enum AnchorQuadrant
    {
        Top,
        Bottom,
        Left,
        Right,
        Auto,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        AboveANDLeft
    }
}
