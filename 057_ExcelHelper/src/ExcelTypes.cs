namespace ExcelHelper
{
    /// <summary>
    /// Horizontal alignment of a cell, with Excel's values (XlHAlign); xlGeneral leaves Excel's own
    /// alignment.
    /// </summary>
    public enum HorizontalAlignment
    {
        xlGeneral = 1,
        xlFill = 5,
        xlCenterAcrossSelection = 7,
        xlCenter = -4108,
        xlDistributed = -4117,
        xlJustify = -4130,
        xlLeft = -4131,
        xlRight = -4152
    }

    /// <summary>
    /// Vertical alignment of a cell, with Excel's values (XlVAlign); xlGeneral (not an Excel value)
    /// leaves the cell as Excel has it.
    /// </summary>
    public enum VerticalAlignment
    {
        xlGeneral = 1,
        xlBottom = -4107,
        xlCenter = -4108,
        xlDistributed = -4117,
        xlJustify = -4130,
        xlTop = -4160
    }
}
