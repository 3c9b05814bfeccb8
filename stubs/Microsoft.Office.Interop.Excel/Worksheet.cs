// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library:
// a worksheet over a ClosedXML worksheet.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal _Worksheet(IXLWorksheet sheet)
        {
            Xl = sheet;
            QueryTables = new QueryTables();
            Range = new WorksheetRanges(this);
        }

        internal IXLWorksheet Xl { get; }

        public string Name
        {
            get { return Xl.Name; }
            set { Xl.Name = value; }
        }

        /// <summary>Every cell of the sheet.</summary>
        public Range Cells
        {
            get { return new Range(Xl, 1, 1, Address.MaxRow, Address.MaxColumn); }
        }

        /// <summary>Every row of the sheet (Count is the number of rows a sheet has).</summary>
        public Range Rows
        {
            get { return new Range(Xl, 1, 1, Address.MaxRow, Address.MaxColumn, RangeItems.Rows); }
        }

        /// <summary>From A1 to the last row and column that hold a value.</summary>
        public Range UsedRange
        {
            get
            {
                var last = Xl.LastCellUsed();
                return last == null
                    ? new Range(Xl, 1, 1, 1, 1)
                    : new Range(Xl, 1, 1, Xl.LastRowUsed().RowNumber(), Xl.LastColumnUsed().ColumnNumber());
            }
        }

        /// <summary>Range["A1:B2"]: the cells at an address, or between two cells.</summary>
        public WorksheetRanges Range { get; }

        public QueryTables QueryTables { get; }

        /// <summary>The cells at an address ("A1", "A1:C3", "B:B"), or from Cell1 to Cell2 (addresses or ranges).</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells.get_Range(Cell1, Cell2);
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(IXLWorksheet sheet) : base(sheet)
        {
        }
    }

    /// <summary>What Worksheet.Range gives: an indexer over addresses.</summary>
    public class WorksheetRanges
    {
        private readonly _Worksheet _sheet;

        internal WorksheetRanges(_Worksheet sheet)
        {
            _sheet = sheet;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get { return _sheet.get_Range(Cell1, Cell2); }
        }
    }
}
