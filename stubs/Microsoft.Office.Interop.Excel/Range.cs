// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library:
// a block of cells of a ClosedXML worksheet.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeItems
    {
        Cells,
        Rows,
        Columns
    }

    /// <summary>A1-style addresses: "B3", "A1:C9", "B:D" (whole columns), "2:4" (whole rows).</summary>
    internal static class Address
    {
        internal const int MaxRow = 1048576;
        internal const int MaxColumn = 16384;

        private static readonly Regex Part = new Regex(@"^\$?([A-Za-z]{0,3})\$?(\d*)$");

        internal static void Parse(string address, out int row1, out int col1, out int row2, out int col2)
        {
            var parts = address.Trim().Split(':');
            if (parts.Length > 2)
                throw new ArgumentException("Not a cell address: " + address);
            ParsePart(parts[0], address, out var r1, out var c1);
            int r2 = r1, c2 = c1;
            if (parts.Length == 2)
                ParsePart(parts[1], address, out r2, out c2);

            // A column-only part ("B") covers every row, a row-only part ("3") every column.
            row1 = r1 == 0 ? 1 : r1;
            row2 = r2 == 0 ? MaxRow : r2;
            col1 = c1 == 0 ? 1 : c1;
            col2 = c2 == 0 ? MaxColumn : c2;
            if (row1 > row2) { var t = row1; row1 = row2; row2 = t; }
            if (col1 > col2) { var t = col1; col1 = col2; col2 = t; }
        }

        private static void ParsePart(string part, string address, out int row, out int column)
        {
            var m = Part.Match(part.Trim());
            if (!m.Success || (m.Groups[1].Length == 0 && m.Groups[2].Length == 0))
                throw new ArgumentException("Not a cell address: " + address);
            column = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant())
                column = column * 26 + (ch - 'A' + 1);
            row = m.Groups[2].Length == 0 ? 0 : int.Parse(m.Groups[2].Value);
        }
    }

    public class Font
    {
        private readonly Range _range;

        internal Font(Range range)
        {
            _range = range;
        }

        public object Bold
        {
            get { return _range.FirstCell.Style.Font.Bold; }
            set { foreach (var style in _range.Styles()) style.Font.Bold = Convert.ToBoolean(value); }
        }
    }

    public class Interior
    {
        private readonly Range _range;

        internal Interior(Range range)
        {
            _range = range;
        }

        /// <summary>A System.Drawing.Color, or an OLE color number (0xBBGGRR). Alpha is not used.</summary>
        public object Color
        {
            get
            {
                var c = _range.FirstCell.Style.Fill.BackgroundColor;
                return c.ColorType == XLColorType.Color ? (object)c.Color : null;
            }
            set
            {
                System.Drawing.Color color;
                if (value is System.Drawing.Color given)
                    color = given;
                else
                {
                    int ole = Convert.ToInt32(value);
                    color = System.Drawing.Color.FromArgb(ole & 0xFF, (ole >> 8) & 0xFF, (ole >> 16) & 0xFF);
                }
                var fill = XLColor.FromArgb(255, color.R, color.G, color.B);
                foreach (var style in _range.Styles())
                {
                    style.Fill.PatternType = XLFillPatternValues.Solid;
                    style.Fill.BackgroundColor = fill;
                }
            }
        }
    }

    /// <summary>What Range.Resize gives: an indexer over the new size.</summary>
    public class RangeResize
    {
        private readonly Range _range;

        internal RangeResize(Range range)
        {
            _range = range;
        }

        /// <summary>The block of RowSize rows and ColumnSize columns that starts at the range's first cell.</summary>
        public Range this[object RowSize, object ColumnSize = null]
        {
            get
            {
                int rows = Workbooks.Given(RowSize) ? Convert.ToInt32(RowSize) : _range.RowCount;
                int columns = Workbooks.Given(ColumnSize) ? Convert.ToInt32(ColumnSize) : _range.ColumnCount;
                return new Range(_range.Sheet, _range.Row, _range.Column, _range.Row + rows - 1, _range.Column + columns - 1);
            }
        }
    }

    /// <summary>
    /// A block of cells. Cells are numbered from the block's first cell: Cells[1, 1] of a block is
    /// its top-left cell.
    /// </summary>
    public class Range
    {
        private readonly int _row2;
        private readonly int _col2;
        private readonly RangeItems _items;

        internal Range(IXLWorksheet sheet, int row1, int col1, int row2, int col2, RangeItems items = RangeItems.Cells)
        {
            Sheet = sheet;
            Row = row1;
            Column = col1;
            _row2 = Math.Min(row2, Address.MaxRow);
            _col2 = Math.Min(col2, Address.MaxColumn);
            _items = items;
        }

        internal IXLWorksheet Sheet { get; }
        internal int Column { get; }
        internal int RowCount => _row2 - Row + 1;
        internal int ColumnCount => _col2 - Column + 1;
        internal IXLCell FirstCell => Sheet.Cell(Row, Column);

        private bool WholeColumns => Row == 1 && _row2 == Address.MaxRow;
        private bool WholeRows => Column == 1 && _col2 == Address.MaxColumn;

        /// <summary>Number of the range's first row.</summary>
        public int Row { get; }

        /// <summary>The number of cells, or of rows (Rows.Count) or columns (Columns.Count).</summary>
        public int Count
        {
            get
            {
                switch (_items)
                {
                    case RangeItems.Rows: return RowCount;
                    case RangeItems.Columns: return ColumnCount;
                    default: return RowCount * ColumnCount;
                }
            }
        }

        public Range Rows
        {
            get { return new Range(Sheet, Row, Column, _row2, _col2, RangeItems.Rows); }
        }

        public Range Columns
        {
            get { return new Range(Sheet, Row, Column, _row2, _col2, RangeItems.Columns); }
        }

        /// <summary>Whole columns of the sheet that the range spans.</summary>
        public Range EntireColumn
        {
            get { return new Range(Sheet, 1, Column, Address.MaxRow, _col2); }
        }

        public RangeResize Resize
        {
            get { return new RangeResize(this); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        /// <summary>The cell at (RowIndex, ColumnIndex) counted from the range's first cell; setting it sets the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return CellAt(RowIndex, ColumnIndex); }
            set { CellAt(RowIndex, ColumnIndex).Value2 = value; }
        }

        /// <summary>
        /// The cells at an address counted from the range's first cell, or from Cell1 to Cell2
        /// (each an address or a Range).
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var first = Resolve(Cell1);
            if (!Workbooks.Given(Cell2))
                return first;
            var second = Resolve(Cell2);
            return new Range(Sheet, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
                Math.Max(first._row2, second._row2), Math.Max(first._col2, second._col2));
        }

        /// <summary>The value of a single cell, or a 1-based [row, column] array for a block; setting it sets every cell (or, with an array, each cell from it).</summary>
        public object Value
        {
            get { return GetValues(false); }
            set { SetValues(value); }
        }

        /// <summary>The same as Value, dates as numbers.</summary>
        public object Value2
        {
            get { return GetValues(true); }
            set { SetValues(value); }
        }

        public object get_Value(object RangeValueDataType = null)
        {
            return GetValues(false);
        }

        /// <summary>The first cell's value as shown, with its number format.</summary>
        public object Text
        {
            get { return FirstCell.GetFormattedString(); }
        }

        /// <summary>A formula in A1 style, "=" first; setting it sets every cell's formula.</summary>
        public object Formula
        {
            get { return FirstCell.HasFormula ? "=" + FirstCell.FormulaA1 : ToObject(FirstCell.Value, false); }
            set
            {
                var text = Convert.ToString(value);
                foreach (var cell in EachCell())
                {
                    if (text.StartsWith("="))
                        cell.FormulaA1 = text.Substring(1);
                    else
                        cell.Value = TextFile.ParseGeneral(text);
                }
            }
        }

        public object NumberFormat
        {
            get { return FirstCell.Style.NumberFormat.Format; }
            set { foreach (var style in Styles()) style.NumberFormat.Format = Convert.ToString(value); }
        }

        public object NumberFormatLocal
        {
            get { return NumberFormat; }
            set { NumberFormat = value; }
        }

        /// <summary>An XlHAlign (or like-named) value: its name says left, center, right, justify or general.</summary>
        public object HorizontalAlignment
        {
            get { return FirstCell.Style.Alignment.Horizontal; }
            set
            {
                var name = Convert.ToString(value) ?? string.Empty;
                XLAlignmentHorizontalValues? horizontal =
                    name.EndsWith("Right", StringComparison.OrdinalIgnoreCase) ? XLAlignmentHorizontalValues.Right :
                    name.EndsWith("Left", StringComparison.OrdinalIgnoreCase) ? XLAlignmentHorizontalValues.Left :
                    name.EndsWith("Center", StringComparison.OrdinalIgnoreCase) ? XLAlignmentHorizontalValues.Center :
                    name.EndsWith("Justify", StringComparison.OrdinalIgnoreCase) ? XLAlignmentHorizontalValues.Justify :
                    name.EndsWith("General", StringComparison.OrdinalIgnoreCase) ? XLAlignmentHorizontalValues.General :
                    (XLAlignmentHorizontalValues?)null;
                if (horizontal != null)
                    foreach (var style in Styles()) style.Alignment.Horizontal = horizontal.Value;
            }
        }

        /// <summary>A value whose name says top, center, bottom or justify.</summary>
        public object VerticalAlignment
        {
            get { return FirstCell.Style.Alignment.Vertical; }
            set
            {
                var name = Convert.ToString(value) ?? string.Empty;
                XLAlignmentVerticalValues? vertical =
                    name.EndsWith("Top", StringComparison.OrdinalIgnoreCase) ? XLAlignmentVerticalValues.Top :
                    name.EndsWith("Center", StringComparison.OrdinalIgnoreCase) ? XLAlignmentVerticalValues.Center :
                    name.EndsWith("Bottom", StringComparison.OrdinalIgnoreCase) ? XLAlignmentVerticalValues.Bottom :
                    name.EndsWith("Justify", StringComparison.OrdinalIgnoreCase) ? XLAlignmentVerticalValues.Justify :
                    (XLAlignmentVerticalValues?)null;
                if (vertical != null)
                    foreach (var style in Styles()) style.Alignment.Vertical = vertical.Value;
            }
        }

        /// <summary>Width of the range's columns, in characters.</summary>
        public object ColumnWidth
        {
            get { return Sheet.Column(Column).Width; }
            set
            {
                for (int c = Column; c <= _col2; c++)
                    Sheet.Column(c).Width = Convert.ToDouble(value);
            }
        }

        /// <summary>Joins the range into one cell.</summary>
        public object Merge(object Across = null)
        {
            Sheet.Range(Row, Column, _row2, _col2).Merge();
            return null;
        }

        /// <summary>Sizes the range's columns to their contents.</summary>
        public object AutoFit()
        {
            for (int c = Column; c <= _col2; c++)
                Sheet.Column(c).AdjustToContents();
            return null;
        }

        /// <summary>
        /// The first cell whose shown text holds What ("*" and "?" are wildcards), searched by rows,
        /// backwards from the end for xlPrevious; null when none does.
        /// </summary>
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null,
            object SearchOrder = null, object SearchDirection = null, object MatchCase = null,
            object MatchByte = null, object SearchFormat = null)
        {
            bool matchCase = Workbooks.Given(MatchCase) && Convert.ToBoolean(MatchCase);
            var pattern = new Regex(Regex.Escape(Convert.ToString(What)).Replace(@"\*", ".*").Replace(@"\?", "."),
                matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            var cells = Sheet.CellsUsed(c => c.Address.RowNumber >= Row && c.Address.RowNumber <= _row2
                                             && c.Address.ColumnNumber >= Column && c.Address.ColumnNumber <= _col2
                                             && !c.Value.IsBlank)
                .OrderBy(c => c.Address.RowNumber).ThenBy(c => c.Address.ColumnNumber).ToList();
            if (Workbooks.Given(SearchDirection) && (XlSearchDirection)SearchDirection == XlSearchDirection.xlPrevious)
                cells.Reverse();
            var found = cells.FirstOrDefault(c => pattern.IsMatch(c.GetFormattedString()));
            return found == null ? null : new Range(Sheet, found.Address.RowNumber, found.Address.ColumnNumber, found.Address.RowNumber, found.Address.ColumnNumber);
        }

        internal IEnumerable<IXLStyle> Styles()
        {
            if (WholeColumns && WholeRows)
                return new[] { Sheet.Style };
            if (WholeColumns)
                return Enumerable.Range(Column, ColumnCount).Select(c => Sheet.Column(c).Style);
            if (WholeRows)
                return Enumerable.Range(Row, RowCount).Select(r => Sheet.Row(r).Style);
            return new[] { Sheet.Range(Row, Column, _row2, _col2).Style };
        }

        private IEnumerable<IXLCell> EachCell()
        {
            for (int r = Row; r <= _row2; r++)
                for (int c = Column; c <= _col2; c++)
                    yield return Sheet.Cell(r, c);
        }

        private Range CellAt(object rowIndex, object columnIndex)
        {
            int r = Row + Convert.ToInt32(rowIndex) - 1;
            int c = Column + Convert.ToInt32(columnIndex) - 1;
            return new Range(Sheet, r, c, r, c);
        }

        private Range Resolve(object cell)
        {
            if (cell is Range range)
                return range;
            Address.Parse(Convert.ToString(cell), out var r1, out var c1, out var r2, out var c2);
            return new Range(Sheet, Row + r1 - 1, Column + c1 - 1,
                r2 == Address.MaxRow ? Address.MaxRow : Row + r2 - 1,
                c2 == Address.MaxColumn ? Address.MaxColumn : Column + c2 - 1);
        }

        private object GetValues(bool datesAsNumbers)
        {
            if (RowCount == 1 && ColumnCount == 1)
                return ToObject(FirstCell.Value, datesAsNumbers);
            var values = Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++)
                    values.SetValue(ToObject(Sheet.Cell(Row + r, Column + c).Value, datesAsNumbers), r + 1, c + 1);
            return values;
        }

        private void SetValues(object value)
        {
            if (value is Array array && array.Rank == 2)
            {
                int rowBase = array.GetLowerBound(0), colBase = array.GetLowerBound(1);
                int rows = Math.Min(RowCount, array.GetLength(0));
                int columns = Math.Min(ColumnCount, array.GetLength(1));
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < columns; c++)
                        Sheet.Cell(Row + r, Column + c).Value = ToCellValue(array.GetValue(rowBase + r, colBase + c));
                return;
            }
            var cellValue = ToCellValue(value);
            foreach (var cell in EachCell())
                cell.Value = cellValue;
        }

        private static object ToObject(XLCellValue value, bool datesAsNumbers)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Text: return value.GetText();
                case XLDataType.DateTime: return datesAsNumbers ? (object)value.GetDateTime().ToOADate() : value.GetDateTime();
                case XLDataType.TimeSpan: return datesAsNumbers ? (object)value.GetTimeSpan().TotalDays : value.GetTimeSpan();
                default: return value.ToString();
            }
        }

        private static XLCellValue ToCellValue(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return Blank.Value;
                case string s: return s;
                case bool b: return b;
                case DateTime d: return d;
                case TimeSpan t: return t;
                case byte _:
                case sbyte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    return Convert.ToDouble(value);
                default: return Convert.ToString(value);
            }
        }
    }
}
