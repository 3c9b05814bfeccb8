namespace ExcelHelper
{
    /// <summary>Handles Report.FormatCell, raised before a cell's value is written.</summary>
    public delegate void ExportCellValueEventHandler(object sender, CellFormatEventArgs e);

    /// <summary>Handles Report.CustomTotalsExport, raised where the totals section is written.</summary>
    public delegate void ExportTotalSectionEventHandler(object sender, ExportTotalsEventArgs e);
}
