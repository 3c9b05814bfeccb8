// Stand-in for the Infragistics WinForms controls (not the original library): the layout settings of
// Infragistics.Win.Layout used by the flow and grid-bag layout managers.
namespace Infragistics.Win.Layout
{
    public enum DefaultableFlowLayoutAlignment { Default, Near }

    /// <summary>Where a control sits in a grid-bag layout: its cell, its span and the space kept around it.</summary>
    public partial class GridBagConstraint
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public Margins Insets { get; } = new Margins();
    }
}
